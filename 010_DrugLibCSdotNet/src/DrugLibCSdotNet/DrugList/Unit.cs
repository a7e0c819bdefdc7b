using System;
using System.Collections.Generic;
using System.Linq;
using UtilLib;
using Zalrevel.DrugFileLib.Enumerations;
using Zalrevel.DrugFileLib;
using LiquidTechnologies.Runtime.Net40;

namespace DrugLib
{
    internal class UnitElementCompare : IComparer<UnitElement>
    {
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
            xmlElement.Prefix = UnitPrefixEnum.none;
            xmlElement.UnitType = UnitEnum.grams;

        }
        public UnitElement(UnitEnum unitType_, UnitPrefixEnum unitPrefix_, int exponent_ = 1)
        {
            xmlElement = new UnitElementType();
            unitType = unitType_;
            prefix = unitPrefix_;
            exponent = exponent_;
        }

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

        public bool compatibleWith(UnitElement ue)
        {
            if (!ue.isValid())
                return false;
            if (unitType == ue.unitType)
                return true;
            
            if (unitType == UnitEnum.minutes ||
                unitType == UnitEnum.hours ||
                unitType == UnitEnum.seconds)
            {
                if (ue.unitType == UnitEnum.minutes || 
                    ue.unitType == UnitEnum.hours || 
                    ue.unitType == UnitEnum.seconds)
                {
                    return true;
                }
            }

            if (unitType == UnitEnum.US_miles
                || unitType == UnitEnum.centimeters
                || unitType == UnitEnum.meters
                || unitType == UnitEnum.inches)
            {
                if (ue.unitType == UnitEnum.US_miles 
                    || ue.unitType == UnitEnum.centimeters 
                    || ue.unitType == UnitEnum.meters 
                    || ue.unitType == UnitEnum.inches)
                {
                    return true;
                }
            }
            return false;
        }

        public Pair<double, UnitElement> getAsIsoElement()
        {
            double f = 0.0;
            switch (prefix)
            {
                case UnitPrefixEnum.nano:
                    f = 0.000000001; 
                    break;
                case UnitPrefixEnum.micro:
                    f = 0.000001; 
                    break;
                case UnitPrefixEnum.milli:
                    f = 0.001; 
                    break;
                case UnitPrefixEnum.none:
                    f = 1.0; 
                    break;
                case UnitPrefixEnum.kilo:
                    f = 1000.0; 
                    break;
                case UnitPrefixEnum.mega:
                    f = 1000000.0; 
                    break;
                case UnitPrefixEnum.giga:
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
                case UnitEnum.grams:
                    u = UnitEnum.grams;
                    break;
                case UnitEnum.liters:
                    u = UnitEnum.liters;
                    break;
                case UnitEnum.seconds:
                    u = UnitEnum.seconds;
                    break;
                case UnitEnum.minutes:
                    f *= 60.0;
                    u = UnitEnum.seconds;
                    break;
                case UnitEnum.hours:
                    f *= 3600.0;
                    u = UnitEnum.seconds;
                    break;
                case UnitEnum.meters:
                    u = UnitEnum.meters;
                    break;
                case UnitEnum.US_miles:
                    f *= 1609.34721869;
                    u = UnitEnum.meters;
                    break;
                case UnitEnum.inches:
                    f *= 0.0254;
                    u = UnitEnum.meters;
                    break;
                case UnitEnum.centimeters:
                    f *= 0.01;
                    u = UnitEnum.meters;
                    break;
                case UnitEnum.moles:
                    u = UnitEnum.moles;
                    break;
                case UnitEnum.IUnits:
                    u = UnitEnum.IUnits;
                    break;
                case UnitEnum.Units:
                    u = UnitEnum.Units;
                    break;
                case UnitEnum.Percent:
                    u = UnitEnum.Percent;
                    break;
                case UnitEnum.moles_per_gram:
                    u = UnitEnum.moles_per_gram;
                    break;
                default:
                    Custom_Assert.ASSERT(false);
                    return new Pair<double,UnitElement>(0.0, new UnitElement());
            }
            return new Pair<double, UnitElement>(Math.Pow(f, exponent), new UnitElement(u, UnitPrefixEnum.none, exponent));
        }

        public Pair<Double, UnitElement> refactor(int change)
        {
            switch (unitType)
            {
                case UnitEnum.seconds:
                case UnitEnum.minutes:
                case UnitEnum.hours:
                case UnitEnum.inches:
                case UnitEnum.centimeters:
                case UnitEnum.IUnits:
                case UnitEnum.Units:
                case UnitEnum.Percent:
                    return new Pair<Double,UnitElement>(1,new UnitElement(unitType, prefix, exponent)); 
            }
            UnitPrefixEnum ep;
            try
            {
                ep = (UnitPrefixEnum)((int)prefix + change);
            }
            catch (Exception)
            {
                ep = prefix;
            }
            UnitElement result = new UnitElement(unitType, ep, exponent);
            Pair<Double, UnitElement> p1 = this.getAsIsoElement();
            Pair<Double, UnitElement> p2 = result.getAsIsoElement();
            return new Pair<Double, UnitElement>(p1.First / p2.First, result);
        }


        public String toString(bool alwaysPositiveExponent)
        {
            String ret = "";
            if (exponent != 0)
            {
                switch (prefix)
                {
                    case UnitPrefixEnum.nano:
                        ret += Util._("n");
                        break;
                    case UnitPrefixEnum.micro:
                        ret += Util._("mc");
                        break;
                    case UnitPrefixEnum.milli:
                        ret += Util._("m");
                        break;
                    case UnitPrefixEnum.kilo:
                        ret += Util._("k");
                        break;
                    case UnitPrefixEnum.mega:
                        ret += Util._("M");
                        break;
                    case UnitPrefixEnum.giga:
                        ret += Util._("G");
                        break;
                    case UnitPrefixEnum.none:
                        break;
                    default:
                        Custom_Assert.ASSERT(false);
                        break;
                }
                switch (unitType)
                {
                    case UnitEnum.grams:
                        ret += Util._("g"); 
                        break;
                    case UnitEnum.liters:
                        ret += Util._("L");
                        break;
                    case UnitEnum.seconds:
                        ret += Util._("s");
                        break;
                    case UnitEnum.minutes:
                        ret += Util._("min"); 
                        break;
                    case UnitEnum.hours:
                        ret += Util._("hr");
                        break;
                    case UnitEnum.meters:
                        ret += Util._("m"); 
                        break;
                    case UnitEnum.US_miles:
                        ret += Util._("mi U.S.");
                        break;
                    case UnitEnum.inches:
                        ret += Util._("inch");
                        break;
                    case UnitEnum.centimeters:
                        ret += Util._("cm");
                        break;
                    case UnitEnum.moles:
                        ret += Util._("mol");
                        break;
                    case UnitEnum.IUnits:
                        ret += Util._("IU");
                        break;
                    case UnitEnum.Units:
                        ret += Util._("units");
                        break;
                    case UnitEnum.Percent:
                        ret += Util._("%");
                        break;
                    case UnitEnum.moles_per_gram:
                        ret += Util._("g");
                        break;
                    default:
                        Custom_Assert.ASSERT(false);
                        break;
                }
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
