/*
 * Holds an ordered collection of Evt items under the element name eventList, read through EvtCol.
 * Init gives each instance its own new collection. Clone fills a new EventList with the result of
 * Clone on each Evt, so the copy does not hold the same Evt objects as the source.
 */
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.ElementGroupTypeNas, 
                   XmlObjectBase.XmlElementType.XmlElementTypeClass, 
                   "eventList", "", true, false, 
                   Conversions.ConversionType.ConvTypeNone, 
                   null, false )]
    public class EventList : XmlCommonBase
    {
        #region LT member variables

        protected XmlObjectCollection<Evt> m_EvtCol;

        #endregion

        #region Constructors

        public EventList() 
        {
            _elementName = "eventList";
            Init();
        }

        public EventList(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;  
        
            // A fresh collection is made on each call, so two EventList instances never share one
            // list.
            m_EvtCol = new XmlObjectCollection<Evt>( "evt", "", 0, -1, false);
        }

        public override object Clone()
        {
            EventList lNew = new EventList( _elementName );
            // Items are added in source order. The cast is needed because Clone returns object.
            foreach( Evt lCur in this.m_EvtCol )
            {
                lNew.m_EvtCol.Add( (Evt)lCur.Clone() );
            }   
            
            return lNew;
        }

        #endregion

        #region LT Properties and objects

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }             
        }

        [ElementInfoSeqClsCol( "evt", 
                               "", 
                               XmlObjectBase.XmlElementType.XmlElementTypeClass )]
        public XmlObjectCollection<Evt> EvtCol
        {
            // There is no setter, so callers add or remove Evt items on the returned collection
            // itself.
            get
            {
                return m_EvtCol;
            }
        }

        #endregion

        #region XmlObjectInterface Members

        public override string Namespace
        {
            get
            {
                return "";
            }   
        }
        
        public override XmlObjectBase GetBase()
        { 
            return this; 
        }   

        #endregion
    }
}
