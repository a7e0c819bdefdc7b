using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Class that represents the Xsd schema type VocalSoundResponsesType
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Element,
                            XmlObjectBase.XmlElementType.ComplexType,
                            "VocalSoundResponsesType", "http://www.zalrevel.com/Scenario", true, false,
                            Conversions.ConversionType.None, null, false)]
    public class VocalSoundResponsesType : XmlCommonBase
    {
        protected Zalrevel.ScenarioFile.XmlObjectCollection<VocalSoundResponseType> m_VocalSoundResponseCol; 


        /// <summary>
        /// Initialise an object of type VocalSoundResponsesType
        /// </summary>
        public VocalSoundResponsesType()
        {
            _elementName = "VocalSoundResponsesType";
            Init();
        }

        /// <summary>
        /// Initialise an object of type VocalSoundResponsesType with the given element name
        /// </summary>
        /// <param name="elementName">The name of the element</param>
        public VocalSoundResponsesType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialise the object 
        /// </summary>
        protected override void Init()
        {
		    // This appears to defeat the Silverlight optimizing linker which will remove 
		    // this instance of Registration.
		    Registration.iRegistrationIndicator = 0;

            m_VocalSoundResponseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<VocalSoundResponseType>("VocalSoundResponse",
                                                      "",
                                                      1, -1, false);
        }

		/// <summary>
        /// Clone an object of type VocalSoundResponsesType
        /// </summary>
        /// <returns>An object of type VocalSoundResponsesType that is a copy of the original object</returns>
		public override object Clone()
		{
		    VocalSoundResponsesType cloned = new VocalSoundResponsesType(_elementName);

            foreach (VocalSoundResponseType curItem in m_VocalSoundResponseCol)
            {
                cloned.m_VocalSoundResponseCol.Add((VocalSoundResponseType) curItem.Clone());
            }


			return cloned;
		} 

     
    
        
        protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


#region Class Property Declarations
        /// <summary>
        /// Gets and sets the VocalSoundResponse property.
        /// </summary>
        [ElementInfoSeqClsCol("VocalSoundResponse", "", XmlObjectBase.XmlElementType.ComplexType)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<VocalSoundResponseType> VocalSoundResponseCol
        {
            get
            {
                return m_VocalSoundResponseCol;
            }
        }


#endregion

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
} // End Package namespaces
