/*
 * Models one factor of a physical unit, a prefix, a unit type and an integer exponent, kept in a
 * wrapped UnitElementType XML object that the properties read and write directly. getAsIsoElement
 * turns an element into a conversion factor plus an unprefixed base element, and refactor builds
 * on it to shift the prefix and report the scale factor between the old and new element.
 * compatibleWith groups time units and length units, toString renders an element as text, and
 * UnitElementCompare orders elements by unit type, exponent and prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UtilLib;
using Dramevan.Storage;
using static Zalrevel.DrugFileLib.Enumerations;
using Zalrevel.DrugFileLib;
using LiquidTechnologies.Runtime.Net40;

namespace DrugLib
{
    internal class UnitElementCompare : IComparer<UnitElement>
    {
        /// <summary>
        /// Orders ascending by the integer value of unitType, then exponent, then prefix: for equal
        /// unit type and prefix, exponent -1 sorts before 2. Two elements compare equal only when
        /// all three match; a null argument throws.
        /// </summary>
        public Int32 Compare(UnitElement x, UnitElement y)
        {
            Int32 xp = (Int32)x.prefix;
            Int32 xut = (Int32)x.unitType;
            Int32 xe = x.exponent;

            Int32 yp = (Int32)y.prefix;
            Int32 yut = (Int32)y.unitType;
            Int32 ye = y.exponent;

            if (xut < yut || (xut == yut && (xe < ye || (xe == ye && xp < yp))))
            {
                return -1;
            }
            else if (xut == yut && xe == ye && xp == yp)
            {
                return 0;
            }
            else   // b<a
            {
                return 1;
            }
        }
    }

    public class UnitElement
    {
        // Member variables

        Zalrevel.DrugFileLib.UnitElementType xmlElement;

        public UnitPrefixEnum prefix
        {
            get { return xmlElement.Prefix; }
            set { xmlElement.Prefix = value; }
        }

        public UnitEnum unitType
        {
            get { return xmlElement.UnitType; }
            set { xmlElement.UnitType = value; }
        }

        public int exponent
        {
            // The XML object stores the exponent as a BigInteger, so both accessors convert.
            get { return xmlElement.Exponent.IntValue(); }
            set { xmlElement.Exponent = (BigInteger)value; }
        }
        DateTime dt = DateTime.Now;

        // Member functions
        public UnitElement(UnitElementType element = null)
        {
            if (element != null)
            {
                xmlElement = element;
                return;
            }

            xmlElement = new UnitElementType();
            xmlElement.Exponent = (BigInteger)0;
            xmlElement.Prefix = UnitPrefixEnum.NONE;
            xmlElement.UnitType = UnitEnum.UNIT_G;

        }
        public UnitElement(UnitEnum unitType_, UnitPrefixEnum unitPrefix_, int exponent_ = 1)
        {
            xmlElement = new UnitElementType();
            unitType = unitType_;
            prefix = unitPrefix_;
            exponent = exponent_;
        }

        /// <summary>
        /// Returns a new element with the exponent's sign flipped, e.g. cm² becomes cm^-2 with the
        /// same prefix; this element is left unchanged.
        /// </summary>
        public UnitElement inverted()
        {
            UnitElement ue = new UnitElement(unitType, prefix, exponent);
            ue.exponent = -ue.exponent;
            return ue;
        }

        public bool isValid()
        {
            return exponent != 0;
        }

        /// <summary>
        /// Only the argument's exponent is checked for validity, and exponents are not compared.
        /// Seconds, minutes and hours match each other, as do U.S. miles, cm, m and inch; any other
        /// pair must have equal unit types, so g and L do not match.
        /// </summary>
        public bool compatibleWith(UnitElement ue)
        {
            if (!ue.isValid())
                return false;
            if (unitType == ue.unitType)
                return true;
            
            if (unitType == UnitEnum.UNIT_MIN ||
                unitType == UnitEnum.UNIT_HR ||
                unitType == UnitEnum.UNIT_S)
            {
                if (ue.unitType == UnitEnum.UNIT_MIN || 
                    ue.unitType == UnitEnum.UNIT_HR || 
                    ue.unitType == UnitEnum.UNIT_S)
                {
                    return true;
                }
            }

            if (unitType == UnitEnum.UNIT_MIUS
                || unitType == UnitEnum.UNIT_CM
                || unitType == UnitEnum.UNIT_M
                || unitType == UnitEnum.UNIT_INCH)
            {
                if (ue.unitType == UnitEnum.UNIT_MIUS 
                    || ue.unitType == UnitEnum.UNIT_CM 
                    || ue.unitType == UnitEnum.UNIT_M 
                    || ue.unitType == UnitEnum.UNIT_INCH)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The factor is the prefix factor times any conversion to the base unit, raised to the
        /// exponent, and the returned element keeps the exponent with no prefix. E.g. km² gives
        /// 1000^2 = 1e6 with m², and hr^-1 gives 3600^-1 = 1/3600 with s^-1. L, g, mol, IU, units,
        /// % and UNIT_G_PT keep their own unit type.
        /// </summary>
        public Pair<double, UnitElement> getAsIsoElement()
        {
            double f = 0.0;
            switch (prefix)
            {
                case UnitPrefixEnum.NANO:
                    f = 0.000000001; 
                    break;
                case UnitPrefixEnum.MICRO:
                    f = 0.000001; 
                    break;
                case UnitPrefixEnum.MILLI:
                    f = 0.001; 
                    break;
                case UnitPrefixEnum.NONE:
                    f = 1.0; 
                    break;
                case UnitPrefixEnum.KILO:
                    f = 1000.0; 
                    break;
                case UnitPrefixEnum.MEGA:
                    f = 1000000.0; 
                    break;
                case UnitPrefixEnum.GIGA:
                    f = 1000000000.0; 
                    break;
                default:
                    Custom_Assert.ASSERT(false);
                    break;
            }
            Custom_Assert.ASSERT(f != 0.0);

            UnitEnum u;
            switch (unitType)
            {
                case UnitEnum.UNIT_G:
                    u = UnitEnum.UNIT_G;
                    break;
                case UnitEnum.UNIT_L:
                    u = UnitEnum.UNIT_L;
                    break;
                case UnitEnum.UNIT_S:
                    u = UnitEnum.UNIT_S;
                    break;
                case UnitEnum.UNIT_MIN:
                    f *= 60.0;
                    u = UnitEnum.UNIT_S;
                    break;
                case UnitEnum.UNIT_HR:
                    f *= 3600.0;
                    u = UnitEnum.UNIT_S;
                    break;
                case UnitEnum.UNIT_M:
                    u = UnitEnum.UNIT_M;
                    break;
                case UnitEnum.UNIT_MIUS:
                    f *= 1609.34721869;
                    u = UnitEnum.UNIT_M;
                    break;
                case UnitEnum.UNIT_INCH:
                    f *= 0.0254;
                    u = UnitEnum.UNIT_M;
                    break;
                case UnitEnum.UNIT_CM:
                    f *= 0.01;
                    u = UnitEnum.UNIT_M;
                    break;
                case UnitEnum.UNIT_MOL:
                    u = UnitEnum.UNIT_MOL;
                    break;
                case UnitEnum.UNIT_IU:
                    u = UnitEnum.UNIT_IU;
                    break;
                case UnitEnum.UNIT_U:
                    u = UnitEnum.UNIT_U;
                    break;
                case UnitEnum.UNIT_PROCENT:
                    u = UnitEnum.UNIT_PROCENT;
                    break;
                case UnitEnum.UNIT_G_PT:
                    u = UnitEnum.UNIT_G_PT;
                    break;
                default:
                    Custom_Assert.ASSERT(false);
                    // An unlisted unit type returns factor 0.0 with a default element.
                    return new Pair<double,UnitElement>(0.0, new UnitElement());
            }
            return new Pair<double, UnitElement>(Math.Pow(f, exponent), new UnitElement(u, UnitPrefixEnum.NONE, exponent));
        }

        public Pair<Double, UnitElement> refactor(int change)
        {
            // Time units, inch, cm, IU, units and % come back unchanged with factor 1, whatever
            // change is.
            switch (unitType)
            {
                case UnitEnum.UNIT_S:
                case UnitEnum.UNIT_MIN:
                case UnitEnum.UNIT_HR:
                case UnitEnum.UNIT_INCH:
                case UnitEnum.UNIT_CM:
                case UnitEnum.UNIT_IU:
                case UnitEnum.UNIT_U:
                case UnitEnum.UNIT_PROCENT:
                    return new Pair<Double,UnitElement>(1,new UnitElement(unitType, prefix, exponent)); 
            }
            UnitPrefixEnum ep;
            try
            {
                // The prefix is moved by adding change to its enum integer; if no prefix has the
                // new value, the old prefix is kept and the factor works out to 1.
                ep = (UnitPrefixEnum)((int)prefix + change);
                if (!Enum.IsDefined(typeof(UnitPrefixEnum), ep))
                    ep = prefix;
            }
            catch (Exception)
            {
                ep = prefix;
            }
            UnitElement result = new UnitElement(unitType, ep, exponent);
            Pair<Double, UnitElement> p1 = this.getAsIsoElement();
            Pair<Double, UnitElement> p2 = result.getAsIsoElement();
            // This is the number a value in the old unit is multiplied by to express it in the new
            // one: g moved to mg gives 1 / 0.001 = 1000, so 2 g becomes 2000 mg, and m² moved to
            // mm² gives 1 / 0.001^2 = 1e6.
            return new Pair<Double, UnitElement>(p1.First / p2.First, result);
        }


        public String toString(bool alwaysPositiveExponent)
        {
            // Returns an empty string when the exponent is 0; otherwise prefix text, then unit
            // text, then an exponent suffix.
            String ret = "";
            if (exponent != 0)
            {
                switch (prefix)
                {
                    case UnitPrefixEnum.NANO:
                        ret += Util._("n");
                        break;
                    case UnitPrefixEnum.MICRO:
                        ret += Util._("mc");
                        break;
                    case UnitPrefixEnum.MILLI:
                        ret += Util._("m");
                        break;
                    case UnitPrefixEnum.KILO:
                        ret += Util._("k");
                        break;
                    case UnitPrefixEnum.MEGA:
                        ret += Util._("M");
                        break;
                    case UnitPrefixEnum.GIGA:
                        ret += Util._("G");
                        break;
                    case UnitPrefixEnum.NONE:
                        break;
                    default:
                        Custom_Assert.ASSERT(false);
                        break;
                }
                switch (unitType)
                {
                    case UnitEnum.UNIT_G:
                        ret += Util._("g"); 
                        break;
                    case UnitEnum.UNIT_L:
                        ret += Util._("L");
                        break;
                    case UnitEnum.UNIT_S:
                        ret += Util._("s");
                        break;
                    case UnitEnum.UNIT_MIN:
                        ret += Util._("min"); 
                        break;
                    case UnitEnum.UNIT_HR:
                        ret += Util._("hr");
                        break;
                    case UnitEnum.UNIT_M:
                        ret += Util._("m"); 
                        break;
                    case UnitEnum.UNIT_MIUS:
                        ret += Util._("mi U.S.");
                        break;
                    case UnitEnum.UNIT_INCH:
                        ret += Util._("inch");
                        break;
                    case UnitEnum.UNIT_CM:
                        ret += Util._("cm");
                        break;
                    case UnitEnum.UNIT_MOL:
                        ret += Util._("mol");
                        break;
                    case UnitEnum.UNIT_IU:
                        ret += Util._("IU");
                        break;
                    case UnitEnum.UNIT_U:
                        ret += Util._("units");
                        break;
                    case UnitEnum.UNIT_PROCENT:
                        ret += Util._("%");
                        break;
                    case UnitEnum.UNIT_G_PT:
                        ret += Util._("g");
                        break;
                    default:
                        Custom_Assert.ASSERT(false);
                        break;
                }
                // With alwaysPositiveExponent the sign is dropped, so exponent -1 adds no suffix;
                // without it -1 becomes "^-1". Exponent 1 adds nothing, 2 and 3 add superscript
                // digits, and any other value adds "^" and the number, e.g. "^4".
                int e = alwaysPositiveExponent? Math.Abs(exponent) : exponent;
                switch (e)
                {
                    case 1:
                        break;
                    case 2:
                        ret += "²";
                        break;
                    case 3:
                        ret += "³";
                        break;
                    default:
                        ret += "^" + e.ToString();
                        break;
                }
            }
            return ret;
        }
    }
}
