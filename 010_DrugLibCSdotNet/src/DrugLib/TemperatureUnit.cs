/*
 * Stores a temperature as a value and a scale inside a TemperatureUnitType XML object, and the
 * private properties type and value read and write that object directly. getValue(asType) converts
 * on demand through getCelsius, getKelvin or getFahrenheit, and these conversions leave the stored
 * value unchanged. The constructor taking a TemperatureUnitType keeps that object, so later writes
 * change it, while the other constructors allocate a fresh one.
 */
using System;
using static Zalrevel.DrugFileLib.Enumerations;
using UtilLib;
using Zalrevel.DrugFileLib;

namespace DrugLib
{
    public class TemperatureUnit
    {
        // Member variables
        Zalrevel.DrugFileLib.TemperatureUnitType xmlTemperatureUnit;

        TemperatureTypeEnum type
        {
            get { return xmlTemperatureUnit.TempType; }
            set { xmlTemperatureUnit.TempType = value; }
        }
        double value
        {
            get { return xmlTemperatureUnit.Value; }
            set { xmlTemperatureUnit.Value = value; }
        }

        public TemperatureUnit(TemperatureUnitType temperatureUnit)
        {
            xmlTemperatureUnit = temperatureUnit;
        }

        public TemperatureUnit() 
        {
            xmlTemperatureUnit = new TemperatureUnitType();
            value = 0.0;
            type = TemperatureTypeEnum.Temp_C;
        }

        public TemperatureUnit(TemperatureUnit temp)
        {
            // Copies value and type into a new XML object, so the copy and temp share no state.
            xmlTemperatureUnit = new TemperatureUnitType();
            value = temp.value;
            type = temp.type;
        }

        public TemperatureUnit(double value_, TemperatureTypeEnum type_)
        {
            xmlTemperatureUnit = new TemperatureUnitType();
            value = value_;
            type = type_;
        }

        // Member functions
        public double getValue()
        {
            return value;
        }

        public double getValue(TemperatureTypeEnum asType)
        {
            // An unknown scale hits the assertion and returns 0.0. Example: 98.6 stored as Temp_F
            // gives 37 for Temp_C and 310.15 for Temp_K.
            switch (asType)
            {
                case TemperatureTypeEnum.Temp_C:
                    return getCelsius();
                case TemperatureTypeEnum.Temp_K:
                    return getKelvin();
                case TemperatureTypeEnum.Temp_F:
                    return getFahrenheit();
                default:
                    Custom_Assert.ASSERT(false);
                    return 0.0;
            }
        }

        void setValue(double newValue, TemperatureTypeEnum newType)
        {
            value = newValue;
            type = newType;
        }

        TemperatureTypeEnum getType()
        {
            return type;
        }

        String getUnitString()
        {
            return getUnitString(type);
        }

        // Static functions
        static String getUnitString(TemperatureTypeEnum type)
        {
            // An unknown scale hits the assertion and returns an empty string.
            switch (type)
            {
                case TemperatureTypeEnum.Temp_K:
                    return Util._("r|°K");
                case TemperatureTypeEnum.Temp_C:
                    return Util._("r|°C");
                case TemperatureTypeEnum.Temp_F:
                    return Util._("r|°F");
                default:
                    Custom_Assert.ASSERT(false);
                    return "";
            }
        }

        // member functions
        protected double getCelsius()
        {
            // Kelvin subtracts 273.15 and Fahrenheit uses (F - 32) / 1.8, e.g. 98.6 F gives 66.6 /
            // 1.8 = 37.
            switch (type)
            {
                case TemperatureTypeEnum.Temp_C:
                    return value;
                case TemperatureTypeEnum.Temp_K:
                    return value - 273.15;
                case TemperatureTypeEnum.Temp_F:
                    return (value - 32.0) / 1.8;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        protected double getKelvin()
        {
            // From Fahrenheit, adding 459.67 moves to absolute zero before scaling, e.g. (98.6 +
            // 459.67) / 1.8 = 558.27 / 1.8 = 310.15.
            switch (type)
            {
                case TemperatureTypeEnum.Temp_C:
                    return value + 273.15;
                case TemperatureTypeEnum.Temp_K:
                    return value;
                case TemperatureTypeEnum.Temp_F:
                    return (value + 459.67) / 1.8;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        protected double getFahrenheit()
        {
            // For example, 37 C gives 1.8 * 37 + 32 = 98.6, and 310.15 K gives 558.27 - 459.67 =
            // 98.6.
            switch (type)
            {
                case TemperatureTypeEnum.Temp_C:
                    return 1.8 * value + 32.0;
                case TemperatureTypeEnum.Temp_K:
                    return 1.8 * value - 459.67;
                case TemperatureTypeEnum.Temp_F:
                    return value;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        public bool Equals(TemperatureUnit rhs)
        {
            // Compares the raw stored scale and value, so 0 C and 273.15 K are not equal; the
            // doubles are compared exactly.
            return type == rhs.type && value == rhs.value;
        }
    }
}
