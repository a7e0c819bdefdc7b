/*
 * Declares the shared shape of log-item conditions: the item id, a TrueWhen value, a timeout in
 * seconds and its kind, and an Nth-occurrence number with a relative-phase flag, each of the last
 * two paired with an IsValid flag.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{
	#region ILogItemConditionType
	public interface ILogItemConditionType : LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable
	{
		string LogItemId { get; set; }
		Enumerations.TrueWhenEnum TrueWhen { get; set; }
		uint Timeout_Seconds { get; set; }
		Enumerations.TimeTestEnum TypeOfTimeout { get; set; }
		uint NthOccurrence { get; set; }
			bool IsValidNthOccurrence { get; set; }
		bool NthIsRelativePhase { get; set; }
			bool IsValidNthIsRelativePhase { get; set; }
	}
	#endregion
}
