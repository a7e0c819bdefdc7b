/*
 * Models a choice between a SumGradingModel child and a CategoriesGradingModel child. Through the
 * setters, at most one of them is set at a time. Each setter first calls ClearChoice, which nulls
 * both slots and records the name of the newly selected element; ChoiceSelectedElement reports
 * that name. Clone deep-copies whichever child is present, together with the recorded name.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using UInt64 = System.UInt64;

namespace Zalrevel.ScoreFileLib
{
   /// <summary>
   /// Represents a &lt;ScoreReportSettingsType_Choice&gt; element.
   /// </summary>
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Choice, XmlObjectBase.XmlElementType.PseudoElement, "ScoreReportSettingsType_Choice", "", false, false, Conversions.ConversionType.type_none, null, false)]
   public class ScoreReportSettingsType_Choice : XmlCommonBase
   {
      protected SumGradingModelType m_SumGradingModel;
      protected CategoriesGradingModelType m_CategoriesGradingModel;
      /// <summary>
      /// Holds the name of the selected child, or "" when none is selected. Init, ClearChoice and
      /// Clone are the only places that write it.
      /// </summary>
      protected string _validElement;

      /// <summary>
      /// Create a new ScoreReportSettingsType_Choice object.
      /// </summary>
      public ScoreReportSettingsType_Choice()
      {
         _elementName = "ScoreReportSettingsType_Choice";
         Init();
      }

      /// <summary>
      /// Create a new ScoreReportSettingsType_Choice object with an option element name.
      /// </summary>
      /// <param name="elementName">The element name to use instead of the default element name.</param>
      public ScoreReportSettingsType_Choice(string elementName)
      {
         _elementName = elementName;
         Init();
      }

      /// <summary>
      /// Initialise the instance members of the ScoreReportSettingsType_Choice class.
      /// </summary>
      protected override void Init()
      {
         Registration.iRegistrationIndicator = 0;
         m_SumGradingModel = null;
         m_CategoriesGradingModel = null;
         _validElement = "";
      }

      /// <summary>
      /// Clears the currently set value (is one chosen from the choice). This may be used after the Get accessor returns the selected
      /// element.
      /// </summary>
      protected void ClearChoice(string selectedElement)
      {
         // Both slots are nulled whichever one is being set, and that is what keeps the choice
         // exclusive.
         m_SumGradingModel = null;
         m_CategoriesGradingModel = null;
         _validElement = selectedElement;
      }
		
      public override object Clone()
      {
         ScoreReportSettingsType_Choice assigningClassObj = new ScoreReportSettingsType_Choice(_elementName);
         assigningClassObj.m_SumGradingModel = null;
         // Each slot is cloned only when it holds an object, so an empty slot stays null in the
         // copy.
         if (m_SumGradingModel != null)
         {
            assigningClassObj.m_SumGradingModel = (SumGradingModelType)m_SumGradingModel.Clone();
         }
         assigningClassObj.m_CategoriesGradingModel = null;
         if (m_CategoriesGradingModel != null)
         {
            assigningClassObj.m_CategoriesGradingModel = (CategoriesGradingModelType)m_CategoriesGradingModel.Clone();
         }
         assigningClassObj._validElement = _validElement;
         return assigningClassObj;
      }

      protected override string TargetNamespace
      {
         get { return ""; }
      }

      [ElementInfoChoiceClsOpt("SumGradingModel", "", XmlObjectBase.XmlElementType.Element, typeof(SumGradingModelType))]
      public SumGradingModelType SumGradingModel
      {
         get { return m_SumGradingModel; }
         set
         {
            // Example: if CategoriesGradingModel is set, assigning a model here nulls it and
            // records "SumGradingModel". Assigning null instead nulls both slots and records "",
            // so nothing is selected, including a category model that was set before.
            ClearChoice(value == null ? "" : "SumGradingModel");
            if (value == null)
            {
               m_SumGradingModel = null;
               return;
            }
            // The assigned object is passed to SetElementName with this slot's name,
            // "SumGradingModel", before it is stored.
            SetElementName(value, "SumGradingModel");
            m_SumGradingModel = value;
         }
      }

      [ElementInfoChoiceClsOpt("CategoriesGradingModel", "", XmlObjectBase.XmlElementType.Element, typeof(CategoriesGradingModelType))]
      public CategoriesGradingModelType CategoriesGradingModel
      {
         get { return m_CategoriesGradingModel; }
         set
         {
            // Mirrors the SumGradingModel setter: a non-null value clears the sum model and
            // records "CategoriesGradingModel", and null leaves neither child selected.
            ClearChoice(value == null ? "" : "CategoriesGradingModel");
            if (value == null)
            {
               m_CategoriesGradingModel = null;
               return;
            }
            SetElementName(value, "CategoriesGradingModel");
            m_CategoriesGradingModel = value;
         }
      }

      /// <summary>
      /// Inside this class the value is only ever "", "SumGradingModel" or
      /// "CategoriesGradingModel", set by the most recent setter call, Init or Clone.
      /// </summary>
      public string ChoiceSelectedElement
      {
         get { return _validElement; }
      }

      public override string Namespace
      {
         get { return ""; }
      }

      public override XmlObjectBase GetBase()
      {
         return this;
      }
   }
}
