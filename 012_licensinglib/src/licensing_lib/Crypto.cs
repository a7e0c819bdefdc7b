using System;
using System.IO;
using System.Security.Cryptography;

namespace Lannoro {

	/// <summary>
	/// implements stream which can encrypt or decipher traffic with TripleDES and whit Base32
	/// </summary>
	public partial class Crypt : Stream {
		public enum Direction {Encrypt, Decrypt};


		#region Base32

		/// <summary>
		/// The 32 symbols are digits 2-9 and a-z without 'l' and 'o'; a symbol's position is its
		/// 5-bit value, so reordering changes every encoded string.
		/// </summary>
		private static char[] alphabet =
			new char[]{'2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z'};

		private static int[] charToAlphabetIndex = makeCharToAlphabetIndexArray();

		/// <summary>
		/// Covers ASCII only; -1 marks a character outside the alphabet, and upper and lower case
		/// share one value.
		/// </summary>
		private static int[] makeCharToAlphabetIndexArray() {
			// ASCII charset should have one of conversion structures
			int[] indexes = new int[128];
			// so initialize it with -1
			for(int i = 0; i != indexes.Length; i++) {
				indexes[i] = -1;
			}
			// set indexes for characters in aplhabet
			int index = 0;
			foreach(var c in alphabet) {
				indexes[c] = index;
				indexes[char.ToUpperInvariant(c)] = index;
				index++;
			}
			// '1', 'L' and 'l' should be treated as 'i'
			indexes[0x31] = indexes[0x69];
			indexes[0x4c] = indexes[0x6c] = indexes[0x69];
			return indexes;
		}


		/// <summary>
		/// lannoro-specific implementation of Base32
		/// </summary>
		/// <param name="bytes">byte array which should be converted</param>
		/// <remarks>
		/// Lannoro implementation is customized to use '2' through '9' followed by 'a' to 'z' with visually similar letters removed. 
		/// </remarks>
		/// <returns>converted string</returns>
		public static string toBase32(byte[] bytes) {
			// bitwise implementation of Base32
			int sourceIndex;
			int iChar = 0, iBits = 0;
			byte b;
			// One char per 5 bits, rounded up: 34 bytes are 272 bits, giving (272+4)/5 = 55 chars.
			char[] converted = new char[(bytes.Length * 8 + 4) / 5];
			int convIndex = 0;
			foreach (byte bsrc in bytes) {
				b = bsrc;
				for (sourceIndex = 0; sourceIndex != 8; sourceIndex++) {
					// filling bits in converted byte
					iChar <<= 1;
					// Bits are taken most significant first.
					iChar |= ((b & 0x80) == 0 ? 0 : 1);
					if (iBits == 4) {
						converted[convIndex++] = alphabet[iChar];
						iChar = 0;
						iBits = 0;
					} else {
						iBits++;
					}
					b <<= 1;
				}
			}
			if (iBits != 0) {
				// Leftover bits are left-aligned and zero-filled, e.g. 2 leftover bits are shifted
				// up by 3.
				converted[convIndex] = alphabet[iChar << (5 - iBits)];
			}
			return new string(converted);
		}


		/// <summary>
		/// lannoro-specific implementation of Base32
		/// </summary>
		/// <param name="s">string which should be converted into byte array</param>
		/// <remarks>
		/// Lannoro implementation is customized to use '2' through '9' followed by 'a' to 'z' with visually similar letters removed. 
		/// </remarks>
		/// <returns>converted byte array</returns>
		public static byte[] fromBase32(string s) {
			// bitwise implementation of Base32
			int convIndex, targetIndex;
			byte d;
			int b;
			// Rounds down, so padding bits of the last char are dropped: 55 chars are 275 bits,
			// giving 34 bytes.
			byte[] converted = new byte[s.Length * 5 / 8];
			convIndex = 0;
			d = 0;
			targetIndex = 0;
			foreach(var c in s) {
				// check char is supported
				if(c >= charToAlphabetIndex.Length || charToAlphabetIndex[c] == -1) {
					throw new ApplicationException("illegal char");
				}
				b = charToAlphabetIndex[c];
				for(int toIndex = 0; toIndex != 5; toIndex++) {
					d = (byte)((d << 1) | ((b & 0x10) == 0 ? 0 : 1));
					if(targetIndex == 7) {
						converted[convIndex] = d;
						convIndex++;
						d = 0;
						targetIndex = 0;
					} else {
						targetIndex++;
					}
					// The mask keeps b at 5 bits so bit 4 is always the next bit to emit.
					b = (b << 1) & 0x1f;
				}
			}
			return converted;
		}
		#endregion
	}
}	
