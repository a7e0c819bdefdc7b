/*
 * Holds object models for parts of a scenario XML document: a list of monitored parameters, each
 * with display and limit settings and optional alarms, a list of names, and an OR condition
 * joining two condition terms. Each class derives from a shared XML base class. Both constructors
 * of each class call Init to set defaults. Schema members are exposed as properties whose setters
 * call the base's restriction checks and raise change notifications. Most optional members pair a
 * value field with an IsValid flag: reading the value while the flag is false throws, and clearing
 * the flag marks the member for omission from XML output. Clone builds a new instance through the
 * element-name constructor and copies fields directly, cloning each nested object so the copy
 * shares no child object with the original.
 */
namespace Zalrevel.ScenarioFileLib {
    
    
    /// <summary>
    /// There are no comments for Zalrevel.ScenarioFileLib.MonitorParameters in the schema.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.General, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, "MonitorParameters", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.PrimNone, null, false)]
    public class MonitorParameters : Zalrevel.ScenarioFile.XmlCommonBase {
        /// <summary>
        /// Tracks whether Version holds a value. Init sets it true, so a new instance reads Version
        /// as 1 and the getter does not throw.
        /// </summary>
        protected bool m_IsValidVersion;
        
        /// <summary>
        /// Backing value for the Version attribute, returned by Version only while m_IsValidVersion
        /// is true.
        /// </summary>
        protected uint m_Version;
        
