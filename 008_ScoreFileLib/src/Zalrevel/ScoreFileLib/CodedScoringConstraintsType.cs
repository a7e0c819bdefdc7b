namespace Zalrevel.ScoreFileLib {
    using LiquidTechnologies.Runtime.Net40;
    using System;
    
    /// <summary>
    /// Class representing the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. Metrics for measuring the time difference between two users generated events
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Group, XmlObjectBase.XmlElementType.Sequence, "EventsTimeDiffMetricPerformanceType", "", true, true, Conversions.ConversionType.None, null, false)]
    public class EventsTimeDiffMetricPerformanceType : XmlCommonBase, IMetricPerformanceType, XmlObjectInterface, ICloneable {
        
        protected string m_Tag;
        
        protected string m_DisplayName;
        
        protected bool m_IsValidInvalidValue = false;

        protected string m_InvalidValue;
        
        protected string m_Unit;

        protected bool m_IsValidComment = false;

        protected string m_Comment;
        
        protected string m_EventId1;
        
        protected bool m_IsValidEventValue1 = false;

        protected string m_EventValue1;

        protected bool m_IsValidNthOccurrence1 = false;

        protected uint m_NthOccurrence1;
        
        protected string m_EventId2;
        
        protected bool m_IsValidEventValue2 = false;

        protected string m_EventValue2;

        protected bool m_IsValidNthOccurrence2 = false;

        protected uint m_NthOccurrence2;
        
        public EventsTimeDiffMetricPerformanceType() : 
                base() {
            this._elementName = "EventsTimeDiffMetricPerformanceType";
            this.Init();
        }
        
        public EventsTimeDiffMetricPerformanceType(string elementName) : 
                base() {
            this._elementName = elementName;
            this.Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_Tag = "";
            this.m_DisplayName = "";
            this.m_InvalidValue = "";
            this.m_IsValidInvalidValue = false;
            this.m_Unit = "";
            this.m_Comment = "";
            this.m_IsValidComment = false;
            this.m_EventId1 = "";
            this.m_EventValue1 = "";
            this.m_IsValidEventValue1 = false;
            this.m_NthOccurrence1 = 0;
            this.m_IsValidNthOccurrence1 = false;
            this.m_EventId2 = "";
            this.m_EventValue2 = "";
            this.m_IsValidEventValue2 = false;
            this.m_NthOccurrence2 = 0;
            this.m_IsValidNthOccurrence2 = false;
        }
        
        public override object Clone() {
            EventsTimeDiffMetricPerformanceType tempRet = new EventsTimeDiffMetricPerformanceType(this._elementName);
            tempRet.m_Tag = this.m_Tag;
            tempRet.m_DisplayName = this.m_DisplayName;
            tempRet.m_InvalidValue = this.m_InvalidValue;
            tempRet.m_IsValidInvalidValue = this.m_IsValidInvalidValue;
            tempRet.m_Unit = this.m_Unit;
            tempRet.m_Comment = this.m_Comment;
            tempRet.m_IsValidComment = this.m_IsValidComment;
            tempRet.m_EventId1 = this.m_EventId1;
            tempRet.m_EventValue1 = this.m_EventValue1;
            tempRet.m_IsValidEventValue1 = this.m_IsValidEventValue1;
            tempRet.m_NthOccurrence1 = this.m_NthOccurrence1;
            tempRet.m_IsValidNthOccurrence1 = this.m_IsValidNthOccurrence1;
            tempRet.m_EventId2 = this.m_EventId2;
            tempRet.m_EventValue2 = this.m_EventValue2;
            tempRet.m_IsValidEventValue2 = this.m_IsValidEventValue2;
            tempRet.m_NthOccurrence2 = this.m_NthOccurrence2;
            tempRet.m_IsValidNthOccurrence2 = this.m_IsValidNthOccurrence2;
            return tempRet;
        }
        
        protected override string TargetNamespace {
            get {
                return "";
            }
        }

        /// <summary>
        /// Property referencing the Tag attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. A tag that will be looked up and also included in the FeedbackConfig. IF tag is not found in feedback config - this metric will not be included in feedback! Will also be included in the Additional Performance data for the session in the FeedbackConfig.
        /// </summary>
        [AttributeInfoPrimitive("Tag", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Tag {
            get {
                return this.m_Tag;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_Tag = value;
            }
        }
        
        /// <summary>
        /// Property referencing the DisplayName attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. The name of the performance, also included in the additional performance data for the session in the FeedbackConfig
        /// </summary>
        [AttributeInfoPrimitive("DisplayName", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string DisplayName {
            get {
                return this.m_DisplayName;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(1, value);
                this.m_DisplayName = value;
            }
        }
        
        /// <summary>
        /// Property referencing the InvalidValue attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. The value of the performance considered as invalid. If set and sent to Score - the score points for this performance will be read from PointsOfInvalidValue in the ScoreRule.
        /// </summary>
        [AttributeInfoPrimitive("InvalidValue", "", "IsValidInvalidValue", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string InvalidValue {
            get {
                if ((this.m_IsValidInvalidValue == false)) {
                    throw new LtInvalidStateException("The Property InvalidValue is not valid. Set InvalidValueValid = true");
                }
                return this.m_InvalidValue;
            }
            set {
                this.CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidInvalidValue = true;
                this.m_InvalidValue = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the InvalidValue attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. The value of the performance considered as invalid. If set and sent to Score - the score points for this performance will be read from PointsOfInvalidValue in the ScoreRule.
        /// </summary>
        public bool IsValidInvalidValue {
            get {
                return this.m_IsValidInvalidValue;
            }
            set {
                if ((value != this.m_IsValidInvalidValue)) {
                    this.InvalidValue = "";
                    this.m_IsValidInvalidValue = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the Unit attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. The unit of the resulting value, e.g. Seconds, or other
        /// </summary>
        [AttributeInfoPrimitive("Unit", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit {
            get {
                return this.m_Unit;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(3, value);
                this.m_Unit = value;
            }
        }
        
        /// <summary>
        /// Property referencing the Comment attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. A comment that can be added to the result when sent to Score - e.g. to include a description of why this metric is invalid, or a statement if it is or not included in final score.
        /// </summary>
        [AttributeInfoPrimitive("Comment", "", "IsValidComment", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Comment {
            get {
                if ((this.m_IsValidComment == false)) {
                    throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
                }
                return this.m_Comment;
            }
            set {
                this.CheckAttributeRestriction(4, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidComment = true;
                this.m_Comment = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the Comment attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. A comment that can be added to the result when sent to Score - e.g. to include a description of why this metric is invalid, or a statement if it is or not included in final score.
        /// </summary>
        public bool IsValidComment {
            get {
                return this.m_IsValidComment;
            }
            set {
                if ((value != this.m_IsValidComment)) {
                    this.Comment = "";
                    this.m_IsValidComment = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the EventId1 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. The EventId for the First event generated by a user
        /// </summary>
        [AttributeInfoPrimitive("EventId1", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventId1 {
            get {
                return this.m_EventId1;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(5, value);
                this.m_EventId1 = value;
            }
        }
        
        /// <summary>
        /// Property referencing the EventValue1 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. Optional EventValue for the first event, If no value specific also the first event generated with the specified by EventId is used.
        /// </summary>
        [AttributeInfoPrimitive("EventValue1", "", "IsValidEventValue1", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventValue1 {
            get {
                if ((this.m_IsValidEventValue1 == false)) {
                    throw new LtInvalidStateException("The Property EventValue1 is not valid. Set EventValue1Valid = true");
                }
                return this.m_EventValue1;
            }
            set {
                this.CheckAttributeRestriction(6, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidEventValue1 = true;
                this.m_EventValue1 = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the EventValue1 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. Optional EventValue for the first event, If no value specific also the first event generated with the specified by EventId is used.
        /// </summary>
        public bool IsValidEventValue1 {
            get {
                return this.m_IsValidEventValue1;
            }
            set {
                if ((value != this.m_IsValidEventValue1)) {
                    this.EventValue1 = "";
                    this.m_IsValidEventValue1 = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the NthOccurrence1 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. Optional value telling the nth generation of this event (with EventValue1) to use. If not specified - the first event generated will be used.
        /// </summary>
        [AttributeInfoPrimitive("NthOccurrence1", "", "IsValidNthOccurrence1", Conversions.ConversionType.UnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NthOccurrence1 {
            get {
                if ((this.m_IsValidNthOccurrence1 == false)) {
                    throw new LtInvalidStateException("The Property NthOccurrence1 is not valid. Set NthOccurrence1Valid = true");
                }
                return this.m_NthOccurrence1;
            }
            set {
                this.CheckAttributeRestriction(7, value);
                this.m_IsValidNthOccurrence1 = true;
                this.m_NthOccurrence1 = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the NthOccurrence1 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. Optional value telling the nth generation of this event (with EventValue1) to use. If not specified - the first event generated will be used.
        /// </summary>
        public bool IsValidNthOccurrence1 {
            get {
                return this.m_IsValidNthOccurrence1;
            }
            set {
                if ((value != this.m_IsValidNthOccurrence1)) {
                    this.NthOccurrence1 = 0;
                    this.m_IsValidNthOccurrence1 = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the EventId2 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. The EventId for the second event generated by a user
        /// </summary>
        [AttributeInfoPrimitive("EventId2", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventId2 {
            get {
                return this.m_EventId2;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(8, value);
                this.m_EventId2 = value;
            }
        }
        
        /// <summary>
        /// Property referencing the EventValue2 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. Optional EventValue for the second event, If no value specific also the first event generated with the specified by EventId is used.
        /// </summary>
        [AttributeInfoPrimitive("EventValue2", "", "IsValidEventValue2", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventValue2 {
            get {
                if ((this.m_IsValidEventValue2 == false)) {
                    throw new LtInvalidStateException("The Property EventValue2 is not valid. Set EventValue2Valid = true");
                }
                return this.m_EventValue2;
            }
            set {
                this.CheckAttributeRestriction(9, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidEventValue2 = true;
                this.m_EventValue2 = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the EventValue2 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. Optional EventValue for the second event, If no value specific also the first event generated with the specified by EventId is used.
        /// </summary>
        public bool IsValidEventValue2 {
            get {
                return this.m_IsValidEventValue2;
            }
            set {
                if ((value != this.m_IsValidEventValue2)) {
                    this.EventValue2 = "";
                    this.m_IsValidEventValue2 = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the NthOccurrence2 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document. Optional value telling the nth generation of this event (with EventValue2) to use. If not specified - the first event generated will be used.
        /// </summary>
        [AttributeInfoPrimitive("NthOccurrence2", "", "IsValidNthOccurrence2", Conversions.ConversionType.UnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NthOccurrence2 {
            get {
                if ((this.m_IsValidNthOccurrence2 == false)) {
                    throw new LtInvalidStateException("The Property NthOccurrence2 is not valid. Set NthOccurrence2Valid = true");
                }
                return this.m_NthOccurrence2;
            }
            set {
                this.CheckAttributeRestriction(10, value);
                this.m_IsValidNthOccurrence2 = true;
                this.m_NthOccurrence2 = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the NthOccurrence2 attribute of the EventsTimeDiffMetricPerformanceType element within the Scenario.xsd document is valid. Optional value telling the nth generation of this event (with EventValue2) to use. If not specified - the first event generated will be used.
        /// </summary>
        public bool IsValidNthOccurrence2 {
            get {
                return this.m_IsValidNthOccurrence2;
            }
            set {
                if ((value != this.m_IsValidNthOccurrence2)) {
                    this.NthOccurrence2 = 0;
                    this.m_IsValidNthOccurrence2 = value;
                }
            }
        }
        
        public override string Namespace {
            get {
                return "";
            }
        }
        
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
