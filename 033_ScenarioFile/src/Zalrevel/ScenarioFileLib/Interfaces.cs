using System;
using LiquidTechnologies.Runtime.Net40;

using Zalrevel;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// This interface defines the members of the ConditionType element
    /// </summary>
    public interface IConditionType : XmlObjectInterface, System.ICloneable
    {
        Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum Transition { get; set; }

        bool IsValidTransition { get; set; }

        uint NextExecutionElementStorageId { get; set; }

        bool IsValidNextExecutionElementStorageId { get; set; }

        Zalrevel.ScenarioFileLib.TranslatableStringType Description { get; set; }

        Zalrevel.ScenarioFileLib.ResponseGroupType Response { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the DrugConditionType element
    /// </summary>
    public interface IDrugConditionType : XmlObjectInterface, System.ICloneable, ISimpleConditionType, IConditionType
    {
        string RouteEnumId { get; set; }

        bool IsValidRouteEnumId { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the EventType element
    /// </summary>
    public interface IEventType : XmlObjectInterface, System.ICloneable, IViewItemType
    {
        Zalrevel.ScenarioFileLib.TranslatableStringType LogMessage { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the ExecutionElementsType element
    /// </summary>
    public interface IExecutionElementsType : XmlObjectInterface, System.ICloneable
    {
        Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.ExecutionElementType> ExecutionElementCol { get; }

    }

    /// <summary>
    /// This interface defines the members of the ResponseType element
    /// </summary>
    public interface IResponseType : XmlObjectInterface, System.ICloneable
    {
        uint Delay_Seconds { get; set; }

        bool IsValidDelay_Seconds { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the SimpleConditionType element
    /// </summary>
    public interface ISimpleConditionType : XmlObjectInterface, System.ICloneable, IConditionType
    {
        string IdToTest { get; set; }

        Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum TrueWhen { get; set; }

        uint MustBeTrueFor_Seconds { get; set; }

        bool IsValidMustBeTrueFor_Seconds { get; set; }

        uint Timeout_Seconds { get; set; }

        bool IsValidTimeout_Seconds { get; set; }

        Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum TypeOfTimeout { get; set; }

        bool IsValidTypeOfTimeout { get; set; }

        string TimerId { get; set; }

        bool IsValidTimerId { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the ValueEventType element
    /// </summary>
    public interface IValueEventType : XmlObjectInterface, System.ICloneable, IEventType, IViewItemType
    {
        string FilterTag { get; set; }

        bool IsValidFilterTag { get; set; }

        bool AllowReportWithoutValue { get; set; }

        bool IsValidAllowReportWithoutValue { get; set; }

        bool ShowAsSimple { get; set; }

        bool IsValidShowAsSimple { get; set; }

        string Unit { get; set; }

        bool IsValidUnit { get; set; }

        Zalrevel.ScenarioFileLib.UnsetEventType UnsetEvent { get; set; }

    }

    /// <summary>
    /// This interface defines the members of the ViewItemType element
    /// </summary>
    public interface IViewItemType : XmlObjectInterface, System.ICloneable
    {
        string Id { get; set; }

        string Alias { get; set; }

        bool IsValidAlias { get; set; }

        string Lang { get; set; }

        bool IsValidLang { get; set; }

        string Description { get; set; }

        bool IsValidDescription { get; set; }

        uint Key { get; set; }

        bool IsValidKey { get; set; }

        string MediaFileName { get; set; }

        bool IsValidMediaFileName { get; set; }

        uint MediaHeight { get; set; }

        bool IsValidMediaHeight { get; set; }

        uint MediaWidth { get; set; }

        bool IsValidMediaWidth { get; set; }

        Zalrevel.ScenarioFileLib.KeywordsType Keywords { get; set; }

        Zalrevel.ScenarioFileLib.RolesType Roles { get; set; }

        Zalrevel.ScenarioFileLib.InstructorPropertiesType InstructorProperties { get; set; }

    }
}
