using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Silverlight50;
using ScoreFileLib;
namespace Zalrevel.ScoreFileLib
{
	#region IValueConditionType
	public interface IValueConditionType : LiquidTechnologies.Runtime.Silverlight50.XmlObjectInterface,LiquidTechnologies.Runtime.Silverlight50.ICloneable,ILogItemConditionType
	{
		string StringValue { get; set; }
		Enumerations.ConditionOperatorEnum TestOperator { get; set; }
	}
	#endregion
}