        /// <summary>
        /// Child MonitorParameter entries. The collection is created in Init and exposed without a
        /// setter, so callers add and remove items on this one instance rather than replacing it.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlObjectCollection<MonitorParameterType> m_MonitorParameterCol;
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.MonitorParameters"/>.
        /// </summary>
        public MonitorParameters() {
            // Sets the default element name before Init fills in the field defaults. The other
            // constructor lets a parent or Clone give the same content a different element name.
            this._elementName = "MonitorParameters";
            this.Init();
        }
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.MonitorParameters"/>.
        /// </summary>
        /// <param name="elementName">Name of the element</param>
        public MonitorParameters(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Initialise type.
        /// </summary>
        protected override void Init() {
            // Writes a static field shared by the whole library, and does so on every construction
            // of any of these types.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Parses the schema default "1" with all whitespace removed, so m_Version starts at 1.
            this.m_Version = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("1", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL);
            this.m_IsValidVersion = true;
            // Starts with an empty collection whose items use the element name MonitorParameter
            // with an empty namespace. The remaining arguments are handed to the collection as
            // given.
            this.m_MonitorParameterCol = new Zalrevel.ScenarioFile.XmlObjectCollection<MonitorParameterType>("MonitorParameter", "", 0, -1, false);
        }

        /// <summary>
        /// Builds a deep copy under the same element name. Scalar fields are copied, and each
        /// collection item is cloned, so edits to the copy's parameters do not reach the original.
        /// Fields are assigned directly, so no restriction checks run and no change notifications
        /// are raised.
        /// </summary>
        public override object Clone()
        {
            var result =  new MonitorParameters(this._elementName);
            
            result.m_Version = this.m_Version;
            
            result.m_IsValidVersion = this.m_IsValidVersion;
            
            // Walks the source in collection order, so the copy keeps the parameters in the same
            // sequence. An empty source yields an empty copy.
            foreach (MonitorParameterType monitorparametertype in this.m_MonitorParameterCol)
            {
                // The item's Clone returns object, hence the cast back to MonitorParameterType.
                result.m_MonitorParameterCol.Add((MonitorParameterType)monitorparametertype.Clone());
            }

            return result;
        }

        /// <summary>
        /// Returns the same literal as Namespace below, so the two must be changed together.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Attribute Version in the schema.
        /// </summary>
        /// <returns>System.UInt32.</returns>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Version", "", "IsValidVersion", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_ui4, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Version {
            // Throws instead of returning a stale number once the attribute is marked absent. For
            // example, after IsValidVersion = false the stored 1 cannot be read until Version is
            // assigned again.
            get {
                if ((this.m_IsValidVersion == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
                }
                return this.m_Version;
            }
            set {
                // Restriction index 0 is checked before any field changes, so if the check throws,
                // the previous number and flag are kept.
                this.CheckAttributeRestriction(0, value);
                // Any assignment marks the attribute present again, even if it had been cleared
                // through IsValidVersion.
                this.m_IsValidVersion = true;
                this.m_Version = value;
                this.NotifyPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the attribute Version in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidVersion = false to omit the attribute from XML output.
        /// </remarks>
        public bool IsValidVersion {
            get {
                return this.m_IsValidVersion;
            }
            set {
                // Acts only when the flag actually changes. It first resets Version to the default
                // 1 through the property setter, which checks, marks present and notifies, and
                // then stores the requested flag. Example: with Version 7, setting false leaves
                // m_Version at 1 and the flag false. Setting true afterwards gives Version 1, not
                // 7. Setting the same flag again keeps the current number.
                if ((value != this.m_IsValidVersion)) {
                    this.Version = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("1", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL);
                    this.m_IsValidVersion = value;
                }
            }
        }

        /// <summary>
        /// Element MonitorParameter in the schema.
        /// </summary>
        /// <returns>Zalrevel.ScenarioFile.XmlObjectCollection of Zalrevel.ScenarioFileLib.MonitorParameterType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute("MonitorParameter", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<MonitorParameterType> MonitorParameterCol {
            // Returns the live collection from Init. Changes to it are changes to this object.
            get {
                return this.m_MonitorParameterCol;
            }
        }
        
        /// <summary>
        /// Gets the namespace URI for the MonitorParameters.
        /// </summary>
        public override string Namespace {
            // Same literal as TargetNamespace.
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Gets the base of the root instance.
        /// </summary>
        /// <returns>Interface which can be queried to return the current state or a clone of the instance.</returns>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            // The object itself serves as the root base.
            return this;
        }
    }
    
    /// <summary>
    /// Class MonitorParameterType in schema.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.General, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, "MonitorParameterType", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.PrimNone, null, false)]
    public class MonitorParameterType : Zalrevel.ScenarioFile.XmlCommonBase {
        
        /// <summary>
        /// Mandatory element with no presence flag. Init sets it to the empty string, and the
        /// getter returns it without any check.
        /// </summary>
        protected string m_PrimaryVariableName;
        
        /// <summary>
        /// Presence flag for Title. It is false after Init, so reading Title on a new instance
        /// throws until a value is assigned.
        /// </summary>
        protected bool m_IsValidTitle;
        
        protected string m_Title;
        
        /// <summary>
        /// Presence flag for SecondaryVariableName, following the same rules as m_IsValidTitle.
        /// </summary>
        protected bool m_IsValidSecondaryVariableName;
        
        protected string m_SecondaryVariableName;
        
        /// <summary>
        /// Presence flag for Unit, following the same rules as m_IsValidTitle.
        /// </summary>
        protected bool m_IsValidUnit;
        
        protected string m_Unit;
        
        /// <summary>
        /// Mandatory element that defaults to 0 and has no presence flag.
        /// </summary>
        protected uint m_Decimals;
        
        /// <summary>
        /// UpperLimit and LowerLimit are mandatory and both 0 after Init. Their setters check each
        /// value on its own, not the pair.
        /// </summary>
        protected double m_UpperLimit;
        
        protected double m_LowerLimit;
        
        /// <summary>
        /// Mandatory string, empty after Init and always readable.
        /// </summary>
        protected string m_Color;
        
        /// <summary>
        /// Presence flag for OnEvent, false after Init.
        /// </summary>
        protected bool m_IsValidOnEvent;
        
        protected string m_OnEvent;
        
        /// <summary>
        /// Presence flag for OffEvent, false after Init.
        /// </summary>
        protected bool m_IsValidOffEvent;
        
        protected string m_OffEvent;
        
        /// <summary>
        /// Optional child with no flag: null means absent, and both Clone and the setter handle
        /// null.
        /// </summary>
        protected AlarmType m_Alarms;
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.MonitorParameterType"/>.
        /// </summary>
        public MonitorParameterType() {
            this._elementName = "MonitorParameterType";
            this.Init();
        }
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.MonitorParameterType"/>.
        /// </summary>
        /// <param name="elementName">Name of the element</param>
        public MonitorParameterType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Initialise type.
        /// </summary>
        protected override void Init() {
            // Writes the same shared static as the other types' Init methods.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Every string starts empty and every presence flag starts false. On a new instance,
            // only the mandatory elements and the null Alarms can be read without throwing.
            this.m_PrimaryVariableName = "";
            this.m_Title = "";
            this.m_IsValidTitle = false;
            this.m_SecondaryVariableName = "";
            this.m_IsValidSecondaryVariableName = false;
            this.m_Unit = "";
            this.m_IsValidUnit = false;
            this.m_Decimals = 0;
            this.m_UpperLimit = 0;
            this.m_LowerLimit = 0;
            this.m_Color = "";
            this.m_OnEvent = "";
            this.m_IsValidOnEvent = false;
            this.m_OffEvent = "";
            this.m_IsValidOffEvent = false;
            // Alarms has no presence flag; a null value alone marks it absent.
            this.m_Alarms = null;
        }

        /// <summary>
        /// Copies each string, number and presence flag one by one, then clones Alarms if it is
        /// present. .NET strings are immutable, so sharing them with the original cannot leak edits
        /// between the two objects.
        /// </summary>
        public override object Clone()
        {
            var result =  new MonitorParameterType(this._elementName);
            
            result.m_PrimaryVariableName = this.m_PrimaryVariableName;
            
            result.m_Title = this.m_Title;
            
            result.m_IsValidTitle = this.m_IsValidTitle;
            
            result.m_SecondaryVariableName = this.m_SecondaryVariableName;
            
            result.m_IsValidSecondaryVariableName = this.m_IsValidSecondaryVariableName;
            
            result.m_Unit = this.m_Unit;
            
            result.m_IsValidUnit = this.m_IsValidUnit;
            
            result.m_Decimals = this.m_Decimals;
            
            result.m_UpperLimit = this.m_UpperLimit;
            
            result.m_LowerLimit = this.m_LowerLimit;
            
            result.m_Color = this.m_Color;
            
            result.m_OnEvent = this.m_OnEvent;
            
            result.m_IsValidOnEvent = this.m_IsValidOnEvent;
            
            result.m_OffEvent = this.m_OffEvent;
            
            result.m_IsValidOffEvent = this.m_IsValidOffEvent;
            
            // Reset to null first so an absent Alarms stays absent in the copy. The cast is needed
            // because Clone returns object.
            result.m_Alarms = null;
            if ((this.m_Alarms != null)) {
                result.m_Alarms = (AlarmType)this.m_Alarms.Clone();
            }

            return result;
        }

        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Element PrimaryVariableName in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMndAttribute("PrimaryVariableName", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string PrimaryVariableName {
            get {
                return this.m_PrimaryVariableName;
            }
            set {
                // Here whitespace handling runs before the restriction check, so the check sees
                // the form that is stored. The optional string setters below check first and then
                // preserve.
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                // Element restriction indexes in this class run 0 to 9 in member order, from
                // PrimaryVariableName to OffEvent. Alarms passes none.
                this.CheckElementRestriction(0, value);
                this.m_PrimaryVariableName = value;
                this.NotifyPropertyChanged("PrimaryVariableName");
            }
        }

        /// <summary>
        /// Element Title in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOptAttribute("Title", "", "IsValidTitle", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Title {
            get {
                // Throws while Title is marked absent, which includes every new instance.
                if ((this.m_IsValidTitle == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Title is not valid. Set TitleValid = true");
                }
                return this.m_Title;
            }
            set {
                // Checks against index 1, then stores the text and marks Title present. If the
                // check throws, the old text and flag remain.
                this.CheckElementRestriction(1, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidTitle = true;
                this.m_Title = value;
                this.NotifyPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element Title in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidTitle = false to omit the element from XML output.
        /// </remarks>
        public bool IsValidTitle {
            get {
                return this.m_IsValidTitle;
            }
            set {
                // Acts only on a change. It assigns "" through Title, which checks, marks present
                // and notifies, and then stores the requested flag. Example: with Title
                // "Pressure", setting IsValidTitle = false leaves m_Title "" and reading Title
                // throws. Setting the flag back to true yields "" rather than "Pressure".
                if ((value != this.m_IsValidTitle)) {
                    this.Title = "";
                    this.m_IsValidTitle = value;
                }
            }
        }

        /// <summary>
        /// Element SecondaryVariableName in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOptAttribute("SecondaryVariableName", "", "IsValidSecondaryVariableName", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string SecondaryVariableName {
            get {
                // Throws while the element is marked absent; a new instance starts that way.
                if ((this.m_IsValidSecondaryVariableName == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property SecondaryVariableName is not valid. Set SecondaryVariableNameV" +
                            "alid = true");
                }
                return this.m_SecondaryVariableName;
            }
            set {
                // Index 2 is checked first, then whitespace is preserved and the element is marked
                // present.
                this.CheckElementRestriction(2, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidSecondaryVariableName = true;
                this.m_SecondaryVariableName = value;
                this.NotifyPropertyChanged("SecondaryVariableName");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element SecondaryVariableName in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidSecondaryVariableName = false to omit the element from XML output.
        /// </remarks>
        public bool IsValidSecondaryVariableName {
            get {
                return this.m_IsValidSecondaryVariableName;
            }
            set {
                // Follows the same reset-then-flag order as IsValidTitle. Clearing the flag leaves
                // an empty stored name, and restoring it gives "" rather than the earlier name.
                if ((value != this.m_IsValidSecondaryVariableName)) {
                    this.SecondaryVariableName = "";
                    this.m_IsValidSecondaryVariableName = value;
                }
            }
        }

        /// <summary>
        /// Element Unit in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOptAttribute("Unit", "", "IsValidUnit", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit {
            get {
                // Throws while Unit is marked absent, as on a new instance.
                if ((this.m_IsValidUnit == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                }
                return this.m_Unit;
            }
            set {
                // Index 3 is checked before the flag and text change.
                this.CheckElementRestriction(3, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidUnit = true;
                this.m_Unit = value;
                this.NotifyPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element Unit in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidUnit = false to omit the element from XML output.
        /// </remarks>
        public bool IsValidUnit {
            get {
                return this.m_IsValidUnit;
            }
            set {
                // Follows the same reset-then-flag order as IsValidTitle, so toggling the flag off
                // and on discards the earlier unit text.
                if ((value != this.m_IsValidUnit)) {
                    this.Unit = "";
                    this.m_IsValidUnit = value;
                }
            }
        }

        /// <summary>
        /// Element Decimals in the schema.
        /// </summary>
        /// <returns>System.UInt32.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMndAttribute("Decimals", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_ui4, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Decimals {
            get {
                // Always readable; 0 after Init.
                return this.m_Decimals;
            }
            set {
                // Index 4 has no whitespace step because the value is already a number. Being a
                // uint, a negative count cannot be stored at all.
                this.CheckElementRestriction(4, value);
                this.m_Decimals = value;
                this.NotifyPropertyChanged("Decimals");
            }
        }

        /// <summary>
        /// Element UpperLimit in the schema.
        /// </summary>
        /// <returns>System.Double.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMndAttribute("UpperLimit", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_f64, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double UpperLimit {
            get {
                return this.m_UpperLimit;
            }
            set {
                // Index 5. The value is not compared with LowerLimit here, so UpperLimit 10 with
                // LowerLimit 20 is accepted by these setters.
                this.CheckElementRestriction(5, value);
                this.m_UpperLimit = value;
                this.NotifyPropertyChanged("UpperLimit");
            }
        }

        /// <summary>
        /// Element LowerLimit in the schema.
        /// </summary>
        /// <returns>System.Double.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMndAttribute("LowerLimit", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_f64, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double LowerLimit {
            get {
                return this.m_LowerLimit;
            }
            set {
                // Index 6. As with UpperLimit, the other limit plays no part in the check.
                this.CheckElementRestriction(6, value);
                this.m_LowerLimit = value;
                this.NotifyPropertyChanged("LowerLimit");
            }
        }

        /// <summary>
        /// Element Color in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMndAttribute("Color", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Color {
            get {
                return this.m_Color;
            }
            set {
                // Like PrimaryVariableName, Color preserves whitespace before checking index 7. It
                // has no presence flag and reads as "" on a new instance.
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.CheckElementRestriction(7, value);
                this.m_Color = value;
                this.NotifyPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Element OnEvent in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOptAttribute("OnEvent", "", "IsValidOnEvent", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string OnEvent {
            get {
                // Throws while OnEvent is marked absent; it starts absent.
                if ((this.m_IsValidOnEvent == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property OnEvent is not valid. Set OnEventValid = true");
                }
                return this.m_OnEvent;
            }
            set {
                // Index 8 is checked, then whitespace is preserved and OnEvent is marked present
                // before notifying.
                this.CheckElementRestriction(8, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidOnEvent = true;
                this.m_OnEvent = value;
                this.NotifyPropertyChanged("OnEvent");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element OnEvent in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidOnEvent = false to omit the element from XML output.
        /// </remarks>
        public bool IsValidOnEvent {
            get {
                return this.m_IsValidOnEvent;
            }
            set {
                // Follows the same reset-then-flag order as IsValidTitle, so clearing and
                // restoring the flag loses the earlier event text.
                if ((value != this.m_IsValidOnEvent)) {
                    this.OnEvent = "";
                    this.m_IsValidOnEvent = value;
                }
            }
        }

        /// <summary>
        /// Element OffEvent in the schema.
        /// </summary>
        /// <returns>System.String.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOptAttribute("OffEvent", "", "IsValidOffEvent", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string OffEvent {
            get {
                // Throws while OffEvent is marked absent; it starts absent.
                if ((this.m_IsValidOffEvent == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property OffEvent is not valid. Set OffEventValid = true");
                }
                return this.m_OffEvent;
            }
            set {
                // Index 9, the last element index in this class.
                this.CheckElementRestriction(9, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidOffEvent = true;
                this.m_OffEvent = value;
                this.NotifyPropertyChanged("OffEvent");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element OffEvent in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidOffEvent = false to omit the element from XML output.
        /// </remarks>
        public bool IsValidOffEvent {
            get {
                return this.m_IsValidOffEvent;
            }
            set {
                // Follows the same reset-then-flag order as IsValidTitle, leaving "" in the stored
                // event text after any change of the flag.
                if ((value != this.m_IsValidOffEvent)) {
                    this.OffEvent = "";
                    this.m_IsValidOffEvent = value;
                }
            }
        }

        /// <summary>
        /// Element Alarms in the schema.
        /// </summary>
        /// <returns>AlarmType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Alarms", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, typeof(AlarmType))]
        public AlarmType Alarms {
            get {
                return this.m_Alarms;
            }
            set {
                // Null clears the child without renaming anything. A non-null child is first
                // stamped with the element name Alarms, so an object built under another name
                // takes this slot's name. The notification is raised in both cases, even when the
                // value did not change.
                if ((value == null)) {
                    this.m_Alarms = null;
                }
                else {
                    this.SetElementName(value, "Alarms");
                    this.m_Alarms = value;
                }
                this.NotifyPropertyChanged("Alarms");
            }
        }
        
        /// <summary>
        /// Gets the namespace URI for the MonitorParameterType.
        /// </summary>
        public override string Namespace {
            get {
                // Same literal as TargetNamespace.
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Gets the base of the root instance.
        /// </summary>
        /// <returns>Interface which can be queried to return the current state or a clone of the instance.</returns>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            // The object itself serves as the root base.
            return this;
        }
    }
    
    /// <summary>
    /// Class NameListType in schema.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.General, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, "NameListType", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.PrimNone, null, false)]
    public class NameListType : Zalrevel.ScenarioFile.XmlCommonBase {
        
        /// <summary>
        /// String values of the repeated Name element. The collection is created in Init and
        /// exposed without a setter.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_NameCol;
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.NameListType"/>.
        /// </summary>
        public NameListType() {
            this._elementName = "NameListType";
            this.Init();
        }
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.NameListType"/>.
        /// </summary>
        /// <param name="elementName">Name of the element</param>
        public NameListType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Initialise type.
        /// </summary>
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Unlike MonitorParameterCol, the Name items use the same namespace as this type and
            // are held as plain strings with whitespace preserved. The restriction arguments are
            // passed as given.
            this.m_NameCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("Name", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_xs_central_string, 0, -1, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_PRESERVE, new LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
        }

        /// <summary>
        /// Adds each name to the new instance's own collection in the same order. The strings
        /// themselves are shared, which is harmless because they are immutable.
        /// </summary>
        public override object Clone()
        {
            var result =  new NameListType(this._elementName);
            
            foreach (string namecol in this.m_NameCol)
            {
                result.m_NameCol.Add(namecol);
            }

            return result;
        }

        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Element Name in the schema.
        /// </summary>
        /// <returns>Zalrevel.ScenarioFile.XmlSimpleTypeCollection of System.String</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimColAttribute("Name", "http://www.zalrevel.com/Scenario")]
        public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> NameCol {
            get {
                // Returns the live collection, so changes made through it change this object.
                return this.m_NameCol;
            }
        }
        
        /// <summary>
        /// Gets the namespace URI for the NameListType.
        /// </summary>
        public override string Namespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Gets the base of the root instance.
        /// </summary>
        /// <returns>Interface which can be queried to return the current state or a clone of the instance.</returns>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            // The object itself serves as the root base.
            return this;
        }
    }
    
    /// <summary>
    /// Class OrConditionType in schema.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.General, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, "OrConditionType", "http://www.zalrevel.com/Scenario", true, true, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.PrimNone, null, false)]
    public class OrConditionType : Zalrevel.ScenarioFile.XmlCommonBase, IConditionType {
        
        /// <summary>
        /// Backing value for the Transition attribute. Init sets it to NONE and marks it present.
        /// </summary>
        protected Enumerations.TransitionEnum m_Transition;
        
        /// <summary>
        /// Presence flag for Transition; true after Init.
        /// </summary>
        protected bool m_IsValidTransition;
        
        /// <summary>
        /// Presence flag for NextExecutionElementStorageId; true after Init.
        /// </summary>
        protected bool m_IsValidNextExecutionElementStorageId;
        
        /// <summary>
        /// Starts at 0, parsed from the schema default.
        /// </summary>
        protected uint m_NextExecutionElementStorageId;
        
        /// <summary>
        /// Optional child: null means absent, which is how Init leaves it.
        /// </summary>
        protected TranslatableStringType m_Description;
        
        /// <summary>
        /// Optional child: null means absent, which is how Init leaves it.
        /// </summary>
        protected ResponseGroupType m_Response;
        
        /// <summary>
        /// Mandatory terms. Init creates both, so on a new condition neither is null and each
        /// already carries its slot's element name.
        /// </summary>
        protected AnyConditionType m_LeftTerm;
        
        protected AnyConditionType m_RightTerm;
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.OrConditionType"/>.
        /// </summary>
        public OrConditionType() {
            this._elementName = "OrConditionType";
            this.Init();
        }
        
        /// <summary>
        /// Construct a new instance of the class <see cref="Zalrevel.ScenarioFileLib.OrConditionType"/>.
        /// </summary>
        /// <param name="elementName">Name of the element</param>
        public OrConditionType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Initialise type.
        /// </summary>
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Both attributes start present with defaults of NONE and 0. Their getters therefore
            // do not throw on a new instance, unlike the optional element getters in
            // MonitorParameterType.
            this.m_Transition = Enumerations.TransitionEnum.NONE;
            this.m_IsValidTransition = true;
            // Parses "0" with all whitespace removed, giving 0.
            this.m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL);
            this.m_IsValidNextExecutionElementStorageId = true;
            this.m_Description = null;
            this.m_Response = null;
            // Building the terms with their slot names here matches the names the LeftTerm and
            // RightTerm setters stamp on assigned values.
            this.m_LeftTerm = new AnyConditionType("LeftTerm");
            this.m_RightTerm = new AnyConditionType("RightTerm");
        }

        /// <summary>
        /// Copies both attributes and their flags, then clones each child object that is present.
        /// The copy is built through the constructor, so it briefly holds Init's fresh terms before
        /// they are overwritten below.
        /// </summary>
        public override object Clone()
        {
            var result =  new OrConditionType(this._elementName);
            
            result.m_Transition = this.m_Transition;
            
            result.m_IsValidTransition = this.m_IsValidTransition;
            
            result.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
            
            result.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
            
            // Description and Response are reset to null before the conditional clone, so an
            // absent child in the source stays absent in the copy.
            result.m_Description = null;
            if ((this.m_Description != null)) {
                result.m_Description = (TranslatableStringType)this.m_Description.Clone();
            }
            
            result.m_Response = null;
            if ((this.m_Response != null)) {
                result.m_Response = (ResponseGroupType)this.m_Response.Clone();
            }
            
            // Without this reset, a source term that is null would leave the copy with the new
            // empty term Init created rather than null.
            result.m_LeftTerm = null;
            if ((this.m_LeftTerm != null)) {
                result.m_LeftTerm = (AnyConditionType)this.m_LeftTerm.Clone();
            }
            
            result.m_RightTerm = null;
            if ((this.m_RightTerm != null)) {
                result.m_RightTerm = (AnyConditionType)this.m_RightTerm.Clone();
            }

            return result;
        }

        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Attribute Transition in the schema.
        /// </summary>
        /// <returns>Enumerations.TransitionEnum.</returns>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition {
            get {
                // Throws only after IsValidTransition has been set false; a new instance reads
                // NONE.
                if ((this.m_IsValidTransition == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
                }
                return this.m_Transition;
            }
            set {
                // No restriction check runs for the enum. Any value is stored and marks the
                // attribute present.
                this.m_Transition = value;
                this.m_IsValidTransition = true;
                this.NotifyPropertyChanged("Transition");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the attribute Transition in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidTransition = false to omit the attribute from XML output.
        /// </remarks>
        public bool IsValidTransition {
            get {
                return this.m_IsValidTransition;
            }
            set {
                // On a change, resets Transition to NONE through the setter and then stores the
                // flag. Clearing and restoring presence therefore turns any stored value into
                // NONE.
                if ((value != this.m_IsValidTransition)) {
                    this.Transition = Enumerations.TransitionEnum.NONE;
                    this.m_IsValidTransition = value;
                }
            }
        }

        /// <summary>
        /// Attribute NextExecutionElementStorageId in the schema.
        /// </summary>
        /// <returns>System.UInt32.</returns>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.T_ui4, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NextExecutionElementStorageId {
            get {
                // Throws only after the flag has been cleared; a new instance reads 0.
                if ((this.m_IsValidNextExecutionElementStorageId == false)) {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionEl" +
                            "ementStorageIdValid = true");
                }
                return this.m_NextExecutionElementStorageId;
            }
            set {
                // Index 1 is checked before the flag and value change, so if the check throws,
                // both are left as they were.
                this.CheckAttributeRestriction(1, value);
                this.m_IsValidNextExecutionElementStorageId = true;
                this.m_NextExecutionElementStorageId = value;
                this.NotifyPropertyChanged("NextExecutionElementStorageId");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the attribute NextExecutionElementStorageId in the schema is valid/invalid.
        /// </summary>
        /// <remarks>
        /// Set IsValidNextExecutionElementStorageId = false to omit the attribute from XML output.
        /// </remarks>
        public bool IsValidNextExecutionElementStorageId {
            get {
                return this.m_IsValidNextExecutionElementStorageId;
            }
            set {
                // Follows the same reset-then-flag order as IsValidTransition, with 0 as the reset
                // value. An id of 42 becomes 0 after the flag is cleared and restored.
                if ((value != this.m_IsValidNextExecutionElementStorageId)) {
                    this.NextExecutionElementStorageId = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.WSR_REMOVEALL);
                    this.m_IsValidNextExecutionElementStorageId = value;
                }
            }
        }

        /// <summary>
        /// Element Description in the schema.
        /// </summary>
        /// <returns>TranslatableStringType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Description", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, typeof(TranslatableStringType))]
        public TranslatableStringType Description {
            get {
                return this.m_Description;
            }
            set {
                // Null clears the child. Otherwise the object is stamped with the element name
                // Description before it is stored. The notification is raised either way.
                if ((value == null)) {
                    this.m_Description = null;
                }
                else {
                    this.SetElementName(value, "Description");
                    this.m_Description = value;
                }
                this.NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Element Response in the schema.
        /// </summary>
        /// <returns>ResponseGroupType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Response", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, typeof(ResponseGroupType))]
        public ResponseGroupType Response {
            get {
                return this.m_Response;
            }
            set {
                // Null clears the child. Otherwise the object is stamped with the element name
                // Response before it is stored. The notification is raised either way.
                if ((value == null)) {
                    this.m_Response = null;
                }
                else {
                    this.SetElementName(value, "Response");
                    this.m_Response = value;
                }
                this.NotifyPropertyChanged("Response");
            }
        }

        /// <summary>
        /// Element LeftTerm in the schema.
        /// </summary>
        /// <returns>Zalrevel.ScenarioFileLib.AnyConditionType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsMndAttribute("LeftTerm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, typeof(AnyConditionType), false)]
        public AnyConditionType LeftTerm {
            get {
                return this.m_LeftTerm;
            }
            set {
                // The base class's null check runs first. A non-null term is then stamped with the
                // element name LeftTerm, so a term built under another name takes this slot's
                // name.
                this.Throw_IfPropertyIsNull(value, "LeftTerm");
                if ((value != null)) {
                    this.SetElementName(value, "LeftTerm");
                }
                this.m_LeftTerm = value;
                this.NotifyPropertyChanged("LeftTerm");
            }
        }

        /// <summary>
        /// Element RightTerm in the schema.
        /// </summary>
        /// <returns>Zalrevel.ScenarioFileLib.AnyConditionType.</returns>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsMndAttribute("RightTerm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.General, typeof(AnyConditionType), false)]
        public AnyConditionType RightTerm {
            get {
                return this.m_RightTerm;
            }
            set {
                // Same order as LeftTerm: null check, then the element name RightTerm is stamped
                // before the value is stored and the notification is raised.
                this.Throw_IfPropertyIsNull(value, "RightTerm");
                if ((value != null)) {
                    this.SetElementName(value, "RightTerm");
                }
                this.m_RightTerm = value;
                this.NotifyPropertyChanged("RightTerm");
            }
        }
        
        /// <summary>
        /// Gets the namespace URI for the OrConditionType.
        /// </summary>
        public override string Namespace {
            get {
                // Same literal as TargetNamespace.
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Gets the base of the root instance.
        /// </summary>
        /// <returns>Interface which can be queried to return the current state or a clone of the instance.</returns>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            // The object itself serves as the root base.
            return this;
        }
    }
}
