// The live feed's serializable stream description (missing from the first commit; named in System.Windows.Media by
// the code): type, attributes and the codec's private data of one stream, made into Silverlight's
// MediaStreamDescription by Convert().
using System.Collections.Generic;

namespace System.Windows.Media
{
    public class _MediaStreamDescription
    {
        public MediaStreamType Type { get; set; }
        public IDictionary<MediaStreamAttributeKeys, string> MediaAttributes { get; set; }
        public byte[] privateData { get; set; }

        public MediaStreamDescription Convert()
        {
            return new MediaStreamDescription(Type, MediaAttributes);
        }
    }
}
