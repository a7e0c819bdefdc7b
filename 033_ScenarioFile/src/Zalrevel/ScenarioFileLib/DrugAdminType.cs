/*
 * Holds one drug administration entry of a scenario document as an object that an XML
 * serialization library maps to and from XML, using the attribute metadata on the class and on
 * each property to name the element, its attributes, child elements and conversions. Both
 * constructors run Init, which sets every field to its default, so a new object already has
 * StopAdmin false, IncludeInView true, and PreselectInView and ShowPatientWeight false, all marked
 * valid, while VSIITmpDisplayName starts unset. Each optional attribute pairs a stored value with
 * an IsValid flag, and reading a value whose flag is false throws LtInvalidStateException.
 * Attribute setters run a restriction check before storing, and every setter raises a
 * property-changed notification. Clone builds a new instance through the constructor and then
 * copies each field, cloning child elements instead of sharing them.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScenarioFileLib {
    /// <summary>
    /// The library reads this attribute to match the class to the DrugAdminType element in the
    /// scenario namespace, the same namespace that TargetNamespace and Namespace return.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "DrugAdminType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
    public class DrugAdminType : Zalrevel.ScenarioFile.XmlCommonBase {
        /// <summary>
        /// Initializes a new instance of the DrugAdminType class with xml element name DrugAdminType.
        /// </summary>
        public DrugAdminType() {
            this._elementName = "DrugAdminType";
            Init();
        }
    
        /// <summary>
        /// Initializes a new instance of the DrugAdminType class with a specified xml element name.
        /// </summary>
        /// <param name="elementName">element name of the created xml element.</param>
        public DrugAdminType(string elementName) {
            // Clone passes the current element name to this constructor, so a copy keeps a name
            // given by SetElementName rather than falling back to DrugAdminType.
            this._elementName = elementName;
            Init();
        }
    
        /// <summary>
        /// Intializes the attributes of this instance. Used via Clone and constructors.
        /// </summary>
        protected override void Init() {
            // This writes a static field, so it is shared across all instances, and each
            // construction, including the one inside Clone, sets it back to 0.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_RouteEnumId = "";
            // Defaults are parsed from their schema text with collapse whitespace handling, giving
            // false here; setting the flag on the next line makes the default readable without
            // calling the setter first.
            m_StopAdmin = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
            m_IsValidStopAdmin = true;
            // IncludeInView is the only boolean attribute here whose default is true, and its
            // IsValid reset restores true as well.
            m_IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.collapse);
            m_IsValidIncludeInView = true;
            m_PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
            m_IsValidPreselectInView = true;
            m_ShowPatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
            m_IsValidShowPatientWeight = true;
            // The display name starts empty and invalid, so its getter throws until a value is
            // assigned or IsValidVSIITmpDisplayName is set to true.
            m_VSIITmpDisplayName = "";
            m_IsValidVSIITmpDisplayName = false;
            // Both optional child elements start as null, which means the element is absent.
            m_Concentration = null;
            m_DoseOrRate = null;
            // The collection is created with the child element name AllowAdjusting, the arguments
            // 0 and -1, and the names of the string conversion methods on Enumerations used for
            // DoseAdjustEnum values.
            m_AllowAdjustingCol = new Zalrevel.ScenarioFile.XmlEnumTypeCollection<Enumerations.DoseAdjustEnum>("AllowAdjusting", "", 0, -1, typeof(Enumerations), "DoseAdjustEnumFromString", "DoseAdjustEnumToString");
        }
    
        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>The new instance.</returns>
        public override object Clone() {
            // This constructor runs Init, so every field starts at its default and is then
            // overwritten below; the collection Init creates is empty and is filled by the loop.
            DrugAdminType retValue = new DrugAdminType(this._elementName);
            retValue.m_RouteEnumId = this.m_RouteEnumId;
            retValue.m_StopAdmin = this.m_StopAdmin;
            retValue.m_IsValidStopAdmin = this.m_IsValidStopAdmin;
            retValue.m_IncludeInView = this.m_IncludeInView;
            retValue.m_IsValidIncludeInView = this.m_IsValidIncludeInView;
            retValue.m_PreselectInView = this.m_PreselectInView;
            retValue.m_IsValidPreselectInView = this.m_IsValidPreselectInView;
            retValue.m_ShowPatientWeight = this.m_ShowPatientWeight;
            retValue.m_IsValidShowPatientWeight = this.m_IsValidShowPatientWeight;
            retValue.m_VSIITmpDisplayName = this.m_VSIITmpDisplayName;
            retValue.m_IsValidVSIITmpDisplayName = this.m_IsValidVSIITmpDisplayName;
            // Each child element is copied by its own Clone, so the copy shares no child object
            // with the source; a null child stays null.
            retValue.m_Concentration = null;
            if (this.m_Concentration != null) 
                retValue.m_Concentration = (DrugConcentrationType) this.m_Concentration.Clone();
            retValue.m_DoseOrRate = null;
            if (this.m_DoseOrRate != null) 
                retValue.m_DoseOrRate = (DrugDoseOrRateType) this.m_DoseOrRate.Clone();
            // Values are added one by one into the fresh collection that Init created; a source
            // holding three values yields a copy holding the same three.
            foreach (Enumerations.DoseAdjustEnum sourceArrayValue_AllowAdjustingCol in this.m_AllowAdjustingCol)  {
                retValue.m_AllowAdjustingCol.Add(sourceArrayValue_AllowAdjustingCol);
            }
            return retValue;
        }
    
        /// <summary>
        /// The namespace referred to by the XmlSchema associated with this type.
        /// </summary>
        protected override string TargetNamespace { get
 {return "http://www.zalrevel.com/Scenario"; }}
        #region Attributes

        /// <summary>
        /// RouteEnumId has no IsValid flag and starts as an empty string, so its getter never
        /// throws.
        /// </summary>
        protected string m_RouteEnumId;
        [AttributeInfoPrimitiveAttribute("RouteEnumId", "", Conversions.ConversionType.StringType, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RouteEnumId {
            get {
                return this.m_RouteEnumId;
            }
            set {
                // Whitespace handling runs before the restriction check at index 0, so the check
                // sees the form of the value that is stored.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                this.m_RouteEnumId = value;
                NotifyPropertyChanged("RouteEnumId");
            }
        }
        protected bool m_IsValidStopAdmin;
        protected bool m_StopAdmin;
        [AttributeInfoPrimitiveAttribute("StopAdmin", "", "IsValidStopAdmin", Conversions.ConversionType.BooleanType, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool StopAdmin {
            get {
                // While the flag is false the getter refuses to return the stored value, so
                // callers should test IsValidStopAdmin first when the attribute may be absent.
                if (!this.m_IsValidStopAdmin) 
                    throw new LtInvalidStateException("The Property StopAdmin is not valid. Set StopAdminValid = true");
                return this.m_StopAdmin;
            }
            set {
                // The numeric argument picks which attribute's restriction applies; indices 0 to 5
                // follow the order in which the attributes are declared in this class.
                CheckAttributeRestriction(1, value);
                // Assigning any value, including false, marks the attribute valid.
                this.m_IsValidStopAdmin = true;
                this.m_StopAdmin = value;
                NotifyPropertyChanged("StopAdmin");
            }
        }
        /// <summary>
        /// Lets callers mark the optional attribute present or absent without supplying a value.
        /// </summary>
        public bool IsValidStopAdmin {
            get {
                return this.m_IsValidStopAdmin;
            }
            set {
                // Only a real change takes effect: the value is reset to its default through the
                // setter, which marks it valid and notifies, and then the flag is overwritten with
                // the requested value. For example, setting this to false on an instance holding
                // true leaves StopAdmin stored as false with the flag false, so reading it throws;
                // setting it back to true then exposes false.
                if (value != this.m_IsValidStopAdmin) {
                    StopAdmin = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidStopAdmin = value;
                }
            }
        }
        protected bool m_IsValidIncludeInView;
        protected bool m_IncludeInView;
        [AttributeInfoPrimitiveAttribute("IncludeInView", "", "IsValidIncludeInView", Conversions.ConversionType.BooleanType, null, WhitespaceUtils.WhitespaceRule.collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool IncludeInView {
            get {
                if (!this.m_IsValidIncludeInView) 
                    throw new LtInvalidStateException("The Property IncludeInView is not valid. Set IncludeInViewValid = true");
                return this.m_IncludeInView;
            }
            set {
                CheckAttributeRestriction(2, value);
                this.m_IsValidIncludeInView = true;
                this.m_IncludeInView = value;
                NotifyPropertyChanged("IncludeInView");
            }
        }
        public bool IsValidIncludeInView {
            get {
                return this.m_IsValidIncludeInView;
            }
            set {
                if (value != this.m_IsValidIncludeInView) {
                    // Resetting restores the true default, so an IncludeInView that was cleared
                    // and then revalidated reads true.
                    IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidIncludeInView = value;
                }
            }
        }
        protected bool m_IsValidPreselectInView;
        protected bool m_PreselectInView;
        [AttributeInfoPrimitiveAttribute("PreselectInView", "", "IsValidPreselectInView", Conversions.ConversionType.BooleanType, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool PreselectInView {
            get {
                if (!this.m_IsValidPreselectInView) 
                    throw new LtInvalidStateException("The Property PreselectInView is not valid. Set PreselectInViewValid = true");
                return this.m_PreselectInView;
            }
            set {
                CheckAttributeRestriction(3, value);
                this.m_IsValidPreselectInView = true;
                this.m_PreselectInView = value;
                NotifyPropertyChanged("PreselectInView");
            }
        }
        public bool IsValidPreselectInView {
            get {
                return this.m_IsValidPreselectInView;
            }
            set {
                if (value != this.m_IsValidPreselectInView) {
                    // Same reset-then-flag order as the other flags, so a cleared and revalidated
                    // PreselectInView reads false.
                    PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidPreselectInView = value;
                }
            }
        }
        protected bool m_IsValidShowPatientWeight;
        protected bool m_ShowPatientWeight;
        [AttributeInfoPrimitiveAttribute("ShowPatientWeight", "", "IsValidShowPatientWeight", Conversions.ConversionType.BooleanType, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowPatientWeight {
            get {
                if (!this.m_IsValidShowPatientWeight) 
                    throw new LtInvalidStateException("The Property ShowPatientWeight is not valid. Set ShowPatientWeightValid = true");
                return this.m_ShowPatientWeight;
            }
            set {
                CheckAttributeRestriction(4, value);
                this.m_IsValidShowPatientWeight = true;
                this.m_ShowPatientWeight = value;
                NotifyPropertyChanged("ShowPatientWeight");
            }
        }
        public bool IsValidShowPatientWeight {
            get {
                return this.m_IsValidShowPatientWeight;
            }
            set {
                if (value != this.m_IsValidShowPatientWeight) {
                    // Same reset-then-flag order, so a cleared and revalidated ShowPatientWeight
                    // reads false.
                    ShowPatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidShowPatientWeight = value;
                }
            }
        }
        protected bool m_IsValidVSIITmpDisplayName;
        protected string m_VSIITmpDisplayName;
        [AttributeInfoPrimitiveAttribute("VSIITmpDisplayName", "", "IsValidVSIITmpDisplayName", Conversions.ConversionType.StringType, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string VSIITmpDisplayName {
            get {
                if (!this.m_IsValidVSIITmpDisplayName) 
                    throw new LtInvalidStateException("The Property VSIITmpDisplayName is not valid. Set VSIITmpDisplayNameValid = true");
                return this.m_VSIITmpDisplayName;
            }
            set {
                // Here the restriction check at index 5 runs on the value as passed in, before
                // whitespace handling is applied.
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidVSIITmpDisplayName = true;
                this.m_VSIITmpDisplayName = value;
                NotifyPropertyChanged("VSIITmpDisplayName");
            }
        }
        public bool IsValidVSIITmpDisplayName {
            get {
                return this.m_IsValidVSIITmpDisplayName;
            }
            set {
                if (value != this.m_IsValidVSIITmpDisplayName) {
                    // The reset goes through the setter, so the empty string also passes the
                    // restriction check and raises a notification before the flag takes the
                    // requested value.
                    VSIITmpDisplayName = "";
                    this.m_IsValidVSIITmpDisplayName = value;
                }
            }
        }
        #endregion // Attributes

        #region Elements
        /// <summary>
        /// Optional child element; the getter returns null when it is absent and never throws.
        /// </summary>
        protected DrugConcentrationType m_Concentration;
        [ElementInfoSeqClsOpt("Concentration", "", XmlElementType.None, typeof(DrugConcentrationType))]
        public DrugConcentrationType Concentration {
            get {
                return this.m_Concentration;
            }
            set {
                // Null removes the child, and the change notification fires in both branches.
                if (value == null) 
                    this.m_Concentration = null;
                else {
                    // The assigned object is renamed to Concentration, so whatever name it was
                    // built with, it takes the name of this slot.
                    SetElementName(value, "Concentration");
                    this.m_Concentration = value;
                }
                NotifyPropertyChanged("Concentration");
            }
        }
        protected DrugDoseOrRateType m_DoseOrRate;
        [ElementInfoSeqClsOpt("DoseOrRate", "", XmlElementType.None, typeof(DrugDoseOrRateType))]
        public DrugDoseOrRateType DoseOrRate {
            get {
                return this.m_DoseOrRate;
            }
            set {
                if (value == null) 
                    this.m_DoseOrRate = null;
                else {
                    // Renames the assigned object to DoseOrRate before storing it, the same way
                    // Concentration is handled.
                    SetElementName(value, "DoseOrRate");
                    this.m_DoseOrRate = value;
                }
                NotifyPropertyChanged("DoseOrRate");
            }
        }
        /// <summary>
        /// The collection has no setter, so callers add or remove values on the existing object,
        /// and Clone fills a fresh collection instead of sharing this one.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlEnumTypeCollection<Enumerations.DoseAdjustEnum> m_AllowAdjustingCol;
        [ElementInfoSeqEnumCol("AllowAdjusting", "")]
        public Zalrevel.ScenarioFile.XmlEnumTypeCollection<Enumerations.DoseAdjustEnum> AllowAdjustingCol {
            get {
                return m_AllowAdjustingCol;
            }
        }
        #endregion // Elements

        /// <summary>
        /// The namespace that contains the element being wrapped by this class.
        /// </summary>
        public override string Namespace { get
 {return "http://www.zalrevel.com/Scenario"; }}
    
        /// <summary>
        /// Returns this instance as an XmlObject.
        /// </summary>
        /// <returns>This instance.</returns>
        public override XmlObjectBase GetBase() {
            // Returns the same object rather than a wrapper, since this class already is an
            // XmlObjectBase.
            return this;
        }
    }
}
