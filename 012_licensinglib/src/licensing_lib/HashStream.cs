/*
 * Wraps a stream so that its data carries a trailing checksum of hashLength bytes. Writing passes
 * bytes through and feeds them to the hash, and addHash then appends the truncated digest. Reading
 * holds back the last hashLength bytes of the inner stream in readBuffer so callers only see the
 * payload. It finalizes the hash once the end is reached, and chechHash compares the held-back
 * bytes with the digest. Everything must be written before addHash, and the stream must be read to
 * its end before chechHash.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Lannoro {
	class HashStream : Stream {
		protected Stream stream;
		protected int hashLength;
		private HashAlgorithm hashAlgorithm;

		protected int readBufferLength = 0;
		/// <summary>
		/// Set once the final block has been hashed; every later Read returns 0.
		/// </summary>
		protected bool readBufferEndOfStream = false;
		/// <summary>
		/// Lookahead of up to hashLength bytes read from the inner stream but not yet returned;
		/// after the end of the stream it holds the received checksum.
		/// </summary>
		protected byte[] readBuffer;

		public HashStream(Stream stream, int maxHashLength, HashAlgorithm hashAlgorithm) {
			this.stream = stream;
			// choose default hash algorithm if not defined
			if(hashAlgorithm == null) {
				this.hashAlgorithm = new MD5CryptoServiceProvider();
				this.hashAlgorithm.Initialize();
			} else {
				this.hashAlgorithm = hashAlgorithm;
			}
			// determine length of hash
			if(maxHashLength == 0) {
				hashLength = this.hashAlgorithm.HashSize / 8;
			} else {
				hashLength = Math.Min(this.hashAlgorithm.HashSize / 8, maxHashLength);
			}
			// create buffer for hash 
			readBuffer = new byte[hashLength];
			readBufferLength = 0;
		}

		#region add hash into stream
		/// <summary>
		/// Finalizes the hash over everything written and writes its first hashLength bytes, so
		/// data written afterwards is not covered.
		/// </summary>
		public void addHash() {
			// add hash
			byte[] b = new byte[0];
			hashAlgorithm.TransformFinalBlock(b, 0, 0);
			stream.Write(hashAlgorithm.Hash, 0, hashLength);
		}
		#endregion
		#region chechHash
		/// <summary>
		/// Succeeds only when exactly hashLength trailer bytes were held back and each one matches
		/// the digest; the digest exists only after Read has finalized the hash.
		/// </summary>
		public bool chechHash() {
			if(readBufferLength == hashLength) {
				for(int i = 0; i != hashLength; i++) {
					if(readBuffer[i] != hashAlgorithm.Hash[i]) {
						return false;
					}
				}
				return true;
			}
			return false;
		}
		#endregion

		#region Stream implrementation
		public override bool CanRead {
			get {
				return stream.CanRead;
			}
		}

		public override bool CanSeek {
			get {
				return false;
			}
		}

		public override bool CanWrite {
			get {
				return stream.CanWrite;
			}
		}

		public override void Flush() {
			stream.Flush();
		}

		public override long Length {
			get {
				return stream.Length;
			}
		}

		public override long Position {
			get {
				return stream.Position;
			}
			set {
				throw new ApplicationException("HashStream can not set position");
			}
		}

		public override long Seek(long offset, SeekOrigin origin) {
			throw new InvalidOperationException("HashStream can not seek");
		}

		public override void SetLength(long value) {
			throw new InvalidOperationException("HashStream can not set length");
		}

		public override void Write(byte[] buffer, int offset, int count) {
			// write into stream and calculate hash
			stream.Write(buffer, offset, count);
			calculateHash(buffer, offset, count);
		}


		/// <summary>
		/// Returns lookahead bytes first, then reads from the inner stream, then refills the
		/// lookahead so the tail of the stream stays withheld.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count) {
			if(readBufferEndOfStream) {
				return 0;
			} 
			// read from buffer
			int bufferReadCount = Math.Min(count, readBufferLength);
			Array.Copy(readBuffer, 0, buffer, offset, bufferReadCount);
			if(bufferReadCount < readBufferLength) {
				readBufferLength -= bufferReadCount;
				Array.Copy(readBuffer, bufferReadCount, readBuffer, 0, readBufferLength);
			} else {
				readBufferLength = 0;
			}

			// read from stream
			int streamReadCount = -1;
			if(bufferReadCount < count) {
				streamReadCount = stream.Read(buffer, offset + bufferReadCount, count - bufferReadCount);
				bufferReadCount += streamReadCount;
			}
			// fill read buffer
			if(streamReadCount != 0) {
				readBufferLength += readComplete(readBuffer, readBufferLength, hashLength - readBufferLength);
			}

			// fill placeholder for hash and evaluate hash if readBuffer is not filled
			if(readBufferLength < hashLength) {
				// buffer should be spolled
				int spool = Math.Min(bufferReadCount, hashLength - readBufferLength);
				//shift previous reads
				Array.Copy(readBuffer, 0, readBuffer, spool, readBufferLength);
				//copy read from stream pre filled to read buffer
				bufferReadCount -= spool;
				Array.Copy(buffer, bufferReadCount, readBuffer, 0, spool);
				readBufferLength += spool;
				// calculate hash
				readBufferEndOfStream = true;
				hashAlgorithm.TransformFinalBlock(buffer, offset, bufferReadCount);
			} else {
				calculateHash(buffer, offset, bufferReadCount); 
			}
			return bufferReadCount;
		}

		/// <summary>
		/// Loops because a single Read may return fewer bytes than asked; stops at count or when
		/// the inner stream returns 0.
		/// </summary>
		private int readComplete(byte[] buffer, int offset, int count) {
			// read all task
			int readedCunt = 0;
			while (true)
			{
				// some stream implementation could return less data than required
				int readed = stream.Read(buffer, offset + readedCunt, count - readedCunt);
				readedCunt += readed;
				if (readed == 0 || readedCunt >= count)
				{
					return readedCunt;
				}
			}
		}
		#endregion

		protected void calculateHash(byte[] buffer, int offset, int count) {
			// The output region is the input region itself, so only the running hash state
			// changes.
			hashAlgorithm.TransformBlock(buffer, offset, count, buffer, offset);
		}

	}

}
