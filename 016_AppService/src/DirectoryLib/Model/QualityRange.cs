/*
 * Holds one named Minimum-to-Maximum pair, as listed by GetQualityRanges.
 */
using System;

namespace DirectoryLib.Model
{
    public class QualityRange
    {
        public String Name { get; set; }
        public uint Maximum { get; set; }
        public uint Minimum { get; set; }
    }
}
