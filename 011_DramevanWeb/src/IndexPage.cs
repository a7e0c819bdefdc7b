/*
 * Parses an index page into its file description, one description per stream and a
 * timestamp-to-page table, then looks up which data page covers a timestamp. After the 4096-byte
 * file description, segments are read in order until one has size zero. The first segment seen for
 * a stream number becomes that stream's description, and each later segment for the same stream is
 * read as a run of 16-byte index entries. The lookup depends on the table keeping the entries in
 * the order they were read.
 */
using System.Collections.Generic;

namespace Dramevan.Storage
{
    public class IndexPage
    {
        private FileDescription         _fileDescription;
        
        public FileDescription FileDescription
        {
            get { return _fileDescription; }
        }
        // Stream descriptions
        private List<StreamDescription> _streamDescriptions = new List<StreamDescription>();
        
        public List<StreamDescription> StreamDescriptions
        {
            get { return _streamDescriptions; }
        }
        
        // Time range
        private ulong                   _firstTimeStamp;
        public ulong FirstTimeStamp
        {
            get { return _firstTimeStamp; }
        }

        private ulong                   _lastTimeStamp;
        public ulong LastTimeStamp
        {
            get { return _lastTimeStamp; }
        }

        private int                     _numDataPages;
        public int NumberOfDataPages                // number of data pages pointed to from this index page
        {
            get { return _numDataPages; }
        }

        /// <summary>
        /// Holds each entry's timestamp and page number in the order read from the buffer. The
        /// lookup below stops at the first larger timestamp.
        /// </summary>
        private List<KeyValuePair<ulong, int>> _timeStampsToPage = new List<KeyValuePair<ulong, int>>();

        public IndexPage(byte[] buffer, int offset)
        {
            var pageHeader = new PageHeader(buffer, 0);
            Initialize(buffer, offset);
        }

        private void Initialize(byte[] buffer, int offset)
        {
            var first       = false;
            _fileDescription = new FileDescription(buffer, offset);
            var metaOffset  = FileDescription.Length + offset;
            var length      = buffer.Length;
            // The walk ends at a zero-size segment or when the offset reaches the end of the
            // buffer.
            while (metaOffset < length)
            {
                // Check segment is valid
                var seg         = new Segment(buffer, metaOffset);
                if (!seg.IsValid)
                    break;          // We are out of bounds

                // Guards
                if (this.IsStreamnumberUnknown(seg.Stream))
                {
                    _streamDescriptions.Add(new StreamDescription(buffer, metaOffset + Segment.Length, seg));
                    metaOffset += seg.Size;
                }
                else
                {
                    // index entry
                    metaOffset = metaOffset + Segment.Length;
                    // The entries fill DataSize bytes, which leaves out the header, padding and
                    // trailer. For example, Size 100 with padding 0 gives 100 - 16 - 4 = 80 bytes,
                    // or five entries.
                    for (int index = metaOffset; index < seg.DataSize + metaOffset; index = index + IndexEntry.Length)
                    {
                        var entry       = new IndexEntry(buffer, index);
                        if (!first)
                        {
                            _firstTimeStamp = entry.Timestamp;                            
                            first           = true;
                        }

                        _lastTimeStamp      = entry.Timestamp;

                        _timeStampsToPage.Add(new KeyValuePair<ulong, int>(entry.Timestamp, entry.PageNumber));
                        // Ends up as the page number of the last entry read, not as a count of
                        // pages.
                        _numDataPages = entry.PageNumber;
                    }
                    // The offset has already moved past the header, so subtracting Segment.Length
                    // lands on the next segment start, the same place the description branch
                    // reaches.
                    metaOffset = metaOffset + seg.Size - Segment.Length;
                }
            }
        }

        private bool IsStreamnumberUnknown(uint streamNumber)
        {
            foreach (var desc in _streamDescriptions)
            {
                if (desc.StreamNumber == streamNumber)
                    return false;
            }
            return true;
        }

        #region "Time and Page"
        /// <summary>
        /// Find pagenumber for timestamp. Is assumed the timestamp is within this indexpage
        /// </summary>
        /// <param name="starttime"></param>
        /// <returns></returns>
        public int FindPagenumberFromTimestamp(ulong starttime)
        {
            // Outside the first-to-last range, 0 is returned, which JumpToFileAndPage treats as
            // not found.
            if (starttime < _firstTimeStamp || starttime > _lastTimeStamp)
                return 0; // page 0 indicates error

            var pagenr = 0;
            // Keeps the page of the last entry whose timestamp is at or before starttime. For
            // example, entries (100,1), (200,2), (300,3) give page 2 for 250 and page 1 for 100.
            foreach (var item in _timeStampsToPage)
            {
                if (item.Key > starttime)
                    break;

                pagenr = item.Value;
            }
            return pagenr;
        }
        #endregion
    }
}
