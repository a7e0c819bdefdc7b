/*
 * Declares a log-item condition that adds a route enum id, with a paired IsValidRouteEnumId flag,
 * on top of ILogItemConditionType.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{
	#region IDrugConditionType
	public interface IDrugConditionType : LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable,ILogItemConditionType
	{
		string RouteEnumId { get; set; }
			bool IsValidRouteEnumId { get; set; }
	}
	#endregion
}
