using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Silverlight50;
using ScoreFileLib;
namespace Zalrevel.ScoreFileLib
{
	#region IDrugConditionType
	public interface IDrugConditionType : LiquidTechnologies.Runtime.Silverlight50.XmlObjectInterface,LiquidTechnologies.Runtime.Silverlight50.ICloneable,ILogItemConditionType
	{
		string RouteEnumId { get; set; }
			bool IsValidRouteEnumId { get; set; }
	}
	#endregion
}
