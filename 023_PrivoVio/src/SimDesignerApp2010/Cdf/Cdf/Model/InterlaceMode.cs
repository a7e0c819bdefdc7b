/*
 * Uses Media Foundation's MFVideoInterlace names and values; value 1 is unused, and ForceDWORD,
 * 0x7fffffff, is the largest int, keeping the enum 32 bits wide.
 */
namespace DirectoryLib.Model
{
    public enum InterlaceMode
    {
        MFVideoInterlace_Unknown = 0,
        MFVideoInterlace_Progressive = 2,
        MFVideoInterlace_FieldInterleavedUpperFirst = 3,
        MFVideoInterlace_FieldInterleavedLowerFirst = 4,
        MFVideoInterlace_FieldSingleUpper = 5,
        MFVideoInterlace_FieldSingleLower = 6,
        MFVideoInterlace_MixedInterlaceOrProgressive = 7,
        MFVideoInterlace_Last = 8,
        MFVideoInterlace_ForceDWORD = 0x7fffffff,
    }
}
