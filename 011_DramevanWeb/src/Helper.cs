/*
 * Static helpers for the storage parsers: fixed sizes, bounded byte slicing, and page-number lists
 * and their comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dramevan.Storage
{
    public class Helper
    {
        public static int GuidLength
        {
            get { return 16; }
        }

        public static int KiloByte
        {
            get { return 1 * 1024; }
        }

        public static byte[] Slice(byte[] buffer, int offset, int length)
        {
            // Only the upper end is checked. For example, a 16-byte slice at offset 8 of a 20-byte
            // buffer throws, since 24 exceeds 20.
            if (offset + length > buffer.Length)
                throw new ArgumentException("Outside buffer range");

            byte[] data = new byte[length];
            Buffer.BlockCopy(buffer, offset, data, 0, length);
            return data;
        }

        /// <summary>
        /// Returns count consecutive numbers from start, so (5, 3) gives 5, 6, 7. A count of zero
        /// or less gives an empty array.
        /// </summary>
        public static int[] CreatePageRange(int start, int count)
        {
            var pages = new List<int>();
            for (int i = start; i < count + start; i++)
            {
                pages.Add(i);
            }
            return pages.ToArray();
        }

        /// <summary>
        /// Joins the numbers with commas and no spaces, so 5, 6, 7 becomes "5,6,7". An empty array
        /// gives an empty string.
        /// </summary>
        public static string PageRange(int[] pages)
        {
            var stb = new StringBuilder();
            for (int i = 0; i < pages.Length; i++)
            {
                stb.AppendFormat("{0}", pages[i]);
                if (i < pages.Length - 1)
                    stb.Append(",");
            }
            return stb.ToString();
        }

        /// <summary>
        /// Gives the same text as CreatePageRange followed by PageRange, without building the
        /// array.
        /// </summary>
        public static string PageRange(int start, int count)
        {
            var stb = new StringBuilder();
            for (int i = start; i < start + count; i++)
            {
                stb.AppendFormat("{0}", i);
                if (i < start + count - 1)
                    stb.Append(",");
            }
            return stb.ToString();
        }
    }
}
