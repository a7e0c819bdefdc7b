/*
 * Builds the concrete scenario object named by an XML element's type, for eight interface
 * families. A static constructor fills one two-level table per family, keyed first by namespace
 * URI and then by type name. Each CreateObject method reads the element's type name and returns
 * the family's base class when that name is empty; otherwise it looks the name up. Several methods
 * first call the factory of a narrower family and use their own table only when that call yields
 * null. Lookups therefore cascade from drug conditions up to conditions, and from value events
 * through events up to view items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
    public static class ClassFactory 
    {
        /// <summary>
        /// In each map the outer key is a namespace URI and the inner key a type name. The
        /// constructor registers exactly one URI per map, so a name qualified by any other URI has
        /// no entry in that table.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Type>> _IConditionTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IDrugConditionTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IEventTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IExecutionElementsTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IResponseTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _ISimpleConditionTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IValueEventTypeMap;
        private static Dictionary<string, Dictionary<string, Type>> _IViewItemTypeMap;

        /// <summary>
        /// Runs once, before the first factory call, and is the only place the maps are filled.
        /// Some names appear in two tables (SimpleConditionType, DrugConditionType, EventType,
        /// ValueEventType). Each family's table can return its own base types, while the narrower
        /// factory it calls first gets the earlier try at the same name.
        /// </summary>
        static ClassFactory()
        {
            Dictionary<string, Type> namespaceMap = null;

            _IConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            // namespaceMap gets a fresh dictionary before each family, so no two outer maps share
            // an inner table.
            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("ConditionType", typeof(ConditionType));
            namespaceMap.Add("SimpleConditionType", typeof(SimpleConditionType));
            namespaceMap.Add("OrConditionType", typeof(OrConditionType));
            namespaceMap.Add("TimeoutConditionType", typeof(TimeoutConditionType));
            namespaceMap.Add("AndConditionType", typeof(AndConditionType));
            // Dictionary.Add throws on a duplicate key, so registering the same name twice in one
            // inner map would fail during type initialization.
            _IConditionTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IDrugConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("DrugConditionType", typeof(DrugConditionType));
            namespaceMap.Add("DrugInfusionConditionType", typeof(DrugInfusionConditionType));
            namespaceMap.Add("DrugAmountConditionType", typeof(DrugAmountConditionType));
            _IDrugConditionTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IEventTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("EventType", typeof(EventType));
            namespaceMap.Add("ValueEventType", typeof(ValueEventType));
            namespaceMap.Add("UnsetEventType", typeof(UnsetEventType));
            namespaceMap.Add("DrugEventType", typeof(DrugEventType));
            _IEventTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IExecutionElementsTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("ExecutionElementsType", typeof(ExecutionElementsType));
            namespaceMap.Add("HandlerExecutionElementsType", typeof(HandlerExecutionElementsType));
            _IExecutionElementsTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IResponseTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("ResponseType", typeof(ResponseType));
            namespaceMap.Add("HandlerType", typeof(HandlerType));
            namespaceMap.Add("EventResponseType", typeof(EventResponseType));
            namespaceMap.Add("SingleValueResponseType", typeof(SingleValueResponseType));
            namespaceMap.Add("TimerVariableResponseType", typeof(TimerVariableResponseType));
            namespaceMap.Add("CommentResponseType", typeof(CommentResponseType));
            namespaceMap.Add("ScenarioControlResponseType", typeof(ScenarioControlResponseType));
            namespaceMap.Add("VocalSoundResponseType", typeof(VocalSoundResponseType));
            namespaceMap.Add("MediaResponseType", typeof(MediaResponseType));
            namespaceMap.Add("TrendType", typeof(TrendType));
            namespaceMap.Add("InputDialogResponseType", typeof(InputDialogResponseType));
            namespaceMap.Add("InstructorFeedbackResponseType", typeof(InstructorFeedbackResponseType));
            _IResponseTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _ISimpleConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("SimpleConditionType", typeof(SimpleConditionType));
            namespaceMap.Add("ExpressionConditionType", typeof(ExpressionConditionType));
            namespaceMap.Add("DrugConditionType", typeof(DrugConditionType));
            namespaceMap.Add("SingleValueConditionType", typeof(SingleValueConditionType));
            namespaceMap.Add("ValueSetConditionType", typeof(ValueSetConditionType));
            namespaceMap.Add("CompositeEventConditionType", typeof(CompositeEventConditionType));
            namespaceMap.Add("EventCountConditionType", typeof(EventCountConditionType));
            _ISimpleConditionTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IValueEventTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("ValueEventType", typeof(ValueEventType));
            namespaceMap.Add("BoolEventType", typeof(BoolEventType));
            namespaceMap.Add("EnumEventType", typeof(EnumEventType));
            namespaceMap.Add("DoubleEventType", typeof(DoubleEventType));
            namespaceMap.Add("StringEventType", typeof(StringEventType));
            namespaceMap.Add("IntEventType", typeof(IntEventType));
            _IValueEventTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);

            _IViewItemTypeMap = new Dictionary<string, Dictionary<string, Type>>();

            namespaceMap = new Dictionary<string, Type>();
            namespaceMap.Add("ViewItemType", typeof(ViewItemType));
            namespaceMap.Add("CompositeViewItemType", typeof(CompositeViewItemType));
            namespaceMap.Add("EventType", typeof(EventType));
            _IViewItemTypeMap.Add("http://www.zalrevel.com/Scenario", namespaceMap);
        }


        /// <summary>
        /// Resolution order for a non-empty name: the simple-condition factory, which itself tries
        /// the drug-condition table first, and then the condition table. For example,
        /// "DrugAmountConditionType" is found two levels down and returned unchanged.
        /// "OrConditionType" reaches the condition table only if both nested lookups yield null.
        /// </summary>
        public static IConditionType IConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IConditionType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            // An empty type name goes straight to the base class, skipping every table and never
            // touching the context.
            if (dynamicType == "")
            {
                return new ConditionType();
            }

            // result is still null here, so the narrower factory always runs first. This
            // assignment compiles only because ISimpleConditionType derives from IConditionType.
            if (result == null)
            {
                result = ISimpleConditionTypeCreateObject(xmlParent, context);
            }

            if (result == null)
            {
                // The as cast yields null instead of throwing when the created object does not
                // implement IConditionType.
                result = ClassFactoryHelper.CreateObject(_IConditionTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IConditionType;
            }
            return result;
        }


        /// <summary>
        /// End of the condition cascade: it consults only the drug-condition table. Its null result
        /// is what lets ISimpleConditionTypeCreateObject fall through to its own table.
        /// </summary>
        public static IDrugConditionType IDrugConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IDrugConditionType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new DrugConditionType();
            }

            if (result == null)
            {
                result = ClassFactoryHelper.CreateObject(_IDrugConditionTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IDrugConditionType;
            }
            return result;
        }


        /// <summary>
        /// Tries the value-event factory first, so ValueEventType and names such as IntEventType
        /// are resolved there. The event table, with EventType, UnsetEventType and DrugEventType,
        /// is consulted only after that call yields null.
        /// </summary>
        public static IEventType IEventTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IEventType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new EventType();
            }

            if (result == null)
            {
                result = IValueEventTypeCreateObject(xmlParent, context);
            }

            if (result == null)
            {
                // Because ValueEventType is resolved one level down, its entry in this table is
                // used only if the value-event factory returned null for it.
                result = ClassFactoryHelper.CreateObject(_IEventTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IEventType;
            }
            return result;
        }


        /// <summary>
        /// A single-table lookup with no delegation; an empty name produces ExecutionElementsType.
        /// </summary>
        public static IExecutionElementsType IExecutionElementsTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IExecutionElementsType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new ExecutionElementsType();
            }

            if (result == null)
            {
                result = ClassFactoryHelper.CreateObject(_IExecutionElementsTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IExecutionElementsType;
            }
            return result;
        }


        /// <summary>
        /// Also a single-table lookup, over the largest table. HandlerType, TrendType and the
        /// various response kinds all come from the same inner map.
        /// </summary>
        public static IResponseType IResponseTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IResponseType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new ResponseType();
            }

            if (result == null)
            {
                result = ClassFactoryHelper.CreateObject(_IResponseTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IResponseType;
            }
            return result;
        }


        /// <summary>
        /// Called directly and from IConditionTypeCreateObject. It tries the drug-condition factory
        /// first, which is why DrugConditionType is resolved there before this table's own entry.
        /// </summary>
        public static ISimpleConditionType ISimpleConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            ISimpleConditionType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new SimpleConditionType();
            }

            if (result == null)
            {
                // Implicit assignment of an IDrugConditionType to ISimpleConditionType compiles
                // only because the former interface derives from the latter.
                result = IDrugConditionTypeCreateObject(xmlParent, context);
            }

            if (result == null)
            {
                result = ClassFactoryHelper.CreateObject(_ISimpleConditionTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as ISimpleConditionType;
            }
            return result;
        }


        /// <summary>
        /// End of the event cascade, consulting only the value-event table. It serves both
        /// IEventTypeCreateObject and, through it, IViewItemTypeCreateObject.
        /// </summary>
        public static IValueEventType IValueEventTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IValueEventType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new ValueEventType();
            }

            if (result == null)
            {
                result = ClassFactoryHelper.CreateObject(_IValueEventTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IValueEventType;
            }
            return result;
        }


        /// <summary>
        /// Longest chain: view item, then event, then value event, and each level calls
        /// GetElementType again on the same element. With "BoolEventType" the value-event table
        /// answers two calls down. "CompositeViewItemType" reaches this method's own table only
        /// after both event lookups yield null.
        /// </summary>
        public static IViewItemType IViewItemTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
        {
            IViewItemType result = null;
            string dynamicType = ClassFactoryHelper.GetElementType(xmlParent);

            if (dynamicType == "")
            {
                return new ViewItemType();
            }

            if (result == null)
            {
                // Any event object counts as a view item here, since IEventType must derive from
                // IViewItemType for this assignment to compile.
                result = IEventTypeCreateObject(xmlParent, context);
            }

            if (result == null)
            {
                // The EventType entry in this table is reached only if the event factory returned
                // null for that name.
                result = ClassFactoryHelper.CreateObject(_IViewItemTypeMap, dynamicType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IViewItemType;
            }
            return result;
        }
    }
}
