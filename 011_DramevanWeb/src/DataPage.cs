/*
 * Wraps a copy of a storage page and scans its segment chain for the sample data at or before a
 * given time. When the page data starts past offset 0, the constructor reads a 16-byte header from
 * the start of the buffer. FindIndexFromTimestamp walks from segment to segment by each segment's
 * Size.
 */
namespace Dramevan.Storage
{
    public class DataPage: Page
    {
        // **************************************************************************
        #region "Properties"
        private PageHeader _header;
        public PageHeader Header
        {
            get { return _header; }
        }

        private int _startIndex;
        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }
        #endregion

        public DataPage(byte[] buffer, int offset)
            : base(buffer, offset)
        {
            // A zero offset means no header is read, so Header stays null.
            if (offset != 0)
                _header = new PageHeader(buffer, 0);
        }

        public int FindIndexForFirstDataBlock(bool align)
        {
            int index   = 0;

            return index;
        }

        /// <summary>
        /// Returns the offset of the last non-sequence segment whose sample starts at or before
        /// starttime. It returns -1 if none does or if a zero-size segment is met. For example,
        /// segments at 0, 120 and 250 that start at 10, 20 and 30 give 120 for a starttime of 25.
        /// </summary>
        public int FindIndexFromTimestamp(ulong starttime)
        {
            int index       = 0;
            int previndex   = -1;

            while (index < this.Length)
            {
                var seg = new Segment(this.Data, index);
                if (!seg.IsValid)
                    return -1;          // Something is wrong

                if ((!seg.IsSequence) &&
                    new Sample(this.Data, index + Segment.Length).Start <= starttime)
                {
                    previndex = index;
                }
                index += seg.Size;
            }
            return previndex;
        }
    }
}
