/*
 * Models physical units as lists of elements, each with a unit type, a prefix and an exponent, and
 * models numbers that carry such a unit. Unit builds compound units by appending elements through
 * mul, div and inverted, and collapses them later. getAsIsoUnit turns every element into its
 * prefix-free form and merges same-type elements, while getReduced merges only elements that have
 * a compatible partner. compatibleWith and isSame build on those two, and the rate, volume and
 * similar tests inspect the ISO form. UnitValue pairs a double with a Unit, converts between
 * compatible units through the ratio of their ISO factors, and shifts prefixes so that numbers
 * stay readable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;

using UtilLib;
using Dramevan.Storage;
using Zalrevel.DrugFileLib;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{    
    public class Unit
    {
        /// <summary>
        /// Element order matters. toString, refactor, dividend and divisor all walk this list in
        /// order, and same-type elements may appear more than once until a reduction merges them.
        /// </summary>
        public List<UnitElement> unit = new List<UnitElement>();
        
        // Creates an empty unit
        public Unit()
        {}

        // Creates a copy of this unit
        public Unit(Unit u)
        {
            // A new element is built for each of u's elements, so later edits to this copy's
            // elements leave u unchanged.
            foreach (UnitElement e in u.unit)
            {
                unit.Add(new UnitElement(e.unitType, e.prefix, e.exponent));
            }
        }

        // Creates a new unit from the given unit element
        public Unit(UnitElement ue)
        {
            // An invalid element is dropped without error, which leaves an empty unit.
            if (ue.isValid())
            {
                unit.Add(new UnitElement(ue.unitType, ue.prefix, ue.exponent));
            }
        }

        /// <summary>
        /// Appends u's elements after a copy of this unit's elements, without merging or
        /// cancelling. For example, mg.div(kgPt) keeps two elements. Combining is left to
        /// getReduced or getAsIsoUnit.
        /// </summary>
        public Unit mul(Unit u)
        {
            Unit ret = new Unit(this);
            foreach (UnitElement ue in u.unit)
            {
                ret.unit.Add(ue);            
            }
            return ret;         
        }

        /// <summary>
        /// Division is multiplication by the element-wise inverse of u, so the divisor's elements
        /// come after this unit's elements in the result.
        /// </summary>
        public Unit div(Unit u)
        {
            return this.mul(u.inverted());
        }

        /// <summary>
        /// Returns a new unit holding each element's inverted() in the same order. This unit itself
        /// is not changed.
        /// </summary>
        public Unit inverted()
        {
            Unit ret = new Unit();
            foreach (UnitElement ue in this.unit)
            {
                ret.unit.Add(ue.inverted());
            }
            return ret;
        }        

        /// <summary>
        /// Returns {iso conversation value, reduced rate unit}
        /// </summary>
        public Pair<double, Unit> getAsIsoUnit()
        {
            // x accumulates the product of every element's conversion factor to its prefix-free
            // ISO form.
            double x = 1.0;
            List<UnitElement> new_unit_elements = new List<UnitElement>();     
            foreach (UnitElement ue in this.unit)
            {
                Pair<double, UnitElement> ret = ue.getAsIsoElement();
                // Every converted element must be valid and carry no prefix. The merge below
                // compares types only, so prefixed elements would mix scales.
                Custom_Assert.ASSERT(ret.Second.isValid());
                Custom_Assert.ASSERT(ret.Second.prefix == UnitPrefixEnum.NONE);
                x *= ret.First;
                new_unit_elements.Add(ret.Second);
            }
            Unit iso_prefix_unit = new Unit();

            // Merge pass: the first element of each unit type collects the exponents of all later
            // elements of that type, and types keep their first-seen order. With types A^1, B^-1,
            // A^-1, the A exponents sum to 0, so A is left out and only B^-1 remains.
            int new_unit_elements_count = new_unit_elements.Count;
            List<UnitElement> handled_elements = new List<UnitElement>();
            for (int i = 0; i < new_unit_elements_count; i++)
            {
                if (!handled_elements.Contains(new_unit_elements[i]))
                {                    
                    handled_elements.Add(new_unit_elements[i]);
                    UnitElement e = new_unit_elements[i];
                    for (int j = i; j < new_unit_elements_count; j++)
                    {
                        if (!handled_elements.Contains(new_unit_elements[j]))
                        {
                            if (new_unit_elements[i].unitType == new_unit_elements[j].unitType)
                            {
                                e.exponent += new_unit_elements[j].exponent;
                                handled_elements.Add(new_unit_elements[j]);
                            }                            
                        }
                    }
                    // A type whose exponents cancel is omitted. If every type cancels, the result
                    // is an empty unit together with the accumulated factor.
                    if(e.exponent != 0)
                    {
                        iso_prefix_unit.unit.Add(e);
                    }
                }
            }



            return new Pair<double, Unit>(x, iso_prefix_unit);
        }

        public Pair<double, Unit> getReduced()
        {
            // value collects the conversion factors of merged elements only. An element that is
            // not merged keeps its prefix and adds no factor.
            double value = 1;

            Unit reduced_unit = new Unit();            

            // Works on a copy of the list because merged slots are overwritten below. This unit's
            // own list is not changed.
            List<UnitElement> in_unit_elements = new List<UnitElement>(unit);
            int in_unit_elements_cnt = in_unit_elements.Count;          

            if (in_unit_elements_cnt > 0)
            {
                // Each element except the last looks for compatible elements after it. The last
                // element has no later partner, so it is handled after the loop.
                for (int i = 0; i < (in_unit_elements_cnt - 1); i++)
                {
                    bool handled = false;
                    int exponent_sum = 0;

                    if (in_unit_elements[i].exponent != 0)
                    {
                        for (int j = i + 1; j < in_unit_elements_cnt; j++)
                        {
                            
                            // Each compatible later element is converted to ISO form. Its factor
                            // goes into value and its exponent into exponent_sum, and then its
                            // slot is overwritten with an element built from a null type.
                            if (in_unit_elements[i].compatibleWith(in_unit_elements[j]))
                            {
                                handled = true;

                                Pair<double, UnitElement> ret = in_unit_elements[j].getAsIsoElement();
                                Custom_Assert.ASSERT(ret.Second.isValid());
                                Custom_Assert.ASSERT(ret.Second.prefix == UnitPrefixEnum.NONE);
                                value *= ret.First;
                                exponent_sum += ret.Second.exponent;

                                in_unit_elements[j] = new UnitElement((UnitElementType)null);
                            }
                        }

                        if (handled)
                        {
                            // Element i is also converted to ISO form, so a merged type always
                            // comes out prefix-free. If the ISO exponents sum to zero, as for an
                            // element and its inverse, only the factors remain and no element is
                            // added.
                            Pair<double, UnitElement> ret = in_unit_elements[i].getAsIsoElement();
                            exponent_sum += ret.Second.exponent;
                            value *= ret.First;
                            if (exponent_sum != 0)
                            {
                                reduced_unit.unit.Add(new UnitElement(ret.Second.unitType, UnitPrefixEnum.NONE, exponent_sum));
                            }
                        }
                        else
                        {
                            // With no compatible partner, the element is kept exactly as it is,
                            // prefix included.
                            reduced_unit.unit.Add(in_unit_elements[i]);
                        }

                    }
                }
                // The last element is added only if its exponent is not zero.
                if (in_unit_elements[in_unit_elements_cnt - 1].exponent != 0)
                {
                    reduced_unit.unit.Add(in_unit_elements[in_unit_elements_cnt - 1]);
                }
            }

            return new Pair<double, Unit>(value, reduced_unit);
        }

        public Pair<double, Unit> refactor(int change)
        {
            // Only the first element with a positive exponent is refactored by change. The factor
            // that UnitElement.refactor returns is passed on so the caller can rescale its number.
            int cnt = unit.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (unit[i].exponent > 0)
                {
                    Unit copy = new Unit(this);                    
                    Pair<double, UnitElement> ret = unit[i].refactor(change);
                    copy.unit[i] = ret.Second;

                    return new Pair<double, Unit>(ret.First, copy);
                }
            }
            // With no positive-exponent element, this returns factor 1.0 and this same Unit, not a
            // copy. toNormalized reads a factor of 1 as meaning nothing more can be shifted.
            return new Pair<double, Unit>(1.0, this);
        }

        public Unit dividend()
        {
            // Collects every positive-exponent element, then every non-positive one except the
            // last. cnt starts as the number of non-positive elements and is decremented before
            // the test, so with n of them the first n - 1 are kept. For g·kgPt^-1·ml^-1, the
            // result is g·kgPt^-1.
            Unit ret = new Unit();
            foreach (UnitElement ue in unit)
            {
                if (ue.exponent > 0)
                {
                    ret.unit.Add(ue);
                }
            }

            int cnt = unit.Count - ret.unit.Count;
            
            foreach (UnitElement ue in unit)
            {
                if (ue.exponent <= 0)
                {
                    cnt--;
                    if (cnt > 0)
                    {
                        ret.unit.Add(ue);
                    }
                }
            }

            return ret;
        }

        public Unit divisor()
        {
            // Returns the last non-positive element alone, with its exponent set to 1 and its
            // prefix kept. For g·kgPt^-1·ml^-1 that is ml. cnt counts down from the number of
            // non-positive elements and reaches zero only at the last one. With no such element,
            // the result is empty.
            Unit ret = new Unit();

            int cnt = unit.Count;

            foreach (UnitElement ue in unit)
            {
                if (ue.exponent > 0)
                {
                    cnt--;
                }
            }

            foreach (UnitElement ue in unit)
            {
                if (ue.exponent <= 0)
                {
                    cnt--;
                    if (cnt == 0)
                    {
                        UnitElement e = new UnitElement((UnitElementType)null);
                        e.unitType = ue.unitType;
                        e.prefix = ue.prefix;
                        e.exponent = 1;
                        ret.unit.Add(e);
                    }
                }
            }

            return ret;
        }

        // Returns text representing the unit
        public string toString()
        {
            // Numerator elements are joined with no separator. Then each element with a zero or
            // negative exponent is added after a "/". Both passes follow list order.
            string s = "";
            foreach (UnitElement ue in unit)
            {
                if (ue.exponent > 0)
                {
                    s += ue.toString(true);
                }
            }

            foreach (UnitElement ue in unit)
            {
                if (ue.exponent <= 0)
                {
                    s += "/";
                    s += ue.toString(true);
                }
            }
            return s;
        }

        // Returns true if this compatible with the unit u
        public bool compatibleWith(Unit u)
        {
            // Compares the ISO forms, so prefixes and their factors do not matter: units differing
            // only in prefixes are compatible. Every call converts both units again.
            return getAsIsoUnit().Second.isSame(u.getAsIsoUnit().Second);
        }           

        // Returns true if the unit is valid.
        public bool isValid()
        {
            // A unit with no elements contains no invalid element, so it counts as valid.
            foreach (UnitElement ue in unit)
            {
                if (!ue.isValid())
                {
                    return false;
                }
            }
            return true;
        }

        // Returns true if the unit is identical to u
        public bool isSame(Unit u)
        {
            // ret means "differs" throughout and is negated on return. Both units are first
            // reduced, and reduction factors that are not exactly equal as doubles already make
            // them differ. Otherwise, the reduced elements must match in count and in prefix, type
            // and exponent at each position after sorting.
            bool ret = false;
            try
            {
                Pair<double, Unit> this_unit = getReduced();
                Pair<double, Unit> compare_to = u.getReduced();

                if (this_unit.First != compare_to.First)
                {
                    ret = true;
                }
                if (!ret)
                {
                    UnitElementCompare comparer = new UnitElementCompare();
                    // Sorting with UnitElementCompare makes element order irrelevant. It touches
                    // only the lists of the reduced units, never this unit's list or u's.
                    this_unit.Second.unit.Sort(comparer.Compare);
                    compare_to.Second.unit.Sort(comparer.Compare);
                    int u1_cnt = this_unit.Second.unit.Count;
                    int u2_cnt = compare_to.Second.unit.Count;
                    if (u1_cnt == u2_cnt)
                    {
                        for (int i = 0; i < u1_cnt; i++)
                        {
                            if (this_unit.Second.unit[i].prefix != compare_to.Second.unit[i].prefix ||
                                this_unit.Second.unit[i].unitType != compare_to.Second.unit[i].unitType ||
                                this_unit.Second.unit[i].exponent != compare_to.Second.unit[i].exponent)
                            {
                                ret = true;
                            }

                            if (ret)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            catch
            {
                // Any exception while reducing or comparing is logged and treated as "not the
                // same".
                LogStream.Log(String.Format("Unable to compare unit {0} with {1}", this, u));
                ret = true;
            }
            
            return !ret;
        }        


        public bool unitIsRate()
        {
            // Each of these tests looks in the ISO form for one type with one exact exponent, and
            // other elements may also be present. So s^-2 is not a rate and l^2 is not a volume.
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_S, -1);
        }

        public bool unitIsVolume()
        {
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_L, 1);
        }

        public bool unitIsMol()
        {
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_MOL, 1);
        }

        public bool unitIsPrPt()
        {
            // kgPt has its own type, UNIT_G_PT, separate from UNIT_G. The patient weight therefore
            // shows up here with exponent -1, and it never makes unitIsWeight true by itself.
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_G_PT, -1); //kgPt
        }

        public bool unitIsWeight()
        {
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_G, 1);
        }

        public bool unitIsUnit()
        {
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_U, 1);
        }

        public bool unitIsIU()
        {
            return getAsIsoUnit().Second.hasUnitType(UnitEnum.UNIT_IU, 1);
        }

        public int getRateSecondsFactor()
        {
            // Unlike the unitIs tests, this reads the unit's own elements, not the ISO form. It
            // returns the seconds per time unit for the first of s, min and hr found with exponent
            // -1, so ml/hr gives 3600. It returns 0 when none of the three is a divisor, as for
            // mg.
            if (hasUnitType(UnitEnum.UNIT_S, -1)) // -1 is 1/seconds
            {
                return 1;
            }
            else if (hasUnitType(UnitEnum.UNIT_MIN, -1))
            {
                return 60;
            }
            else if (hasUnitType(UnitEnum.UNIT_HR, -1))
            {
                return 3600;
            }
            else
            {
                return 0;
            }
        }

        // Returns the list of unit elements
        public List<UnitElement> getElementList()
        {
            // Returns the live list, so adding or removing through it changes this unit.
            return unit;
        }

        // Add the given element to the unit
        public void addElement(UnitElement ue)
        {
            // Appends one element in place, without merging it with an element of the same type.
            unit.Add(ue);
        }

        // Removes the given unit type from the unit values
        public void removeUnitType(UnitEnum type)
        {
            // Removes every element of the given type, whatever its prefix or exponent, and keeps
            // the rest in order. The same list object is reused.
            List<UnitElement> tmp = new List<UnitElement>();
            foreach (UnitElement ue in unit)
            {
                tmp.Add(ue);
            }

            unit.Clear();

            foreach (UnitElement ue in tmp)
            {
                if (ue.unitType != type)
                {
                    unit.Add(ue);
                }
            }            
        }     

        // Returns true if the unit has the specified unit type with the given exponent
        private bool hasUnitType(UnitEnum unitType, int exponent)
        {
            // True when any element matches both the type and the exact exponent. Prefixes are
            // ignored.
            bool ret = false;
            foreach (UnitElement ue in unit)
            {
                if (ue.unitType == unitType && ue.exponent == exponent)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Shared base units used by UnitMap and by the compound definitions. mul, div and inverted
        /// return new units. addElement, removeUnitType or writing to the public list, however,
        /// would change a shared instance for every user.
        /// </summary>
        public static Unit ug = new Unit(new UnitElement(UnitEnum.UNIT_G, UnitPrefixEnum.MICRO, 1));
        public static Unit mg = new Unit(new UnitElement(UnitEnum.UNIT_G, UnitPrefixEnum.MILLI, 1));
        public static Unit g = new Unit(new UnitElement(UnitEnum.UNIT_G, UnitPrefixEnum.NONE, 1));
        public static Unit kg = new Unit(new UnitElement(UnitEnum.UNIT_G, UnitPrefixEnum.KILO, 1));
        public static Unit kgPt = new Unit(new UnitElement(UnitEnum.UNIT_G_PT, UnitPrefixEnum.KILO, 1));
        public static Unit l = new Unit(new UnitElement(UnitEnum.UNIT_L, UnitPrefixEnum.NONE, 1));
        public static Unit ml = new Unit(new UnitElement(UnitEnum.UNIT_L, UnitPrefixEnum.MILLI, 1));
        public static Unit ul = new Unit(new UnitElement(UnitEnum.UNIT_L, UnitPrefixEnum.MICRO, 1));        
        public static Unit iu = new Unit(new UnitElement(UnitEnum.UNIT_IU, UnitPrefixEnum.NONE, 1));
        public static Unit u = new Unit(new UnitElement(UnitEnum.UNIT_U, UnitPrefixEnum.NONE, 1));
        public static Unit procent = new Unit(new UnitElement(UnitEnum.UNIT_PROCENT, UnitPrefixEnum.NONE, 1));
        public static Unit mol = new Unit(new UnitElement(UnitEnum.UNIT_MOL, UnitPrefixEnum.NONE, 1));
        public static Unit mmol = new Unit(new UnitElement(UnitEnum.UNIT_MOL, UnitPrefixEnum.MILLI, 1));
        
        public static Unit s = new Unit(new UnitElement(UnitEnum.UNIT_S, UnitPrefixEnum.NONE, 1));
        public static Unit hr = new Unit(new UnitElement(UnitEnum.UNIT_HR, UnitPrefixEnum.NONE, 1));
        public static Unit minute = new Unit(new UnitElement(UnitEnum.UNIT_MIN, UnitPrefixEnum.NONE, 1));

        public static Unit m = new Unit(new UnitElement(UnitEnum.UNIT_M, UnitPrefixEnum.NONE, 1));
        public static Unit inch = new Unit(new UnitElement(UnitEnum.UNIT_INCH, UnitPrefixEnum.NONE, 1));
        public static Unit cm = new Unit(new UnitElement(UnitEnum.UNIT_CM, UnitPrefixEnum.NONE, 1));
        public static Unit km = new Unit(new UnitElement(UnitEnum.UNIT_M, UnitPrefixEnum.KILO, 1));
        public static Unit mius = new Unit(new UnitElement(UnitEnum.UNIT_MIUS, UnitPrefixEnum.NONE, 1));      
    }

    /// <summary>
    /// A number paired with its unit. Arithmetic returns new values, while convertTo changes this
    /// one.
    /// </summary>
    public class UnitValue
    {
        public double value;
        public Unit unit;
        
        /// <summary>
        /// Creates an uninitialised unit value. etc. value is zero and unit non existing.
        /// </summary>
        public UnitValue()
        {
            // unit stays null here, so methods that read unit need it assigned first.
            value = 0;
        }

        /// <summary>
        /// Creates a copy of unitvalue u
        /// </summary>
        /// <param name="u">Unit value to copy</param>
        public UnitValue(UnitValue u)
        {
            value = u.value;
            // The unit is deep-copied through Unit(Unit), which needs u.unit to be non-null.
            unit = new Unit(u.unit);           
        }

        // Creates a unit value with the specified value and unit
        public UnitValue(double value_, Unit unit_)
        {
            // unit_ is copied, so later changes to the caller's Unit do not reach this value.
            value = value_;            
            unit = new Unit(unit_);
        }

        // Returns true if this UnitValue equals UnitValue uv
        public bool Equals(UnitValue uv)
        {
            // Requires an exact double match and isSame units. The non-short-circuit & evaluates
            // isSame even when the values differ. This method overloads object.Equals rather than
            // overriding it.
            return (value == uv.value & unit.isSame(uv.unit));
        }

        // Returns unit value this*u
        public UnitValue mul(UnitValue u)
        {
            // If either operand's unit is invalid, the assertion fires and the other operand is
            // returned unchanged. Otherwise the values multiply and the combined unit is reduced,
            // and any reduction factor scales the product. For example, 2 mg/kgPt times 70 kgPt
            // starts from 140.
            if (!u.unit.isValid())
            {
                Custom_Assert.ASSERT(false);
                return this;
            }
            if (!unit.isValid())
            {
                Custom_Assert.ASSERT(false);
                return u;
            }
            return new UnitValue(value * u.value, unit.mul(u.unit)).getReduced();
        }

        // Returns unit value this/u
        public UnitValue div(UnitValue u)
        {
            // Goes through inverted, so a zero divisor is handled there.
            return this.mul(u.inverted());            
        }

        // Returns the inverted value
        public UnitValue inverted()
        {
            // A zero value cannot be inverted: the assertion fires and a default UnitValue with no
            // unit is returned. Otherwise 4 mg/ml becomes 0.25 with the element-wise inverted
            // unit.
            if (value == 0)
            {
                Custom_Assert.ASSERT(false);
                return new UnitValue();                
            }
            if (!unit.isValid())
            {
                Custom_Assert.ASSERT(false);
                return this;
            }

            return new UnitValue(1 / value, unit.inverted());
        }

        /// <summary>
        /// Converts this unit value to a new unit value represented with iso units.
        /// </summary>
        public UnitValue getAsIsoValue()
        {
            // The value is scaled by the unit's ISO factor, and the unit becomes the merged ISO
            // form.
            Pair<double, Unit> ret = unit.getAsIsoUnit();
            return new UnitValue(value*ret.First, ret.Second);
        }

        /// <summary>
        /// Returns a reduced representation, where compatible elements are combined.
        /// </summary>
        public UnitValue getReduced()
        {
            // Scales the value by the reduction factor, so the quantity stays the same while
            // compatible elements combine.
            Pair<double, Unit> ret = unit.getReduced();
            return new UnitValue(value * ret.First, ret.Second);
        }

        public double getConvertedValue(Unit newUnit)
        {
            // Asserts compatibility, then converts through ISO as value × factor of the current
            // unit ÷ factor of newUnit. If mg has factor 0.001 and g has 1, 500 mg gives 500 ×
            // 0.001 / 1 = 0.5 g.
            Custom_Assert.ASSERT(newUnit.compatibleWith(unit));
            
            double from_iso_coeficient = unit.getAsIsoUnit().First;
            double to_iso_coeficient = newUnit.getAsIsoUnit().First;

            return value * from_iso_coeficient / to_iso_coeficient;
        }

        public void convertTo(Unit newUnit)
        {
            value = getConvertedValue(newUnit);
            // Stores newUnit itself rather than a copy, so this value then shares that Unit object
            // with the caller.
            unit = newUnit;
        }

        public UnitValue getConvertedTo(Unit newUnit)
        {
            // Leaves this value unchanged. The constructor copies newUnit.
            return new UnitValue(getConvertedValue(newUnit), newUnit);                    
        }

        public string toString(int displayDecimals = -1)
        {
            string valueString = "";
            try
            {
                // A non-negative displayDecimals fixes the number of decimals, so 1.5 with 2 gives
                // "1.50". Otherwise default double formatting is used. The invariant culture keeps
                // "." as the decimal separator whatever the system locale.
                if (displayDecimals >= 0)
                {
                    valueString = value.ToString(String.Format("F{0}", displayDecimals), CultureInfo.InvariantCulture);
                }
                else
                {
                    valueString = value.ToString(CultureInfo.InvariantCulture);
                }

                string unitString = unit.toString();
                if (String.IsNullOrEmpty(unitString))
                {
                    return valueString;
                }
                else
                {
                    return valueString + " " + unitString;
                }

            }
            catch(Exception e)
            {
                // Any exception, for example from a null unit, gives an empty string.
                return String.Empty;
            }
            
            
            
        }


        public string toNormalizedString(int significantDigits = 4)
        {
            // Normalises first, then formats the value with Util.normalizedString to the same
            // number of significant digits. A unit with no text leaves just the number.
            Custom_Assert.ASSERT(significantDigits >= 0);
            UnitValue u = this.toNormalized(significantDigits);
            string val = Util.normalizedString(u.value, significantDigits);
            string unitString = u.unit.toString();
            if (String.IsNullOrEmpty(unitString))
            {
                return val;
            }
            else
            {
                return String.Format("{0} {1}", val, unitString);
            }
        }

        public UnitValue toNormalized(int significantDigits = 4)
        {
            Custom_Assert.ASSERT(significantDigits >= 0);
            // Rescales by shifting prefixes through Unit.refactor, which always acts on the first
            // positive-exponent element. While Util.firstDigitPos of the value is below -1,
            // refactor(-1) is applied and the value is multiplied by the returned factor. After
            // that, while the position exceeds significantDigits, refactor(1) is applied in the
            // same way.
            double local_value = this.value;            
            // First is only a placeholder here. Each step replaces the pair, and First is finally
            // overwritten with the accumulated value.
            Pair<double, Unit> refactored = new Pair<double, Unit>(0, unit);

            int firstDigitPos = Util.firstDigitPos(local_value);            
            
            if (firstDigitPos < -1) 
            {
                while(true)
                {
                    refactored = refactored.Second.refactor(-1);
                    
                    // A factor of exactly 1 means refactor found nothing to shift, so the loop
                    // ends without changing the value.
                    if (refactored.First == 1)
                    {
                        break;
                    }
                    else
                    {
                        local_value *= refactored.First;
                        firstDigitPos = Util.firstDigitPos(local_value);
                    }

                    if (firstDigitPos >= -1)
                    { 
                        break; 
                    }
                }
            }

            // Runs after the first loop as well, but a value brought up to position -1 or higher
            // only enters it if its position now exceeds significantDigits.
            while(firstDigitPos > significantDigits)
            {
                refactored = refactored.Second.refactor(1);
                if (refactored.First == 1)
                {
                    break;
                }
                else
                {
                    local_value *= refactored.First;
                    firstDigitPos = Util.firstDigitPos(local_value);
                }
            }                

            refactored.First = local_value;

            return new UnitValue(refactored.First, refactored.Second);            
        }        
    }

    public class UnitTester
    {
        public UnitTester()
        {
        }

        private void TEST_EQUAL(object a, object b)
        {
            // Compares a and b with != on object, which tests reference identity. Both values are
            // logged when they are different objects.
            if (a != b)
            {
                LogStream.Log(String.Format("{0} != {1} : {2} != {3}", a.ToString(), b.ToString(), a, b));
            }
        }

        // Perform a selvtest of the unit library.
        public void testUnitLibrary()
        {            
        }
    }
}
