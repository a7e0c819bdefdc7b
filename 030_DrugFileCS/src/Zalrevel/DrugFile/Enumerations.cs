/*
 * Lists an enum type's values as boxed objects using reflection, and rejects any type that is not
 * an enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFile
{
	public class Enumerations
	{
		public static class EnumHelper
		{
		    public static object[] GetValues(Type enumType)
		    {      
		     if (!enumType.IsEnum)
		         throw new ArgumentException("Type '" + enumType.Name + "' is not an enum.");

		     var list = new List<object>();
		     foreach (var field in enumType.GetFields())
		     {
		         // Keeps only the constant members, skipping the enum's instance backing field.
		         if (field.IsLiteral)
		         {
		             var value = field.GetValue(enumType);
		             list.Add(value);
		         }
		     }
		     return list.ToArray();
		    }
		}

		public Enumerations() {}
	}
}
