/*
 * Holds one scenario element layout for XML binding. It has a non-negative StorageId, an optional
 * Tag and an IndexRelativeStorageId, a mandatory SizeLocation child and an optional Extension
 * child. Each attribute value has a validity flag: getters throw while the flag is false, and
 * setters check the value, set the flag and raise a property-change notification. Init supplies
 * the defaults and runs after each constructor has set the element name. Clone copies the
 * attribute fields and clones both children, so the copy does not share child objects with the
 * source.
 */
namespace Zalrevel.ScenarioFileLib {
[global::LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ChildElement, "ElementLayoutType", "http://www.zalrevel.com/Scenario", true, false, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.NoneType, null, false)]
public class ElementLayoutType : Zalrevel.ScenarioFile.XmlCommonBase {
    // Primitive Attribute
    protected uint m_StorageId;
    /// <summary>
    /// Each m_IsValid flag decides whether the paired attribute can be read. The public IsValid
    /// properties write these flags after resetting the value.
    /// </summary>
    protected bool m_IsValidStorageId;

    // Optional Attribute
    protected string m_Tag;
    protected bool m_IsValidTag;

    // Optional Attribute
    protected int m_IndexRelativeStorageId;
    protected bool m_IsValidIndexRelativeStorageId;

    // Complex Element, Class, Mandatory
    protected SizeLocationType m_SizeLocation;

    // Complex Element, Class, Optional
    protected ElementLayoutExtensionType m_Extension;
    /// <summary>
    /// Constructor of the class
    /// </summary>
    public ElementLayoutType() {
        // The element name is set before Init, so Init and later steps see the final name.
        _elementName = "ElementLayoutType";
        Init();
    }

