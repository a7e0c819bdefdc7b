/*
 * Chooses which simulation data files are stored encrypted, maps between plain names and names
 * with the ".cy9" suffix, and wraps writing and reading in a Crypt stream. Writers pass the
 * protection choice to WriteSimulationFile. Readers give the plain path, and
 * ReadSimulationFileFromFile picks the encrypted sibling when it is present. Both return an
 * in-memory stream rewound to the start.
 */
using System;
using System.IO;
using Lannoro;

namespace BelreNix.Encryption
{
	public static class Protect
	{
		/// <summary>
		/// The suffix is appended after the full name, so "EventLog.xml" is stored as
		/// "EventLog.xml.cy9"; the extension check is case-sensitive.
		/// </summary>
		private static string encExtension = ".cy9";

		private static bool IsProtected(string path)
		{
			return Path.GetExtension(path) == encExtension;
		}

		/// <summary>
		/// Only the file name part is compared, case-insensitively, against five fixed names; a
		/// name already ending in ".cy9" never matches.
		/// </summary>
		private static bool ShouldProtect(string path)
		{
			return string.Equals(Path.GetFileName(path), "SimulationActivity.xml", StringComparison.InvariantCultureIgnoreCase) || string.Equals(Path.GetFileName(path), "EventLog.xml", StringComparison.InvariantCultureIgnoreCase) || string.Equals(Path.GetFileName(path), "OriginalEventLog.xml", StringComparison.InvariantCultureIgnoreCase) || string.Equals(Path.GetFileName(path), "ScoreCardData.xml", StringComparison.InvariantCultureIgnoreCase) || string.Equals(Path.GetFileName(path), "ecohub.xml", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool ShouldEncrypt(string path)
		{
			bool result = false;
			if (IsProtected(path))
			{
				result = true;
			}
			else if (ShouldProtect(path))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Example: "EventLog.xml" and "eventlog.xml.cy9" match, since the suffix is cut off before
		/// the comparison.
		/// </summary>
		public static bool IsSameFileName(string unprotectedFileName, string file)
		{
			bool result = false;
			if (Path.GetExtension(file) == encExtension)
			{
				result = string.Equals(unprotectedFileName, file.Substring(0, file.Length - encExtension.Length), StringComparison.InvariantCultureIgnoreCase);
			}
			else
			{
				result = string.Equals(unprotectedFileName, file, StringComparison.InvariantCultureIgnoreCase);
			}
			return result;
		}

		/// <summary>
		/// Names that are not protected pass through unchanged, so calling this on its own output
		/// returns that output as it is.
		/// </summary>
		public static string GetProtectedFileName(string file)
		{
			if (!ShouldProtect(file))
			{
				return file;
			}
			return file + encExtension;
		}

		public static string GetUnprotectedFileName(string file)
		{
			if (Path.GetExtension(file) != encExtension)
			{
				return file;
			}
			return file.Substring(0, file.Length - encExtension.Length);
		}

		private static byte[] codeKey = System.Text.Encoding.ASCII.GetBytes("DRAMEVAN-CY9-PLACEHOLDER"); // the same placeholder as the server's EncryptedFile (011): the real key is not to be had, all zero is a weak key

		private static byte[] initializationVector = new byte[8];

		public static Stream WriteSimulationFile(bool shouldEncrypt, Action<Stream> action)
		{
			MemoryStream memoryStream = new MemoryStream();
			if (shouldEncrypt)
			{
				using (Crypt crypt = new Crypt(memoryStream, Crypt.Direction.Encrypt, initializationVector, codeKey))
				{
					action(crypt);
					crypt.FlushFinal();
				}
			}
			else
			{
				action(memoryStream);
			}
			memoryStream.Seek(0L, SeekOrigin.Begin);
			return memoryStream;
		}

		public static Stream ReadSimulationFileFromFile(string path)
		{
			Stream stream = new MemoryTributary();
			// A protected name decrypts its ".cy9" sibling when that file exists, even if the
			// plain file is also there. Otherwise the plain file is read, and a missing file
			// throws.
			if (IsProtected(path) || (ShouldProtect(path) && File.Exists(path + encExtension)))
			{
				using (FileStream fileStream = new FileStream(path + (IsProtected(path) ? "" : encExtension), FileMode.Open, FileAccess.Read))
				{
					using (Crypt crypt = new Crypt(fileStream, Crypt.Direction.Decrypt, initializationVector, codeKey))
					{
						crypt.CopyTo(stream);
						crypt.FlushFinal();
					}
				}
			}
			else
			{
				using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					fileStream.CopyTo(stream);
				}
			}
			stream.Seek(0L, SeekOrigin.Begin);
			return stream;
		}
	}
}
