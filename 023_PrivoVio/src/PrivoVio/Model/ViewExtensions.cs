/*
 * Extension methods that connect log data to the screens and to hashing. GetNewAssociatedViewModel
 * chooses a screen view model from the name of the element selected in a view item. Each view
 * model receives the view item, the log item of the given log element and a close callback. The
 * three GetMD5Hash overloads serialize a log, a simulation or a CPR card data file to XML with the
 * given serialization context. Each then returns the MD5 hash string of that XML.
 */
using PrivoVio.Helpers;
using PrivoVio.ViewModels.Events;
using Caliburn.Micro;
using Zalrevel.CPRCardDataLib;
using Zalrevel.ScenarioFileLib;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using LiquidTechnologies.Runtime.Net40;
using System;
using PrivoVio.Utilities;


namespace PrivoVio.Model
{
    public static class ViewExtensions
    {
        public static IScreen GetNewAssociatedViewModel(this AnyViewItemType c, LogElementType logItem, Action closeAction)
        {
            // The match uses the exact, case-sensitive element name; any other name, including
            // null, falls to default and returns null, so callers must handle a missing view
            // model.
            switch (c.ChoiceSelectedElement)
            {
                case "BoolEvent":
                    return new BoolEventViewModel(c, logItem.LogItem, closeAction);

                case "IntEvent":
                    return new IntEventViewModel(c, logItem.LogItem, closeAction);

                case "DoubleEvent":
                    return new DoubleEventViewModel(c, logItem.LogItem, closeAction);

                case "DrugEvent":
                    return new DrugEventViewModel(c, logItem.LogItem, closeAction);

                case "EnumEvent":
                    return new EnumEventViewModel(c, logItem.LogItem, closeAction);

                case "StringEvent":
                    return new StringEventViewModel(c, logItem.LogItem, closeAction);

                case "event_":
                    return new NormalEventViewModel(c, logItem.LogItem, closeAction);

                case "CompositeViewItem":
                    return new CompositeEventViewModel(c, logItem.LogItem, closeAction);

                default:
                    return null;
            }
        }


        public static string GetMD5Hash(this Log logFile, XmlSerializationContext context)
        {
            // A null file returns string.Empty instead of a hash, and all three overloads pass the
            // same true flag and context to ToXml.
            return logFile != null ? MD5Core.GetHashString(logFile.ToXml(true, context: context)) : string.Empty;
        }

        public static string GetMD5Hash(this Simulation simulationActivityFile, XmlSerializationContext context)
        {
            return simulationActivityFile != null ? MD5Core.GetHashString(simulationActivityFile.ToXml(true, context: context)) : string.Empty;
        }

        public static string GetMD5Hash(this CPRCardData cprCardDataFile, XmlSerializationContext context)
        {
            return cprCardDataFile != null ? MD5Core.GetHashString(cprCardDataFile.ToXml(true, context: context)) : string.Empty;
        }
    }
}
