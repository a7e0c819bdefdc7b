/*
 * Declares a named performance metric with a tag, a display name, a unit, a comment and an
 * invalid-value string, where the invalid value and the comment are each paired with an IsValid
 * flag.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{
	#region IMetricPerformanceType
	public interface IMetricPerformanceType : LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable
	{
		string Tag { get; set; }
		string DisplayName { get; set; }
		string InvalidValue { get; set; }
			bool IsValidInvalidValue { get; set; }
		string Unit { get; set; }
		string Comment { get; set; }
			bool IsValidComment { get; set; }
	}
	#endregion
}