    /// <summary>
    /// Constructor of the class
    /// </summary>
    public ElementLayoutType(string elementName) {
        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// For initialisation - protected
    /// </summary>
    protected override void Init() {
        // This sets a static registration indicator to 0 each time any instance is initialised, so
        // the value is shared by every instance and not held per object.
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = global::LiquidTechnologies.Runtime.Net40.Conversions.i4FromString("0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
        this.m_StorageId = global::LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
        // StorageId starts as a valid 0, so reading it on a new object returns 0 instead of
        // throwing.
        this.m_IsValidStorageId = true;
        this.m_Tag = "";
        // Tag starts invalid, so reading Tag before it is assigned throws LtInvalidStateException.
        this.m_IsValidTag = false;
        // IndexRelativeStorageId starts as a valid -1.
        this.m_IndexRelativeStorageId = global::LiquidTechnologies.Runtime.Net40.Conversions.i4FromString("-1", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
        this.m_IsValidIndexRelativeStorageId = true;
        // The mandatory child is created eagerly under its element name. The optional Extension
        // stays null until it is assigned.
        this.m_SizeLocation = new SizeLocationType("SizeLocation");
        this.m_Extension = null;
    }

    /// <summary>
    /// Clone override
    /// </summary>
    public override object Clone() {
        // The constructor runs Init again, which resets the static indicator and builds a fresh
        // SizeLocation. The lines below replace that SizeLocation.
        ElementLayoutType _newObj = new ElementLayoutType(this._elementName);


        _newObj.m_StorageId = this.m_StorageId;
        _newObj.m_IsValidStorageId = this.m_IsValidStorageId;
        _newObj.m_Tag = this.m_Tag;
        _newObj.m_IsValidTag = this.m_IsValidTag;
        _newObj.m_IndexRelativeStorageId = this.m_IndexRelativeStorageId;
        _newObj.m_IsValidIndexRelativeStorageId = this.m_IsValidIndexRelativeStorageId;
        // The child is cleared first and cloned only when the source has one, so a null child
        // stays null in the copy.
        _newObj.m_SizeLocation = null;
        if (this.m_SizeLocation != null) {
            _newObj.m_SizeLocation = (SizeLocationType)this.m_SizeLocation.Clone();
        }
        _newObj.m_Extension = null;
        if (this.m_Extension != null) {
            _newObj.m_Extension = (ElementLayoutExtensionType)this.m_Extension.Clone();
        }
        return _newObj;
    }
    /// <summary>
    /// Attribute StorageId
    /// </summary>
    [global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("StorageId", "http://www.zalrevel.com/Scenario", "IsValidStorageId", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.NonNegativeIntegerType, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint StorageId {
        get {
            if (!m_IsValidStorageId) {
                throw new global::LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property StorageId is not valid. Set StorageIdValid = true");
            }
            return m_StorageId;
        } set {
            // The restriction check gets the raw value, keyed by index 0. Tag uses 1 and
            // IndexRelativeStorageId uses 2.
            CheckAttributeRestriction(0, value);
            m_IsValidStorageId = true;
            m_StorageId = value;
            NotifyPropertyChanged("StorageId");
        }
    }

    public bool IsValidStorageId {
        get {
            return m_IsValidStorageId;
        } set {
            // This setter acts only when the flag changes. It first writes the default through the
            // StorageId setter, which marks the value valid and notifies, and then stores the
            // requested flag. For example, with StorageId 7, setting false leaves 0 stored and
            // later reads throw. Setting true afterwards gives a valid 0, not 7.
            if (value != m_IsValidStorageId) {
                StorageId = global::LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
                m_IsValidStorageId = value;
            }
        }
    }

    /// <summary>
    /// Attribute Tag
    /// </summary>
    [global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Tag", "", "IsValidTag", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.CDataType, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Tag {
        get {
            if (!m_IsValidTag) {
                throw new global::LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Tag is not valid. Set TagValid = true");
            }
            return m_Tag;
        } set {
            CheckAttributeRestriction(1, value);
            // Whitespace handling runs after the restriction check, so the check sees the value
            // exactly as the caller passed it.
            value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
            m_IsValidTag = true;
            m_Tag = value;
            NotifyPropertyChanged("Tag");
        }
    }

    public bool IsValidTag {
        get {
            return m_IsValidTag;
        } set {
            if (value != m_IsValidTag) {
                // Toggling the flag always leaves an empty Tag, whether it is switched on or off.
                Tag = "";
                m_IsValidTag = value;
            }
        }
    }

    /// <summary>
    /// Attribute IndexRelativeStorageId
    /// </summary>
    [global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("IndexRelativeStorageId", "", "IsValidIndexRelativeStorageId", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32Type, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "-1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int IndexRelativeStorageId {
        get {
            if (!m_IsValidIndexRelativeStorageId) {
                throw new global::LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property IndexRelativeStorageId is not valid. Set IndexRelativeStorageIdValid = true");
            }
            return m_IndexRelativeStorageId;
        } set {
            CheckAttributeRestriction(2, value);
            m_IsValidIndexRelativeStorageId = true;
            m_IndexRelativeStorageId = value;
            NotifyPropertyChanged("IndexRelativeStorageId");
        }
    }

    public bool IsValidIndexRelativeStorageId {
        get {
            return m_IsValidIndexRelativeStorageId;
        } set {
            if (value != m_IsValidIndexRelativeStorageId) {
                // The reset value here is -1, which matches the default set in Init.
                IndexRelativeStorageId = global::LiquidTechnologies.Runtime.Net40.Conversions.i4FromString("-1", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
                m_IsValidIndexRelativeStorageId = value;
            }
        }
    }


    /// <summary>
    /// Element SizeLocation
    /// </summary>
    [global::LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsMndAttribute("SizeLocation", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ChildElement, typeof(SizeLocationType), false)]
    public SizeLocationType SizeLocation {
        get {
            return m_SizeLocation;
        } set {
            // The value goes through Throw_IfPropertyIsNull before anything else. Any non-null
            // value is then renamed to SizeLocation, whatever name it was built with.
            Throw_IfPropertyIsNull(value, "SizeLocation");
            if (value != null) {
                SetElementName(value, "SizeLocation");
            }
            m_SizeLocation = value;
            NotifyPropertyChanged("SizeLocation");
        }
    }


    /// <summary>
    /// Element Extension
    /// </summary>
    [global::LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Extension", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ChildElement, typeof(ElementLayoutExtensionType))]
    public ElementLayoutExtensionType Extension {
        get {
            return m_Extension;
        } set {
            // Assigning null removes the optional Extension child. A non-null value is renamed to
            // Extension before it is stored.
            if (value == null) {
                m_Extension = null;
            } else {
                SetElementName(value, "Extension");
                m_Extension = value;
            }
            NotifyPropertyChanged("Extension");
        }
    }

    /// <summary>
    /// This returns the same namespace string as Namespace below.
    /// </summary>
    protected override string TargetNamespace {
        get {
            return "http://www.zalrevel.com/Scenario";
        }
    }

    /// <summary>
    /// TargetNamespace
    /// </summary>
    public override string Namespace {
        get {
            return "http://www.zalrevel.com/Scenario";
        }
    }

    /// <summary>
    /// Returns the base XmlObject
    /// </summary>
    public override global::LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
        // The object acts as its own base XmlObject.
        return this;
    }
}
}
