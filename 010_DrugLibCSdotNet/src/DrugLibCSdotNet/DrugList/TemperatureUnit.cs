using System;
using Zalrevel.DrugFileLib.Enumerations;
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
            type = TemperatureTypeEnum.degC;
        }

        public TemperatureUnit(TemperatureUnit temp)
        {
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
            switch (asType)
            {
                case TemperatureTypeEnum.degC:
                    return getCelsius();
                case TemperatureTypeEnum.degK:
                    return getKelvin();
                case TemperatureTypeEnum.degF:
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
            switch (type)
            {
                case TemperatureTypeEnum.degK:
                    return Util._("r|°K");
                case TemperatureTypeEnum.degC:
                    return Util._("r|°C");
                case TemperatureTypeEnum.degF:
                    return Util._("r|°F");
                default:
                    Custom_Assert.ASSERT(false);
                    return "";
            }
        }

        // member functions
        protected double getCelsius()
        {
            switch (type)
            {
                case TemperatureTypeEnum.degC:
                    return value;
                case TemperatureTypeEnum.degK:
                    return value - 273.15;
                case TemperatureTypeEnum.degF:
                    return (value - 32.0) / 1.8;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        protected double getKelvin()
        {
            switch (type)
            {
                case TemperatureTypeEnum.degC:
                    return value + 273.15;
                case TemperatureTypeEnum.degK:
                    return value;
                case TemperatureTypeEnum.degF:
                    return (value + 459.67) / 1.8;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        protected double getFahrenheit()
        {
            switch (type)
            {
                case TemperatureTypeEnum.degC:
                    return 1.8 * value + 32.0;
                case TemperatureTypeEnum.degK:
                    return 1.8 * value - 459.67;
                case TemperatureTypeEnum.degF:
                    return value;
                default:
                    Custom_Assert.ASSERT(false);
                    return value;
            }
        }

        public bool Equals(TemperatureUnit rhs)
        {
            return type == rhs.type && value == rhs.value;
        }
    }
}
