/*
 * Lists the values of an enum type through reflection. Values come back either typed through a
 * generic parameter or boxed as objects for a Type known only at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PrivoVio.Helpers
{
    public class EnumHelper
    {
        /// <summary>
        /// Enum members are the literal fields of the type, so filtering on IsLiteral skips the
        /// instance field that holds the underlying value. Members sharing a value appear once per
        /// name, and a non-enum type throws ArgumentException.
        /// </summary>
        public static T[] GetValues<T>()
        {
            Type type = typeof(T);

            if (!type.IsEnum)
            {
                throw new ArgumentException(
                    String.Format("Type '{0}' is not an enum", type.Name));
            }

            List<T> result = new List<T>();

            foreach (var field in type.GetFields().Where(field => field.IsLiteral))
            {
                object value = field.GetValue(type);

                result.Add((T)value);
            }

            return result.ToArray();
        }

        public static object[] GetValues(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException(
                    String.Format("Type '{0}' is not an enum", enumType.Name));
            }

            List<object> result = new List<object>();

            foreach (var field in enumType.GetFields().Where(field => field.IsLiteral))
            {
                object value = field.GetValue(enumType);

                result.Add(value);
            }

            return result.ToArray();
        }
    }
}
