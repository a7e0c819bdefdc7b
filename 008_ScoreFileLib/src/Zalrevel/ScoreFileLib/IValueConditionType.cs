/*
 * Declares a log-item condition that tests a string value with a condition operator, on top of
 * ILogItemConditionType's fields.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{
	#region IValueConditionType
	public interface IValueConditionType : LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable,ILogItemConditionType
	{
		string StringValue { get; set; }
		Enumerations.ConditionOperatorEnum TestOperator { get; set; }
	}
	#endregion
}
