using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelreNix.Utilities
{
	public class HttpUploadHelper
	{
		private HttpUploadHelper()
		{
		}

		public static byte[] Upload(UploadFile[] files, Dictionary<string, string> form, string boundary)
		{
			List<MimePart> mimeParts = new List<MimePart>();

			try
			{
				foreach (KeyValuePair<string, string> kvp in form)
				{
					StringMimePart part = new StringMimePart();
					part.Headers["Content-Disposition"] = "form-data; name=\"" + kvp.Key + "\"";
					part.StringData = kvp.Value;
					mimeParts.Add(part);
				}

				int nameCounter = 0;
				foreach (UploadFile file in files)
				{
					StreamMimePart part = new StreamMimePart();
					if (string.IsNullOrEmpty(file.FieldName))
						file.FieldName = "file" + nameCounter++;
					part.Headers["Content-Disposition"] = "form-data; name=\"" + file.FieldName + "\"; filename=\"" + file.FileName + "\"";
					part.Headers["Content-Type"] = file.ContentType;
					part.SetStream(file.Data);
					mimeParts.Add(part);
				}

				// Calculate length of all parts
				long contentLength = 0;

				byte[] _responseData;

				byte[] trailer = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
				foreach (MimePart part in mimeParts)
				{
					contentLength += part.GenerateHeaderFooterData(boundary);
				}

				byte[] buffer = new byte[8192];
				byte[] boundaryBytes = Encoding.UTF8.GetBytes("\r\n");
				int bytesRead;

				using (MemoryStream stream = new MemoryStream())
				{
					foreach (MimePart part in mimeParts)
					{
						stream.Write(part.Header, 0, part.Header.Length);
						while ((bytesRead = part.Data.Read(buffer, 0, buffer.Length)) > 0)
						{
							stream.Write(buffer, 0, bytesRead);
						}
						part.Data.Dispose();
						stream.Write(boundaryBytes, 0, boundaryBytes.Length);
					}

					stream.Write(trailer, 0, trailer.Length);
					stream.Flush();

					stream.Seek(0, SeekOrigin.Begin);
					_responseData = stream.ToArray();

				}
                return _responseData;
			}
			catch (Exception)
			{

				foreach (MimePart part in mimeParts)
					if (part.Data != null)
						part.Data.Dispose();

				throw;
			}
		}
	}

	public abstract class MimePart
	{
		private byte[] _header;

		private Dictionary<string, string> _headers = new Dictionary<string, string>();
		public Dictionary<string, string> Headers
		{
			get
			{
				return _headers;
			}
		}

		public abstract Stream Data { get; }

		public byte[] Header
		{
			get
			{
				return _header;
			}
		}

		public long GenerateHeaderFooterData(string boundary)
		{
			string CRLF = "\r\n";

			StringBuilder sb = new StringBuilder();
			sb.Append("--");
			sb.Append(boundary);
			sb.Append(CRLF);

			foreach (KeyValuePair<string, string> kvp in _headers)
			{
				sb.Append(kvp.Key);
				sb.Append(": ");
				sb.Append(kvp.Value);
				sb.Append(CRLF);
			}

			sb.Append(CRLF);
			_header = Encoding.UTF8.GetBytes(sb.ToString());

			return _header.Length + Data.Length + CRLF.Length;
		}
	}

	public class StreamMimePart : MimePart
	{
		private Stream _data;

		public void SetStream(Stream stream)
		{
			_data = stream;
		}

		public override Stream Data
		{
			get
			{
				return _data;
			}
		}
	}

	public class StringMimePart : MimePart
	{
		private Stream _data;

		public string StringData
		{
			set
			{
				_data = new MemoryStream(Encoding.UTF8.GetBytes(value));
			}
		}

		public override Stream Data
		{
			get
			{
				return _data;
			}
		}
	}

	public class UploadFile
	{
		private Stream _data;
		private string _fieldName;
		private string _fileName;
		private string _contentType;

		public UploadFile(Stream data, string fieldName, string fileName, string contentType)
		{
			_data = data;
			_fieldName = fieldName;
			_fileName = fileName;
			_contentType = contentType;
		}

		public UploadFile(string fileName, string fieldName, string contentType)
			: this(File.OpenRead(fileName), fieldName, Path.GetFileName(fileName), contentType)
		{
		}

		public UploadFile(string fileName)
			: this(fileName, null, "application/octet-stream")
		{
		}

		public UploadFile(Stream data, string fileName)
			: this(data, null, fileName, "application/octet-stream")
		{
		}

		public Stream Data
		{
			get { return _data; }
			set { _data = value; }
		}

		public string FieldName
		{
			get { return _fieldName; }
			set { _fieldName = value; }
		}

		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public string ContentType
		{
			get { return _contentType; }
			set { _contentType = value; }
		}
	}
}
