using System.IO;
using System.Security.Cryptography;

namespace Lannoro {
	public partial class Crypt {
		/// <summary>
		/// TripleDES works on 8-byte blocks, so this vector and any vector passed in must be 8
		/// bytes long.
		/// </summary>
		private static byte[] defaultInitializationVector = {0xA, 0x58, 0xDE, 0x1, 0xC5, 0x45, 0xB4, 0xFE}; 
		// placeholder key, replace with the real 24-byte TripleDES key
		private static byte[] defaultCodeKey = new byte[] {0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18};

		// implementation
		private CryptoStream cstream;
		/// <summary>
		/// Sits between cstream and the caller's stream, so the checksum covers the ciphertext, not
		/// the plain text.
		/// </summary>
		private HashStream hstream;
		// we can encrypt or decipher
		private Direction direction;



		/// <param name="stream">stream which will crypted/decrypt</param>
		/// <param name="dir">determine is it enctyption or dectoption</param>
		public Crypt(Stream stream, Direction dir) {
			// A maxHashLength of 0 means the full hash size, and a null algorithm means HashStream
			// falls back to MD5.
			Create(stream, dir, 0, null, null, null);
		}

		/// <param name="stream">stream which will crypted/decrypt</param>
		/// <param name="dir">determine is it enctyption or dectoption</param>
		/// <param name="maxHashLength">maximal length of chek sum</param>
		/// <param name="hashAlgorithm">cheksum algorithm</param>
		public Crypt(Stream stream, Direction dir, int maxHashLength, HashAlgorithm hashAlgorithm) {
			Create(stream, dir, maxHashLength, hashAlgorithm, null, null);
		}

		/// <param name="stream">stream which will crypted/decrypt</param>
		/// <param name="dir">determine is it enctyption or dectoption</param>
		/// <param name="_initializationVector">initiale ING array for triple DES</param>
		/// <param name="_codeKey">code key for Triple DES</param>
		/// <remarks>begin of cipher text contents hash of crypted text if CheckSum is enabled</remarks>
		public Crypt(Stream stream, Direction dir, byte[] _initializationVector, byte[] _codeKey) {
			Create(stream, dir, 0, null, _initializationVector, _codeKey);
		}

		/// <summary>
		/// Order matters: the hash stream wraps the raw stream and the cipher wraps the hash
		/// stream. On encrypt the hash follows the ciphertext. On decrypt HashStream holds back the
		/// trailing hash bytes so the decryptor never sees them.
		/// </summary>
		private void Create(Stream stream, Direction dir, int maxHashLength, HashAlgorithm hashAlgorithm, byte[] _initializationVector, byte[] _codeKey) {
			// set up crypto provider
			direction = dir;
			byte[] codeKey; 
			byte[] iniVector = defaultInitializationVector;
			if(_initializationVector != null) {
				iniVector = _initializationVector;
			}
			codeKey = defaultCodeKey;
			if(_codeKey != null) {
				codeKey = _codeKey;
			}
			// begin hash stream
			hstream = new HashStream(stream, maxHashLength, hashAlgorithm);
			// begin crypt stream
			if(direction == Direction.Encrypt) {
				// TripleDES accepts only 16- or 24-byte keys; another length makes
				// CreateEncryptor/CreateDecryptor throw.
				cstream = new CryptoStream(hstream, new TripleDESCryptoServiceProvider().CreateEncryptor(codeKey, iniVector), CryptoStreamMode.Write);
			}else {
				cstream = new CryptoStream(hstream, new TripleDESCryptoServiceProvider().CreateDecryptor(codeKey, iniVector), CryptoStreamMode.Read);
			}
		}

		/// <summary>
		/// Flush internal buffers. This will end operation. After this any operations should be failed.
		/// </summary>
		/// <returns>true if cheksum is OK, false if chachsum is failed</returns>
		public bool FlushFinal() {
			// FlushFinalBlock must run before addHash so the padded last block is hashed and
			// written ahead of the hash. On decrypt the result means something only once
			// HashStream has reached end of stream.
			if(direction == Direction.Encrypt) {
				// finish write crypro stream
				if(cstream != null) cstream.FlushFinalBlock();
				// write hash
				hstream.addHash();
			} else {
				// check hash
				if(!hstream.chechHash()) {
					return false;
				}
			}
			return true;
		}

		#region implements  Stream
		public override bool CanRead {
			get {
				if(cstream != null) return cstream.CanRead; else return false;
			}
		}

		public override bool CanSeek {
			get {
				return false;
			}
		}

		public override bool CanWrite {
			get {
				if(cstream != null) return cstream.CanWrite; else return false;
			}
		}

		public override void Flush() {
			if(cstream != null) cstream.Flush();
		}

		public override long Length {
			get {
				if(cstream != null) return cstream.Length; else return 0;
			}
		}

		public override long Position {
			get {
				if(cstream != null) return cstream.Position; else return 0;
			}
			set {
				throw new System.ApplicationException("Crypt stream can not set position");
			}
		}

		public override long Seek(long offset, SeekOrigin origin) {
			throw new System.InvalidOperationException("Crypt stream can not seek");
		}

		public override void SetLength(long value) {
			throw new System.InvalidOperationException("Crypt stream can not set length");
		}

		public override void Write(byte[] buffer, int offset, int count) {
			if(cstream != null) cstream.Write(buffer, offset, count);
		}

		public override int Read(byte[] buffer, int offset, int count) {
			if(cstream != null) return cstream.Read(buffer, offset, count); else return 0;
		}
		#endregion



	}
}
