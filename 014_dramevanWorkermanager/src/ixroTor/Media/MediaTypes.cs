// Media type Guids of the ixroTor engine's streams (DirectShow / Media Foundation values); missing from the checkout.
using System;

namespace ixroTor.Media
{
    public static class MediaTypes
    {
        public static readonly Guid guidMediaType_Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
        public static readonly Guid guidMediaType_Audio = new Guid("73647561-0000-0010-8000-00aa00389b71");
        public static readonly Guid guidMediaSubType_H264 = new Guid("34363248-0000-0010-8000-00aa00389b71");
        public static readonly Guid guidMediaSubType_VideoMJPEG = new Guid("47504a4d-0000-0010-8000-00aa00389b71");
        public static readonly Guid guidMediaSubType_PCMAudio = new Guid("00000001-0000-0010-8000-00aa00389b71");
        public static readonly Guid guidKSDataFormatSubtypeIeeeFloat = new Guid("00000003-0000-0010-8000-00aa00389b71");
    }
}
