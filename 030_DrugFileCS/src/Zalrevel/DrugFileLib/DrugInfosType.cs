/*
 * Wraps a list of DrugInfoType records, each held as a DrugInfo element in a single collection
 * created by Init. The type exposes that collection without a setter and deep-copies it in Clone.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;
using System;
using System.Windows;

namespace Zalrevel.DrugFileLib
{
    [XmlObjectInfoAttribute ( XmlObjectBase.XmlElementGroupType.XmlElementGroupSequence , XmlObjectBase.XmlElementType.XmlComplex , "DrugInfosType" , "http://www.zalrevel.com/DrugFile" , true , false , LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Unknown , null , false )]
    public class DrugInfosType : XmlCommonBase
    {
        /// <summary>
        /// The collection is created once per object and never replaced, because DrugInfoCol has no
        /// setter; callers add and remove items on it directly.
        /// </summary>
        protected XmlObjectCollection<DrugInfoType> m_DrugInfoCol ;

        public DrugInfosType ( )
        {
            _elementName = "DrugInfosType" ;
            Init ( ) ;
        }
        public DrugInfosType ( String  elementName )
        {
            _elementName = elementName;
            Init ( ) ;
        }

        protected override void Init ( )
        {
            Registration.iRegistrationIndicator = 0 ;
             m_DrugInfoCol = new XmlObjectCollection<DrugInfoType>("DrugInfo", "", 1, -1, false); 
        }


        /// <summary>
        /// Each item is cloned into the new instance's own collection, so the copy shares no
        /// DrugInfoType objects with the source.
        /// </summary>
        public override object Clone()
        {
            DrugInfosType l_Item = new DrugInfosType(_elementName);
            foreach (DrugInfoType l_Var in m_DrugInfoCol)
            {
                l_Item.m_DrugInfoCol.Add((DrugInfoType)((XmlObjectBase)l_Var).Clone());
            }

            return l_Item;
        }

        protected override  string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile" ;
            }
        }

        [ElementInfoSeqClsColAttribute ( "DrugInfo" , "" , XmlObjectBase.XmlElementType.XmlComplex )]
        public XmlObjectCollection<DrugInfoType> DrugInfoCol
        {
            get
            {
                return m_DrugInfoCol;
            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
    public override XmlObjectBase GetBase()
    {
      return (this);
    }
}
}
