/*
 * Extension methods for view items and log data. The first maps a view item's selected choice name
 * to a new event view model, built from that item, the log entry's inner LogItem and a close
 * action. The other three compute an MD5 hash string over the XML form of a log, a simulation or a
 * CPR card data object. All three serialize with the same arguments, so equal content gives an
 * equal hash.
 */
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using BelreNix.Utilities;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.CPRCardDataLib;

namespace BelreNix.Model {
	public static class ViewExtensions
	{
		public static IScreen GetNewAssociatedViewModel(this AnyViewItemType c, LogElementType logItem, System.Action closeAction)
		{
			// Matches by exact, case-sensitive string. Any name not listed, including null, falls
			// through to the final null return instead of throwing.
			switch (c.ChoiceSelectedElement)
			{
				case "BoolEvent":
					{

						return new BelreNix.ViewModels.Events.BoolEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "IntEvent":
					{
						return new BelreNix.ViewModels.Events.IntEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "DoubleEvent":
					{

						return new BelreNix.ViewModels.Events.DoubleEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "DrugEvent":
					{
						return new BelreNix.ViewModels.Events.DrugEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "EnumEvent":
					{
						
						return new BelreNix.ViewModels.Events.EnumEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "StringEvent":
					{
						
						return new BelreNix.ViewModels.Events.StringEventViewModel(c, logItem.LogItem, closeAction);
					}
				// This case label is the literal "event_" with a trailing underscore. A selected
				// name spelled without the underscore would fall through to null.
				case "event_":
					{
						return new BelreNix.ViewModels.Events.NormalEventViewModel(c, logItem.LogItem, closeAction);
					}
				case "CompositeViewItem":
					{
						return new BelreNix.ViewModels.Events.CompositeEventViewModel(c, logItem.LogItem, closeAction);
					}
			}
			// Reached for any unmatched choice name, so callers get null rather than a view model.
			return null;
		}

		public static string GetMD5Hash(this Zalrevel.UnifiedLogLib.Log logFile, XmlSerializationContext context)
		{
			if (logFile != null)
			{
				// Serializes without indentation and with LF line endings, so the hash does not
				// vary with whitespace or platform line breaks. A null log returns an empty string
				// instead of a hash.
				return MD5Core.GetHashString(logFile.ToXml(true, System.Xml.Formatting.None, EOLType.LF, context));
			}

			return string.Empty;
		}
		public static string GetMD5Hash(this Zalrevel.SimulationLib.Simulation simulationActivityFile,
		XmlSerializationContext context)
		{
			if (simulationActivityFile != null)
			{
				// Uses the same serialization arguments as the log overload, so the two hash the
				// same way.
				return MD5Core.GetHashString(simulationActivityFile.ToXml(true, System.Xml.Formatting.None, EOLType.LF, context));
			}

			return string.Empty;
		}
		public static string GetMD5Hash(this Zalrevel.CPRCardDataLib.CPRCardData cprCardDataFile,
		XmlSerializationContext context)
		{
			if (cprCardDataFile != null)
			{
				return MD5Core.GetHashString(cprCardDataFile.ToXml(true, System.Xml.Formatting.None, EOLType.LF, context));
			}

			return string.Empty;
		}
	}
}
