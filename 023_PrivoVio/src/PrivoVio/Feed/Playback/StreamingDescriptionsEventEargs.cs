using System;
using System.Collections.Generic;

namespace PrivoVio.Feed.Playback
{
    /// <summary>
    /// DescriptionsEventArgs arguments contains a list of descriptions corresponding
    /// to the media type that was discovered during parsing. This is used primarily during
    /// start, ( since that is where the source object is first initialized )
    /// </summary>
    public class StreamDescriptionsEventArgs : EventArgs
    {
        private List<Dramevan.Storage.StreamDescription> _descriptions;

        public StreamDescriptionsEventArgs(List<Dramevan.Storage.StreamDescription> descriptions)
        {
            // The list is kept by reference, so later changes by the sender are visible to
            // handlers. HttpMediaStreamSource reads only the first entry and ignores an empty
            // list.
            _descriptions = descriptions;
        }

        public List<Dramevan.Storage.StreamDescription> Descriptions
        {
            get
            {
                return _descriptions;
            }
            set
            {
                _descriptions = value;
            }
        }
    }
}
