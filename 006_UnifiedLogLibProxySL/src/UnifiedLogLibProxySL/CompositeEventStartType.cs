/*
 * Models the XML element "CompositeEventStartType", which carries a single string attribute,
 * EventId, in the empty namespace. Both constructors set the element name and call Init, which
 * empties EventId. Clone builds a new instance under the same element name and copies the string.
 */
using LiquidTechnologies.Runtime.Silverlight50;
using Conversions = LiquidTechnologies.Runtime.Silverlight50.Conversions;
using WhitespaceUtils = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils;
using ExtendedXmlSerializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlSerializer;
using ExtendedXmlDeserializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlDeserializer;
using LiquidTechnologies.Runtime.Silverlight50.Schema;
using LiquidTechnologies.Runtime.Silverlight50.XPath;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalrevel.UnifiedLogLib {
    
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NoSubstitutionGroup, XmlObjectBase.XmlElementType.Class, "CompositeEventStartType", "", true, false, Conversions.ConversionType.None, null, false)]
    public class CompositeEventStartType : XmlCommonBase {
        
        /// <summary>
        /// EventId has no validity flag, so reading it never throws. Its default is an empty
        /// string.
        /// </summary>
        protected string m_EventId;
        
        public CompositeEventStartType() {
            this._elementName = "CompositeEventStartType";
            Init();
        }
        
        public CompositeEventStartType(string elementName) {
            this._elementName = elementName;
            Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_EventId = "";
        }
        
        public override object Clone() {
            // Init runs inside the constructor, and the single field is then overwritten from the
            // original.
            CompositeEventStartType result = new CompositeEventStartType(_elementName);
            result.m_EventId = this.m_EventId;
            return result;
        }
        
        protected override string TargetNamespace {
            get {
                return "";
            }
        }
        
        [AttributeInfoPrimitive("EventId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventId {
            get {
                return this.m_EventId;
            }
           set {
                // Preserve is applied before the restriction check at index 0, so the check sees
                // the processed text. If the check throws, m_EventId keeps its previous value.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, ((object)(value)));
                 this.m_EventId = value;
            }
        }

        /// <summary>
        /// Namespace and TargetNamespace both report the empty string.
        /// </summary>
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
