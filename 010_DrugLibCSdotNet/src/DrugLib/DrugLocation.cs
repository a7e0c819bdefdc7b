/*
 * Holds a set of location bits taken from DrugLocationEnum; usedAt is true when every bit of the
 * given location is also set here.
 */
using System;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    public class DrugLocation
    {
        UInt32 value;

        DrugLocation(UInt32 value_)
        {
            value = value_;
        }

        public DrugLocation(DrugLocationEnum value_)
        {
            value = (uint)value_;
        }

        public DrugLocation(DrugLocation rhs)
        {
            value = rhs.value;
        }

        public bool Equals(DrugLocation rhs)
        {
            return value == rhs.value;
        }

        public bool usedAt(DrugLocation location)
        {
            // For example, value 6 with location 4 gives true, and with location 1 gives false.
            return (value & location.value) == location.value;
        }
    }
}
