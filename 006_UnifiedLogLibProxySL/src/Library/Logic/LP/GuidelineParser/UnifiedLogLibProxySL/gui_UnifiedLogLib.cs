#pragma warning disable 1591

namespace Zalrevel.UnifiedLogLib
{
	using System;
	using System.Xml.Schema;
	using LiquidTechnologies.Runtime.Silverlight50;
	using LiquidTechnologies.Runtime.Silverlight50.Utils;
	using LiquidTechnologies.Runtime.Silverlight50.Validator;
	using LiquidTechnologies.Runtime.Silverlight50.Conversions;
	
	/// <summary>
	/// This class is used to represent the "GuideLineSettings" element and to hold data for the instance of the element used.
	/// </summary>
	/// <remarks>
	/// This data is held within public properties of this class. The details of the XML element that this class represents are in the table below.
	/// <br/><br/>
	/// <b>Documentation for unified-model-guidelinesettings.xsd:</b> 
	/// <div align="left">
	/// <br/>
	/// <table border="1" cellpadding="3" style="border-collapse: collapse; background-color: white" >
	/// <tr>
	/// <th>Type Name</th>
	/// <th>Element XML Name</th>
	/// <th>Element C# Name</th>
	/// <th>Containment</th>
	/// <th>Content</th>
	/// <th>Min</th>
	/// <th>Max</th>
	/// <th>Nillable</th>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>GuidelinesID</td>
	/// <td>GuidelinesID</td>
	/// <td>Element</td>
	/// <td>GuidelinesID</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>UsingDefaultValues</td>
	/// <td>UsingDefaultValues</td>
	/// <td>Element</td>
	/// <td>UsingDefaultValues</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>UseAbsoluteDepth</td>
	/// <td>UseAbsoluteDepth</td>
	/// <td>Element</td>
	/// <td>UseAbsoluteDepth</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>IsOfficial</td>
	/// <td>IsOfficial</td>
	/// <td>Element</td>
	/// <td>IsOfficial</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionDetectDepth</td>
	/// <td>CompressionDetectDepth</td>
	/// <td>Element</td>
	/// <td>CompressionDetectDepth</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionDetectForce</td>
	/// <td>CompressionDetectForce</td>
	/// <td>Element</td>
	/// <td>CompressionDetectForce</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionDepthMin</td>
	/// <td>CompressionDepthMin</td>
	/// <td>Element</td>
	/// <td>CompressionDepthMin</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionDepthMax</td>
	/// <td>CompressionDepthMax</td>
	/// <td>Element</td>
	/// <td>CompressionDepthMax</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionAcceptableReleaseDepth</td>
	/// <td>CompressionAcceptableReleaseDepth</td>
	/// <td>Element</td>
	/// <td>CompressionAcceptableReleaseDepth</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionAcceptableReleaseForce</td>
	/// <td>CompressionAcceptableReleaseForce</td>
	/// <td>Element</td>
	/// <td>CompressionAcceptableReleaseForce</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionRateMin</td>
	/// <td>CompressionRateMin</td>
	/// <td>Element</td>
	/// <td>CompressionRateMin</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionRateMax</td>
	/// <td>CompressionRateMax</td>
	/// <td>Element</td>
	/// <td>CompressionRateMax</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionRateTarget</td>
	/// <td>CompressionRateTarget</td>
	/// <td>Element</td>
	/// <td>CompressionRateTarget</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionInactivityLevel0TimeoutVentilationsOnly</td>
	/// <td>CompressionInactivityLevel0TimeoutVentilationsOnly</td>
	/// <td>Element</td>
	/// <td>CompressionInactivityLevel0TimeoutVentilationsOnly</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionInactivityLevel0TimeoutCPR</td>
	/// <td>CompressionInactivityLevel0TimeoutCPR</td>
	/// <td>Element</td>
	/// <td>CompressionInactivityLevel0TimeoutCPR</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionInactivityLevel1Timeout</td>
	/// <td>CompressionInactivityLevel1Timeout</td>
	/// <td>Element</td>
	/// <td>CompressionInactivityLevel1Timeout</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionInactivityLevel2Timeout</td>
	/// <td>CompressionInactivityLevel2Timeout</td>
	/// <td>Element</td>
	/// <td>CompressionInactivityLevel2Timeout</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionInactivityLevel3Timeout</td>
	/// <td>CompressionInactivityLevel3Timeout</td>
	/// <td>Element</td>
	/// <td>CompressionInactivityLevel3Timeout</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>MinimumAcceptedFlowtimePercentageCompressionsOnly</td>
	/// <td>MinimumAcceptedFlowtimePercentageCompressionsOnly</td>
	/// <td>Element</td>
	/// <td>MinimumAcceptedFlowtimePercentageCompressionsOnly</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>MinimumAcceptedFlowtimePercentageSingleRescuerCPR</td>
	/// <td>MinimumAcceptedFlowtimePercentageSingleRescuerCPR</td>
	/// <td>Element</td>
	/// <td>MinimumAcceptedFlowtimePercentageSingleRescuerCPR</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>MinimumAcceptedFlowtimePercentageTwoRescuerCPR</td>
	/// <td>MinimumAcceptedFlowtimePercentageTwoRescuerCPR</td>
	/// <td>Element</td>
	/// <td>MinimumAcceptedFlowtimePercentageTwoRescuerCPR</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationDetectVolume</td>
	/// <td>VentilationDetectVolume</td>
	/// <td>Element</td>
	/// <td>VentilationDetectVolume</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationVolumeMin</td>
	/// <td>VentilationVolumeMin</td>
	/// <td>Element</td>
	/// <td>VentilationVolumeMin</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationVolumeMax</td>
	/// <td>VentilationVolumeMax</td>
	/// <td>Element</td>
	/// <td>VentilationVolumeMax</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMinDuringCPR</td>
	/// <td>VentilationRateMinDuringCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateMinDuringCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMaxDuringCPR</td>
	/// <td>VentilationRateMaxDuringCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateMaxDuringCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateTargetDuringCPR</td>
	/// <td>VentilationRateTargetDuringCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateTargetDuringCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMinDuringTwoRescuerCPR</td>
	/// <td>VentilationRateMinDuringTwoRescuerCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateMinDuringTwoRescuerCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMaxDuringTwoRescuerCPR</td>
	/// <td>VentilationRateMaxDuringTwoRescuerCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateMaxDuringTwoRescuerCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateTargetDuringTwoRescuerCPR</td>
	/// <td>VentilationRateTargetDuringTwoRescuerCPR</td>
	/// <td>Element</td>
	/// <td>VentilationRateTargetDuringTwoRescuerCPR</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMinForVentilationsOnly</td>
	/// <td>VentilationRateMinForVentilationsOnly</td>
	/// <td>Element</td>
	/// <td>VentilationRateMinForVentilationsOnly</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateMaxForVentilationsOnly</td>
	/// <td>VentilationRateMaxForVentilationsOnly</td>
	/// <td>Element</td>
	/// <td>VentilationRateMaxForVentilationsOnly</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationRateTargetForVentilationsOnly</td>
	/// <td>VentilationRateTargetForVentilationsOnly</td>
	/// <td>Element</td>
	/// <td>VentilationRateTargetForVentilationsOnly</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationInflationTimeMin</td>
	/// <td>VentilationInflationTimeMin</td>
	/// <td>Element</td>
	/// <td>VentilationInflationTimeMin</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationInflationTimeMax</td>
	/// <td>VentilationInflationTimeMax</td>
	/// <td>Element</td>
	/// <td>VentilationInflationTimeMax</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationInactivityTimeout</td>
	/// <td>VentilationInactivityTimeout</td>
	/// <td>Element</td>
	/// <td>VentilationInactivityTimeout</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionsBetweenVentilations</td>
	/// <td>CompressionsBetweenVentilations</td>
	/// <td>Element</td>
	/// <td>CompressionsBetweenVentilations</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionsBetweenVentilationsTwoRescuer</td>
	/// <td>CompressionsBetweenVentilationsTwoRescuer</td>
	/// <td>Element</td>
	/// <td>CompressionsBetweenVentilationsTwoRescuer</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>VentilationsBetweenCompressions</td>
	/// <td>VentilationsBetweenCompressions</td>
	/// <td>Element</td>
	/// <td>VentilationsBetweenCompressions</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>UsingHandPosForScore</td>
	/// <td>UsingHandPosForScore</td>
	/// <td>Element</td>
	/// <td>UsingHandPosForScore</td>
	/// <td>1</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>AedTimeFirstCompression</td>
	/// <td>AedTimeFirstCompression</td>
	/// <td>Element</td>
	/// <td>AedTimeFirstCompression</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>AedTimePads</td>
	/// <td>AedTimePads</td>
	/// <td>Element</td>
	/// <td>AedTimePads</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>AedTimeShock</td>
	/// <td>AedTimeShock</td>
	/// <td>Element</td>
	/// <td>AedTimeShock</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>AedEvaluationType</td>
	/// <td>AedEvaluationType</td>
	/// <td>Element</td>
	/// <td>AedEvaluationType</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>EvaluationType</td>
	/// <td>EvaluationType</td>
	/// <td>Element</td>
	/// <td>EvaluationType</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>NumPreVentilations</td>
	/// <td>NumPreVentilations</td>
	/// <td>Element</td>
	/// <td>NumPreVentilations</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionTooDeepIsValid</td>
	/// <td>CompressionTooDeepIsValid</td>
	/// <td>Element</td>
	/// <td>CompressionTooDeepIsValid</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>PreVentilationsUsage</td>
	/// <td>PreVentilationsUsage</td>
	/// <td>Element</td>
	/// <td>PreVentilationsUsage</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>PreVentilationsMax</td>
	/// <td>PreVentilationsMax</td>
	/// <td>Element</td>
	/// <td>PreVentilationsMax</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>PreVentilationsMin</td>
	/// <td>PreVentilationsMin</td>
	/// <td>Element</td>
	/// <td>PreVentilationsMin</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// <tr>
	/// <td>GuideLineSettings </td>
	/// <td>CompressionTooDeepSetting</td>
	/// <td>CompressionTooDeepSetting</td>
	/// <td>Element</td>
	/// <td>CompressionTooDeepSetting</td>
	/// <td>0</td>
	/// <td>1</td>
	/// <td>false</td>
	/// </tr>
	/// </table>
	/// </div>
	/// </remarks>

	[XmlObjectInfo(XmlElementGroupType.Sequence, XmlElementType.Element, "GuideLineSettings", "", true, false, ConversionType.None, null, false)]
	public class GuideLineSettings : XmlCommonBase
	{	
		protected GuidelinesID m_GuidelinesID;
		protected UsingDefaultValues m_UsingDefaultValues;
		protected UseAbsoluteDepth m_UseAbsoluteDepth;
		protected IsOfficial m_IsOfficial;
		protected CompressionDetectDepth m_CompressionDetectDepth;
		protected CompressionDetectForce m_CompressionDetectForce;
		protected CompressionDepthMin m_CompressionDepthMin;
		protected CompressionDepthMax m_CompressionDepthMax;
		protected CompressionAcceptableReleaseDepth m_CompressionAcceptableReleaseDepth;
		protected CompressionAcceptableReleaseForce m_CompressionAcceptableReleaseForce;
		protected CompressionRateMin m_CompressionRateMin;
		protected CompressionRateMax m_CompressionRateMax;
		protected CompressionRateTarget m_CompressionRateTarget;
		protected CompressionInactivityLevel0TimeoutVentilationsOnly m_CompressionInactivityLevel0TimeoutVentilationsOnly;
		protected CompressionInactivityLevel0TimeoutCPR m_CompressionInactivityLevel0TimeoutCPR;
		protected CompressionInactivityLevel1Timeout m_CompressionInactivityLevel1Timeout;
		protected CompressionInactivityLevel2Timeout m_CompressionInactivityLevel2Timeout;
		protected CompressionInactivityLevel3Timeout m_CompressionInactivityLevel3Timeout;
		protected MinimumAcceptedFlowtimePercentageCompressionsOnly m_MinimumAcceptedFlowtimePercentageCompressionsOnly;
		protected MinimumAcceptedFlowtimePercentageSingleRescuerCPR m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR;
		protected MinimumAcceptedFlowtimePercentageTwoRescuerCPR m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR;
		protected VentilationDetectVolume m_VentilationDetectVolume;
		protected VentilationVolumeMin m_VentilationVolumeMin;
		protected VentilationVolumeMax m_VentilationVolumeMax;
		protected VentilationRateMinDuringCPR m_VentilationRateMinDuringCPR;
		protected VentilationRateMaxDuringCPR m_VentilationRateMaxDuringCPR;
		protected VentilationRateTargetDuringCPR m_VentilationRateTargetDuringCPR;
		protected VentilationRateMinDuringTwoRescuerCPR m_VentilationRateMinDuringTwoRescuerCPR;
		protected VentilationRateMaxDuringTwoRescuerCPR m_VentilationRateMaxDuringTwoRescuerCPR;
		protected VentilationRateTargetDuringTwoRescuerCPR m_VentilationRateTargetDuringTwoRescuerCPR;
		protected VentilationRateMinForVentilationsOnly m_VentilationRateMinForVentilationsOnly;
		protected VentilationRateMaxForVentilationsOnly m_VentilationRateMaxForVentilationsOnly;
		protected VentilationRateTargetForVentilationsOnly m_VentilationRateTargetForVentilationsOnly;
		protected VentilationInflationTimeMin m_VentilationInflationTimeMin;
		protected VentilationInflationTimeMax m_VentilationInflationTimeMax;
		protected VentilationInactivityTimeout m_VentilationInactivityTimeout;
		protected CompressionsBetweenVentilations m_CompressionsBetweenVentilations;
		protected CompressionsBetweenVentilationsTwoRescuer m_CompressionsBetweenVentilationsTwoRescuer;
		protected VentilationsBetweenCompressions m_VentilationsBetweenCompressions;
		protected UsingHandPosForScore m_UsingHandPosForScore;
		protected AedTimeFirstCompression m_AedTimeFirstCompression;
		protected AedTimePads m_AedTimePads;
		protected AedTimeShock m_AedTimeShock;
		protected AedEvaluationType m_AedEvaluationType;
		protected EvaluationType m_EvaluationType;
		protected NumPreVentilations m_NumPreVentilations;
		protected CompressionTooDeepIsValid m_CompressionTooDeepIsValid;
		protected PreVentilationsUsage m_PreVentilationsUsage;
		protected PreVentilationsMax m_PreVentilationsMax;
		protected PreVentilationsMin m_PreVentilationsMin;
		protected CompressionTooDeepSetting m_CompressionTooDeepSetting;
		
		//
		// Constructor
		//

		/// <summary>
		/// Initialises a new instance of the <see cref="GuideLineSettings"/> class
		/// using the default element name.
		/// </summary>
		public GuideLineSettings() : base () 
		{
			// The default constructor names the element "GuideLineSettings", the root name in the
			// schema table; the other constructor takes a name from the caller instead.
			this._elementName = "GuideLineSettings" ;
			this.Init();
		}
		
		/// <summary>
		/// Initialises a new instance of the <see cref="GuideLineSettings"/> class
		/// using an element name supplied by the derived class.
		/// </summary>
		/// <param name="elementName">The name of the element to use.</param>
		public GuideLineSettings(string elementName) : base () 
		{		
			// A derived class, or a caller placing this content under another tag, supplies the
			// element name here. Init still runs afterwards, so every child starts in the same
			// state as with the default constructor.
			this._elementName = elementName;
			this.Init();
		}
		
		
		protected override void Init()
		{
			// Init runs on every construction, including the one inside Clone, so this indicator
			// goes back to 0 each time an instance of this class is built.
			Registration.iRegistrationIndicator = 0;
			// Every element with a minimum of 1 in the schema table gets a fresh child object
			// here, already named after its tag. Until a caller fills them in, these children hold
			// whatever default their own types give them.
			this.m_GuidelinesID = new GuidelinesID( "GuidelinesID" );
			this.m_UsingDefaultValues = new UsingDefaultValues( "UsingDefaultValues" );
			this.m_UseAbsoluteDepth = new UseAbsoluteDepth( "UseAbsoluteDepth" );
			this.m_IsOfficial = new IsOfficial( "IsOfficial" );
			this.m_CompressionDetectDepth = new CompressionDetectDepth( "CompressionDetectDepth" );
			this.m_CompressionDetectForce = new CompressionDetectForce( "CompressionDetectForce" );
			this.m_CompressionDepthMin = new CompressionDepthMin( "CompressionDepthMin" );
			this.m_CompressionDepthMax = new CompressionDepthMax( "CompressionDepthMax" );
			this.m_CompressionAcceptableReleaseDepth = new CompressionAcceptableReleaseDepth( "CompressionAcceptableReleaseDepth" );
			this.m_CompressionAcceptableReleaseForce = new CompressionAcceptableReleaseForce( "CompressionAcceptableReleaseForce" );
			this.m_CompressionRateMin = new CompressionRateMin( "CompressionRateMin" );
			this.m_CompressionRateMax = new CompressionRateMax( "CompressionRateMax" );
			this.m_CompressionRateTarget = new CompressionRateTarget( "CompressionRateTarget" );
			this.m_CompressionInactivityLevel0TimeoutVentilationsOnly = new CompressionInactivityLevel0TimeoutVentilationsOnly( "CompressionInactivityLevel0TimeoutVentilationsOnly" );
			this.m_CompressionInactivityLevel0TimeoutCPR = new CompressionInactivityLevel0TimeoutCPR( "CompressionInactivityLevel0TimeoutCPR" );
			this.m_CompressionInactivityLevel1Timeout = new CompressionInactivityLevel1Timeout( "CompressionInactivityLevel1Timeout" );
			this.m_CompressionInactivityLevel2Timeout = new CompressionInactivityLevel2Timeout( "CompressionInactivityLevel2Timeout" );
			this.m_CompressionInactivityLevel3Timeout = new CompressionInactivityLevel3Timeout( "CompressionInactivityLevel3Timeout" );
			this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = new MinimumAcceptedFlowtimePercentageCompressionsOnly( "MinimumAcceptedFlowtimePercentageCompressionsOnly" );
			this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = new MinimumAcceptedFlowtimePercentageSingleRescuerCPR( "MinimumAcceptedFlowtimePercentageSingleRescuerCPR" );
			this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = new MinimumAcceptedFlowtimePercentageTwoRescuerCPR( "MinimumAcceptedFlowtimePercentageTwoRescuerCPR" );
			this.m_VentilationDetectVolume = new VentilationDetectVolume( "VentilationDetectVolume" );
			this.m_VentilationVolumeMin = new VentilationVolumeMin( "VentilationVolumeMin" );
			this.m_VentilationVolumeMax = new VentilationVolumeMax( "VentilationVolumeMax" );
			// Elements with a minimum of 0 start as null, meaning the element is absent. They stay
			// null until a value is assigned through their property, which accepts null to remove
			// them again.
			this.m_VentilationRateMinDuringCPR = null; 
			this.m_VentilationRateMaxDuringCPR = null; 
			this.m_VentilationRateTargetDuringCPR = null; 
			this.m_VentilationRateMinDuringTwoRescuerCPR = null; 
			this.m_VentilationRateMaxDuringTwoRescuerCPR = null; 
			this.m_VentilationRateTargetDuringTwoRescuerCPR = null; 
			this.m_VentilationRateMinForVentilationsOnly = null; 
			this.m_VentilationRateMaxForVentilationsOnly = null; 
			this.m_VentilationRateTargetForVentilationsOnly = null; 
			// The mandatory elements resume here. The order of these assignments matches the
			// sequence in the schema table, so keep new members in the table's order.
			this.m_VentilationInflationTimeMin = new VentilationInflationTimeMin( "VentilationInflationTimeMin" );
			this.m_VentilationInflationTimeMax = new VentilationInflationTimeMax( "VentilationInflationTimeMax" );
			this.m_VentilationInactivityTimeout = new VentilationInactivityTimeout( "VentilationInactivityTimeout" );
			this.m_CompressionsBetweenVentilations = new CompressionsBetweenVentilations( "CompressionsBetweenVentilations" );
			this.m_CompressionsBetweenVentilationsTwoRescuer = new CompressionsBetweenVentilationsTwoRescuer( "CompressionsBetweenVentilationsTwoRescuer" );
			this.m_VentilationsBetweenCompressions = new VentilationsBetweenCompressions( "VentilationsBetweenCompressions" );
			this.m_UsingHandPosForScore = new UsingHandPosForScore( "UsingHandPosForScore" );
			// This optional block covers every element from AedTimeFirstCompression to
			// CompressionTooDeepSetting. All of them start absent, like the ventilation rate
			// elements above.
			this.m_AedTimeFirstCompression = null; 
			this.m_AedTimePads = null; 
			this.m_AedTimeShock = null; 
			this.m_AedEvaluationType = null; 
			this.m_EvaluationType = null; 
			this.m_NumPreVentilations = null; 
			this.m_CompressionTooDeepIsValid = null; 
			this.m_PreVentilationsUsage = null; 
			this.m_PreVentilationsMax = null; 
			this.m_PreVentilationsMin = null; 
			this.m_CompressionTooDeepSetting = null; 
		}

		/// <summary>
		/// Returns a new instance of this object which has the same values as this current instance.
		/// </summary>
		/// <returns>Returns an instance of an <see cref="object"/> that represents the same values as this current instance.</returns>
		public override object Clone()
		{
			// The copy keeps this instance's element name, so a renamed instance clones under the
			// same tag. Its constructor has already run Init, so mandatory children exist on the
			// copy before any of the steps below.
			GuideLineSettings thisClone = new GuideLineSettings( this._elementName );

  			// Each field is first set to null on the copy. This undoes the default child Init just
  			// created, so a null field on the source stays null on the copy. If this reset were
  			// removed, a missing mandatory child would come back as an empty default object.
  			thisClone.m_GuidelinesID = null;
			if ( this.m_GuidelinesID != null )
			{
				// The copy gets the object returned by the child's own Clone, reached through
				// XmlObjectBase. The clone and the source therefore never hold the same child
				// reference, and the cast back to the concrete type fails if that Clone returns
				// another type.
				thisClone.m_GuidelinesID = (GuidelinesID) ( (XmlObjectBase) this.m_GuidelinesID).Clone() ;
			}

  			thisClone.m_UsingDefaultValues = null;
			if ( this.m_UsingDefaultValues != null )
			{
				thisClone.m_UsingDefaultValues = (UsingDefaultValues) ( (XmlObjectBase) this.m_UsingDefaultValues).Clone() ;
			}

  			thisClone.m_UseAbsoluteDepth = null;
			if ( this.m_UseAbsoluteDepth != null )
			{
				thisClone.m_UseAbsoluteDepth = (UseAbsoluteDepth) ( (XmlObjectBase) this.m_UseAbsoluteDepth).Clone() ;
			}

  			thisClone.m_IsOfficial = null;
			if ( this.m_IsOfficial != null )
			{
				thisClone.m_IsOfficial = (IsOfficial) ( (XmlObjectBase) this.m_IsOfficial).Clone() ;
			}

  			thisClone.m_CompressionDetectDepth = null;
			if ( this.m_CompressionDetectDepth != null )
			{
				thisClone.m_CompressionDetectDepth = (CompressionDetectDepth) ( (XmlObjectBase) this.m_CompressionDetectDepth).Clone() ;
			}

  			thisClone.m_CompressionDetectForce = null;
			if ( this.m_CompressionDetectForce != null )
			{
				thisClone.m_CompressionDetectForce = (CompressionDetectForce) ( (XmlObjectBase) this.m_CompressionDetectForce).Clone() ;
			}

  			thisClone.m_CompressionDepthMin = null;
			if ( this.m_CompressionDepthMin != null )
			{
				thisClone.m_CompressionDepthMin = (CompressionDepthMin) ( (XmlObjectBase) this.m_CompressionDepthMin).Clone() ;
			}

  			thisClone.m_CompressionDepthMax = null;
			if ( this.m_CompressionDepthMax != null )
			{
				thisClone.m_CompressionDepthMax = (CompressionDepthMax) ( (XmlObjectBase) this.m_CompressionDepthMax).Clone() ;
			}

  			thisClone.m_CompressionAcceptableReleaseDepth = null;
			if ( this.m_CompressionAcceptableReleaseDepth != null )
			{
				thisClone.m_CompressionAcceptableReleaseDepth = (CompressionAcceptableReleaseDepth) ( (XmlObjectBase) this.m_CompressionAcceptableReleaseDepth).Clone() ;
			}

  			thisClone.m_CompressionAcceptableReleaseForce = null;
			if ( this.m_CompressionAcceptableReleaseForce != null )
			{
				thisClone.m_CompressionAcceptableReleaseForce = (CompressionAcceptableReleaseForce) ( (XmlObjectBase) this.m_CompressionAcceptableReleaseForce).Clone() ;
			}

  			thisClone.m_CompressionRateMin = null;
			if ( this.m_CompressionRateMin != null )
			{
				thisClone.m_CompressionRateMin = (CompressionRateMin) ( (XmlObjectBase) this.m_CompressionRateMin).Clone() ;
			}

  			thisClone.m_CompressionRateMax = null;
			if ( this.m_CompressionRateMax != null )
			{
				thisClone.m_CompressionRateMax = (CompressionRateMax) ( (XmlObjectBase) this.m_CompressionRateMax).Clone() ;
			}

  			thisClone.m_CompressionRateTarget = null;
			if ( this.m_CompressionRateTarget != null )
			{
				thisClone.m_CompressionRateTarget = (CompressionRateTarget) ( (XmlObjectBase) this.m_CompressionRateTarget).Clone() ;
			}

  			thisClone.m_CompressionInactivityLevel0TimeoutVentilationsOnly = null;
			if ( this.m_CompressionInactivityLevel0TimeoutVentilationsOnly != null )
			{
				thisClone.m_CompressionInactivityLevel0TimeoutVentilationsOnly = (CompressionInactivityLevel0TimeoutVentilationsOnly) ( (XmlObjectBase) this.m_CompressionInactivityLevel0TimeoutVentilationsOnly).Clone() ;
			}

  			thisClone.m_CompressionInactivityLevel0TimeoutCPR = null;
			if ( this.m_CompressionInactivityLevel0TimeoutCPR != null )
			{
				thisClone.m_CompressionInactivityLevel0TimeoutCPR = (CompressionInactivityLevel0TimeoutCPR) ( (XmlObjectBase) this.m_CompressionInactivityLevel0TimeoutCPR).Clone() ;
			}

  			thisClone.m_CompressionInactivityLevel1Timeout = null;
			if ( this.m_CompressionInactivityLevel1Timeout != null )
			{
				thisClone.m_CompressionInactivityLevel1Timeout = (CompressionInactivityLevel1Timeout) ( (XmlObjectBase) this.m_CompressionInactivityLevel1Timeout).Clone() ;
			}

  			thisClone.m_CompressionInactivityLevel2Timeout = null;
			if ( this.m_CompressionInactivityLevel2Timeout != null )
			{
				thisClone.m_CompressionInactivityLevel2Timeout = (CompressionInactivityLevel2Timeout) ( (XmlObjectBase) this.m_CompressionInactivityLevel2Timeout).Clone() ;
			}

  			thisClone.m_CompressionInactivityLevel3Timeout = null;
			if ( this.m_CompressionInactivityLevel3Timeout != null )
			{
				thisClone.m_CompressionInactivityLevel3Timeout = (CompressionInactivityLevel3Timeout) ( (XmlObjectBase) this.m_CompressionInactivityLevel3Timeout).Clone() ;
			}

  			thisClone.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = null;
			if ( this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly != null )
			{
				thisClone.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = (MinimumAcceptedFlowtimePercentageCompressionsOnly) ( (XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly).Clone() ;
			}

  			thisClone.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = null;
			if ( this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR != null )
			{
				thisClone.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = (MinimumAcceptedFlowtimePercentageSingleRescuerCPR) ( (XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR).Clone() ;
			}

  			thisClone.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = null;
			if ( this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR != null )
			{
				thisClone.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = (MinimumAcceptedFlowtimePercentageTwoRescuerCPR) ( (XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR).Clone() ;
			}

  			thisClone.m_VentilationDetectVolume = null;
			if ( this.m_VentilationDetectVolume != null )
			{
				thisClone.m_VentilationDetectVolume = (VentilationDetectVolume) ( (XmlObjectBase) this.m_VentilationDetectVolume).Clone() ;
			}

  			thisClone.m_VentilationVolumeMin = null;
			if ( this.m_VentilationVolumeMin != null )
			{
				thisClone.m_VentilationVolumeMin = (VentilationVolumeMin) ( (XmlObjectBase) this.m_VentilationVolumeMin).Clone() ;
			}

  			thisClone.m_VentilationVolumeMax = null;
			if ( this.m_VentilationVolumeMax != null )
			{
				thisClone.m_VentilationVolumeMax = (VentilationVolumeMax) ( (XmlObjectBase) this.m_VentilationVolumeMax).Clone() ;
			}

  			// For optional elements the null reset matters most. An element the source leaves out
  			// stays left out on the copy, instead of appearing as an empty element when written.
  			thisClone.m_VentilationRateMinDuringCPR = null;
			if ( this.m_VentilationRateMinDuringCPR != null )
			{
				thisClone.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR) ( (XmlObjectBase) this.m_VentilationRateMinDuringCPR).Clone() ;
			}

  			thisClone.m_VentilationRateMaxDuringCPR = null;
			if ( this.m_VentilationRateMaxDuringCPR != null )
			{
				thisClone.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR) ( (XmlObjectBase) this.m_VentilationRateMaxDuringCPR).Clone() ;
			}

  			thisClone.m_VentilationRateTargetDuringCPR = null;
			if ( this.m_VentilationRateTargetDuringCPR != null )
			{
				thisClone.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR) ( (XmlObjectBase) this.m_VentilationRateTargetDuringCPR).Clone() ;
			}

  			thisClone.m_VentilationRateMinDuringTwoRescuerCPR = null;
			if ( this.m_VentilationRateMinDuringTwoRescuerCPR != null )
			{
				thisClone.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR) ( (XmlObjectBase) this.m_VentilationRateMinDuringTwoRescuerCPR).Clone() ;
			}

  			thisClone.m_VentilationRateMaxDuringTwoRescuerCPR = null;
			if ( this.m_VentilationRateMaxDuringTwoRescuerCPR != null )
			{
				thisClone.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR) ( (XmlObjectBase) this.m_VentilationRateMaxDuringTwoRescuerCPR).Clone() ;
			}

  			thisClone.m_VentilationRateTargetDuringTwoRescuerCPR = null;
			if ( this.m_VentilationRateTargetDuringTwoRescuerCPR != null )
			{
				thisClone.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR) ( (XmlObjectBase) this.m_VentilationRateTargetDuringTwoRescuerCPR).Clone() ;
			}

  			thisClone.m_VentilationRateMinForVentilationsOnly = null;
			if ( this.m_VentilationRateMinForVentilationsOnly != null )
			{
				thisClone.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly) ( (XmlObjectBase) this.m_VentilationRateMinForVentilationsOnly).Clone() ;
			}

  			thisClone.m_VentilationRateMaxForVentilationsOnly = null;
			if ( this.m_VentilationRateMaxForVentilationsOnly != null )
			{
				thisClone.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly) ( (XmlObjectBase) this.m_VentilationRateMaxForVentilationsOnly).Clone() ;
			}

  			thisClone.m_VentilationRateTargetForVentilationsOnly = null;
			if ( this.m_VentilationRateTargetForVentilationsOnly != null )
			{
				thisClone.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly) ( (XmlObjectBase) this.m_VentilationRateTargetForVentilationsOnly).Clone() ;
			}

  			thisClone.m_VentilationInflationTimeMin = null;
			if ( this.m_VentilationInflationTimeMin != null )
			{
				thisClone.m_VentilationInflationTimeMin = (VentilationInflationTimeMin) ( (XmlObjectBase) this.m_VentilationInflationTimeMin).Clone() ;
			}

  			thisClone.m_VentilationInflationTimeMax = null;
			if ( this.m_VentilationInflationTimeMax != null )
			{
				thisClone.m_VentilationInflationTimeMax = (VentilationInflationTimeMax) ( (XmlObjectBase) this.m_VentilationInflationTimeMax).Clone() ;
			}

  			thisClone.m_VentilationInactivityTimeout = null;
			if ( this.m_VentilationInactivityTimeout != null )
			{
				thisClone.m_VentilationInactivityTimeout = (VentilationInactivityTimeout) ( (XmlObjectBase) this.m_VentilationInactivityTimeout).Clone() ;
			}

  			thisClone.m_CompressionsBetweenVentilations = null;
			if ( this.m_CompressionsBetweenVentilations != null )
			{
				thisClone.m_CompressionsBetweenVentilations = (CompressionsBetweenVentilations) ( (XmlObjectBase) this.m_CompressionsBetweenVentilations).Clone() ;
			}

  			thisClone.m_CompressionsBetweenVentilationsTwoRescuer = null;
			if ( this.m_CompressionsBetweenVentilationsTwoRescuer != null )
			{
				thisClone.m_CompressionsBetweenVentilationsTwoRescuer = (CompressionsBetweenVentilationsTwoRescuer) ( (XmlObjectBase) this.m_CompressionsBetweenVentilationsTwoRescuer).Clone() ;
			}

  			thisClone.m_VentilationsBetweenCompressions = null;
			if ( this.m_VentilationsBetweenCompressions != null )
			{
				thisClone.m_VentilationsBetweenCompressions = (VentilationsBetweenCompressions) ( (XmlObjectBase) this.m_VentilationsBetweenCompressions).Clone() ;
			}

  			thisClone.m_UsingHandPosForScore = null;
			if ( this.m_UsingHandPosForScore != null )
			{
				thisClone.m_UsingHandPosForScore = (UsingHandPosForScore) ( (XmlObjectBase) this.m_UsingHandPosForScore).Clone() ;
			}

  			thisClone.m_AedTimeFirstCompression = null;
			if ( this.m_AedTimeFirstCompression != null )
			{
				thisClone.m_AedTimeFirstCompression = (AedTimeFirstCompression) ( (XmlObjectBase) this.m_AedTimeFirstCompression).Clone() ;
			}

  			thisClone.m_AedTimePads = null;
			if ( this.m_AedTimePads != null )
			{
				thisClone.m_AedTimePads = (AedTimePads) ( (XmlObjectBase) this.m_AedTimePads).Clone() ;
			}

  			thisClone.m_AedTimeShock = null;
			if ( this.m_AedTimeShock != null )
			{
				thisClone.m_AedTimeShock = (AedTimeShock) ( (XmlObjectBase) this.m_AedTimeShock).Clone() ;
			}

  			thisClone.m_AedEvaluationType = null;
			if ( this.m_AedEvaluationType != null )
			{
				thisClone.m_AedEvaluationType = (AedEvaluationType) ( (XmlObjectBase) this.m_AedEvaluationType).Clone() ;
			}

  			thisClone.m_EvaluationType = null;
			if ( this.m_EvaluationType != null )
			{
				thisClone.m_EvaluationType = (EvaluationType) ( (XmlObjectBase) this.m_EvaluationType).Clone() ;
			}

  			thisClone.m_NumPreVentilations = null;
			if ( this.m_NumPreVentilations != null )
			{
				thisClone.m_NumPreVentilations = (NumPreVentilations) ( (XmlObjectBase) this.m_NumPreVentilations).Clone() ;
			}

  			thisClone.m_CompressionTooDeepIsValid = null;
			if ( this.m_CompressionTooDeepIsValid != null )
			{
				thisClone.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid) ( (XmlObjectBase) this.m_CompressionTooDeepIsValid).Clone() ;
			}

  			thisClone.m_PreVentilationsUsage = null;
			if ( this.m_PreVentilationsUsage != null )
			{
				thisClone.m_PreVentilationsUsage = (PreVentilationsUsage) ( (XmlObjectBase) this.m_PreVentilationsUsage).Clone() ;
			}

  			thisClone.m_PreVentilationsMax = null;
			if ( this.m_PreVentilationsMax != null )
			{
				thisClone.m_PreVentilationsMax = (PreVentilationsMax) ( (XmlObjectBase) this.m_PreVentilationsMax).Clone() ;
			}

  			thisClone.m_PreVentilationsMin = null;
			if ( this.m_PreVentilationsMin != null )
			{
				thisClone.m_PreVentilationsMin = (PreVentilationsMin) ( (XmlObjectBase) this.m_PreVentilationsMin).Clone() ;
			}

  			thisClone.m_CompressionTooDeepSetting = null;
			if ( this.m_CompressionTooDeepSetting != null )
			{
				thisClone.m_CompressionTooDeepSetting = (CompressionTooDeepSetting) ( (XmlObjectBase) this.m_CompressionTooDeepSetting).Clone() ;
			}

			// Every field, mandatory or optional, has been replaced or nulled above. Nothing the
			// copy holds is shared by reference with this instance.
			return thisClone;
		}
		
		/// <summary>
		/// TargetNamespace Property. 
		/// <br/><br/>
		/// Returns the namespace of this instance of <see cref="GuideLineSettings"/>
		/// If the parent <see cref="XmlDocCommonBase"/> is registered as "defining" this type the defined namespace is returned.
		/// </summary>
		/// <remarks>
		/// This property returns the namespace that is used for created the XML for this instance of the class.
		/// </remarks>
		protected override string TargetNamespace
		{
			get 
			{
				// Elements of this type are written with no namespace, matching the empty
				// namespace given in every element attribute below.
				return "";
			}
		}
		
		//
		// elements
		//
		
		/// <summary>
		/// GuidelinesID Property. 
		/// From this object's XML element you can get the value of the GuidelinesID element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("GuidelinesID", "", XmlElementType.Element, typeof(GuidelinesID), false)]
		public GuidelinesID GuidelinesID
		{
			get {			
				return this.m_GuidelinesID;
			}
	
			set {
				// This element is mandatory (minimum 1), so a null assignment is rejected before
				// the field is touched. The field therefore keeps its old child when the check
				// fails.
				Throw_IfPropertyIsNull(value, "GuidelinesID");
				// The assigned object is renamed to this property's tag. An object built with
				// another name, or taken from another property, is then written here as
				// GuidelinesID.
				if (value != null) SetElementName((XmlObjectBase)value, "GuidelinesID");
				this.m_GuidelinesID = value;
			}
		}
		
		/// <summary>
		/// UsingDefaultValues Property. 
		/// From this object's XML element you can get the value of the UsingDefaultValues element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("UsingDefaultValues", "", XmlElementType.Element, typeof(UsingDefaultValues), false)]
		public UsingDefaultValues UsingDefaultValues
		{
			get {			
				return this.m_UsingDefaultValues;
			}
	
			set {
				// Mandatory like GuidelinesID: null is rejected, and a non-null object is renamed
				// to this tag before it is stored.
				Throw_IfPropertyIsNull(value, "UsingDefaultValues");
				if (value != null) SetElementName((XmlObjectBase)value, "UsingDefaultValues");
				this.m_UsingDefaultValues = value;
			}
		}
		
		/// <summary>
		/// UseAbsoluteDepth Property. 
		/// From this object's XML element you can get the value of the UseAbsoluteDepth element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("UseAbsoluteDepth", "", XmlElementType.Element, typeof(UseAbsoluteDepth), false)]
		public UseAbsoluteDepth UseAbsoluteDepth
		{
			get {			
				return this.m_UseAbsoluteDepth;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "UseAbsoluteDepth");
				if (value != null) SetElementName((XmlObjectBase)value, "UseAbsoluteDepth");
				this.m_UseAbsoluteDepth = value;
			}
		}
		
		/// <summary>
		/// IsOfficial Property. 
		/// From this object's XML element you can get the value of the IsOfficial element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("IsOfficial", "", XmlElementType.Element, typeof(IsOfficial), false)]
		public IsOfficial IsOfficial
		{
			get {			
				return this.m_IsOfficial;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "IsOfficial");
				if (value != null) SetElementName((XmlObjectBase)value, "IsOfficial");
				this.m_IsOfficial = value;
			}
		}
		
		/// <summary>
		/// CompressionDetectDepth Property. 
		/// From this object's XML element you can get the value of the CompressionDetectDepth element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionDetectDepth", "", XmlElementType.Element, typeof(CompressionDetectDepth), false)]
		public CompressionDetectDepth CompressionDetectDepth
		{
			get {			
				return this.m_CompressionDetectDepth;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionDetectDepth");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionDetectDepth");
				this.m_CompressionDetectDepth = value;
			}
		}
		
		/// <summary>
		/// CompressionDetectForce Property. 
		/// From this object's XML element you can get the value of the CompressionDetectForce element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionDetectForce", "", XmlElementType.Element, typeof(CompressionDetectForce), false)]
		public CompressionDetectForce CompressionDetectForce
		{
			get {			
				return this.m_CompressionDetectForce;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionDetectForce");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionDetectForce");
				this.m_CompressionDetectForce = value;
			}
		}
		
		/// <summary>
		/// CompressionDepthMin Property. 
		/// From this object's XML element you can get the value of the CompressionDepthMin element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionDepthMin", "", XmlElementType.Element, typeof(CompressionDepthMin), false)]
		public CompressionDepthMin CompressionDepthMin
		{
			get {			
				return this.m_CompressionDepthMin;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionDepthMin");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionDepthMin");
				this.m_CompressionDepthMin = value;
			}
		}
		
		/// <summary>
		/// CompressionDepthMax Property. 
		/// From this object's XML element you can get the value of the CompressionDepthMax element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionDepthMax", "", XmlElementType.Element, typeof(CompressionDepthMax), false)]
		public CompressionDepthMax CompressionDepthMax
		{
			get {			
				return this.m_CompressionDepthMax;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionDepthMax");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionDepthMax");
				this.m_CompressionDepthMax = value;
			}
		}
		
		/// <summary>
		/// CompressionAcceptableReleaseDepth Property. 
		/// From this object's XML element you can get the value of the CompressionAcceptableReleaseDepth element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionAcceptableReleaseDepth", "", XmlElementType.Element, typeof(CompressionAcceptableReleaseDepth), false)]
		public CompressionAcceptableReleaseDepth CompressionAcceptableReleaseDepth
		{
			get {			
				return this.m_CompressionAcceptableReleaseDepth;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionAcceptableReleaseDepth");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionAcceptableReleaseDepth");
				this.m_CompressionAcceptableReleaseDepth = value;
			}
		}
		
		/// <summary>
		/// CompressionAcceptableReleaseForce Property. 
		/// From this object's XML element you can get the value of the CompressionAcceptableReleaseForce element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionAcceptableReleaseForce", "", XmlElementType.Element, typeof(CompressionAcceptableReleaseForce), false)]
		public CompressionAcceptableReleaseForce CompressionAcceptableReleaseForce
		{
			get {			
				return this.m_CompressionAcceptableReleaseForce;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionAcceptableReleaseForce");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionAcceptableReleaseForce");
				this.m_CompressionAcceptableReleaseForce = value;
			}
		}
		
		/// <summary>
		/// CompressionRateMin Property. 
		/// From this object's XML element you can get the value of the CompressionRateMin element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionRateMin", "", XmlElementType.Element, typeof(CompressionRateMin), false)]
		public CompressionRateMin CompressionRateMin
		{
			get {			
				return this.m_CompressionRateMin;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionRateMin");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionRateMin");
				this.m_CompressionRateMin = value;
			}
		}
		
		/// <summary>
		/// CompressionRateMax Property. 
		/// From this object's XML element you can get the value of the CompressionRateMax element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionRateMax", "", XmlElementType.Element, typeof(CompressionRateMax), false)]
		public CompressionRateMax CompressionRateMax
		{
			get {			
				return this.m_CompressionRateMax;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionRateMax");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionRateMax");
				this.m_CompressionRateMax = value;
			}
		}
		
		/// <summary>
		/// CompressionRateTarget Property. 
		/// From this object's XML element you can get the value of the CompressionRateTarget element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionRateTarget", "", XmlElementType.Element, typeof(CompressionRateTarget), false)]
		public CompressionRateTarget CompressionRateTarget
		{
			get {			
				return this.m_CompressionRateTarget;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionRateTarget");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionRateTarget");
				this.m_CompressionRateTarget = value;
			}
		}
		
		/// <summary>
		/// CompressionInactivityLevel0TimeoutVentilationsOnly Property. 
		/// From this object's XML element you can get the value of the CompressionInactivityLevel0TimeoutVentilationsOnly element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionInactivityLevel0TimeoutVentilationsOnly", "", XmlElementType.Element, typeof(CompressionInactivityLevel0TimeoutVentilationsOnly), false)]
		public CompressionInactivityLevel0TimeoutVentilationsOnly CompressionInactivityLevel0TimeoutVentilationsOnly
		{
			get {			
				return this.m_CompressionInactivityLevel0TimeoutVentilationsOnly;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionInactivityLevel0TimeoutVentilationsOnly");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionInactivityLevel0TimeoutVentilationsOnly");
				this.m_CompressionInactivityLevel0TimeoutVentilationsOnly = value;
			}
		}
		
		/// <summary>
		/// CompressionInactivityLevel0TimeoutCPR Property. 
		/// From this object's XML element you can get the value of the CompressionInactivityLevel0TimeoutCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionInactivityLevel0TimeoutCPR", "", XmlElementType.Element, typeof(CompressionInactivityLevel0TimeoutCPR), false)]
		public CompressionInactivityLevel0TimeoutCPR CompressionInactivityLevel0TimeoutCPR
		{
			get {			
				return this.m_CompressionInactivityLevel0TimeoutCPR;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionInactivityLevel0TimeoutCPR");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionInactivityLevel0TimeoutCPR");
				this.m_CompressionInactivityLevel0TimeoutCPR = value;
			}
		}
		
		/// <summary>
		/// CompressionInactivityLevel1Timeout Property. 
		/// From this object's XML element you can get the value of the CompressionInactivityLevel1Timeout element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionInactivityLevel1Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel1Timeout), false)]
		public CompressionInactivityLevel1Timeout CompressionInactivityLevel1Timeout
		{
			get {			
				return this.m_CompressionInactivityLevel1Timeout;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionInactivityLevel1Timeout");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionInactivityLevel1Timeout");
				this.m_CompressionInactivityLevel1Timeout = value;
			}
		}
		
		/// <summary>
		/// CompressionInactivityLevel2Timeout Property. 
		/// From this object's XML element you can get the value of the CompressionInactivityLevel2Timeout element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionInactivityLevel2Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel2Timeout), false)]
		public CompressionInactivityLevel2Timeout CompressionInactivityLevel2Timeout
		{
			get {			
				return this.m_CompressionInactivityLevel2Timeout;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionInactivityLevel2Timeout");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionInactivityLevel2Timeout");
				this.m_CompressionInactivityLevel2Timeout = value;
			}
		}
		
		/// <summary>
		/// CompressionInactivityLevel3Timeout Property. 
		/// From this object's XML element you can get the value of the CompressionInactivityLevel3Timeout element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionInactivityLevel3Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel3Timeout), false)]
		public CompressionInactivityLevel3Timeout CompressionInactivityLevel3Timeout
		{
			get {			
				return this.m_CompressionInactivityLevel3Timeout;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionInactivityLevel3Timeout");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionInactivityLevel3Timeout");
				this.m_CompressionInactivityLevel3Timeout = value;
			}
		}
		
		/// <summary>
		/// MinimumAcceptedFlowtimePercentageCompressionsOnly Property. 
		/// From this object's XML element you can get the value of the MinimumAcceptedFlowtimePercentageCompressionsOnly element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageCompressionsOnly", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageCompressionsOnly), false)]
		public MinimumAcceptedFlowtimePercentageCompressionsOnly MinimumAcceptedFlowtimePercentageCompressionsOnly
		{
			get {			
				return this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageCompressionsOnly");
				if (value != null) SetElementName((XmlObjectBase)value, "MinimumAcceptedFlowtimePercentageCompressionsOnly");
				this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = value;
			}
		}
		
		/// <summary>
		/// MinimumAcceptedFlowtimePercentageSingleRescuerCPR Property. 
		/// From this object's XML element you can get the value of the MinimumAcceptedFlowtimePercentageSingleRescuerCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageSingleRescuerCPR), false)]
		public MinimumAcceptedFlowtimePercentageSingleRescuerCPR MinimumAcceptedFlowtimePercentageSingleRescuerCPR
		{
			get {			
				return this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
				if (value != null) SetElementName((XmlObjectBase)value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
				this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = value;
			}
		}
		
		/// <summary>
		/// MinimumAcceptedFlowtimePercentageTwoRescuerCPR Property. 
		/// From this object's XML element you can get the value of the MinimumAcceptedFlowtimePercentageTwoRescuerCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageTwoRescuerCPR), false)]
		public MinimumAcceptedFlowtimePercentageTwoRescuerCPR MinimumAcceptedFlowtimePercentageTwoRescuerCPR
		{
			get {			
				return this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
				if (value != null) SetElementName((XmlObjectBase)value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
				this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = value;
			}
		}
		
		/// <summary>
		/// VentilationDetectVolume Property. 
		/// From this object's XML element you can get the value of the VentilationDetectVolume element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationDetectVolume", "", XmlElementType.Element, typeof(VentilationDetectVolume), false)]
		public VentilationDetectVolume VentilationDetectVolume
		{
			get {			
				return this.m_VentilationDetectVolume;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationDetectVolume");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationDetectVolume");
				this.m_VentilationDetectVolume = value;
			}
		}
		
		/// <summary>
		/// VentilationVolumeMin Property. 
		/// From this object's XML element you can get the value of the VentilationVolumeMin element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationVolumeMin", "", XmlElementType.Element, typeof(VentilationVolumeMin), false)]
		public VentilationVolumeMin VentilationVolumeMin
		{
			get {			
				return this.m_VentilationVolumeMin;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationVolumeMin");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationVolumeMin");
				this.m_VentilationVolumeMin = value;
			}
		}
		
		/// <summary>
		/// VentilationVolumeMax Property. 
		/// From this object's XML element you can get the value of the VentilationVolumeMax element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationVolumeMax", "", XmlElementType.Element, typeof(VentilationVolumeMax), false)]
		public VentilationVolumeMax VentilationVolumeMax
		{
			get {			
				return this.m_VentilationVolumeMax;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationVolumeMax");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationVolumeMax");
				this.m_VentilationVolumeMax = value;
			}
		}
		
		/// <summary>
		/// VentilationRateMinDuringCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateMinDuringCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMinDuringCPR", "", XmlElementType.Element, typeof(VentilationRateMinDuringCPR))]
		public VentilationRateMinDuringCPR VentilationRateMinDuringCPR
		{
			get {			
				return this.m_VentilationRateMinDuringCPR;
			}
	
			set {
				// This element is optional (minimum 0), so null is accepted. Null clears the field
				// and the element is no longer present; it is not replaced by a default.
				if (null == value)
				{
					this.m_VentilationRateMinDuringCPR = null;
				}
				else
				{					
					// Only a non-null object is renamed to this tag, for the same reason as the
					// mandatory setters: the name it was created with does not decide the tag it
					// is written under.
					SetElementName((XmlObjectBase)value, "VentilationRateMinDuringCPR");
					this.m_VentilationRateMinDuringCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateMaxDuringCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateMaxDuringCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMaxDuringCPR", "", XmlElementType.Element, typeof(VentilationRateMaxDuringCPR))]
		public VentilationRateMaxDuringCPR VentilationRateMaxDuringCPR
		{
			get {			
				return this.m_VentilationRateMaxDuringCPR;
			}
	
			set {
				// Optional like VentilationRateMinDuringCPR: null removes the element, and any
				// other value is renamed to this tag before it is stored.
				if (null == value)
				{
					this.m_VentilationRateMaxDuringCPR = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateMaxDuringCPR");
					this.m_VentilationRateMaxDuringCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateTargetDuringCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateTargetDuringCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateTargetDuringCPR", "", XmlElementType.Element, typeof(VentilationRateTargetDuringCPR))]
		public VentilationRateTargetDuringCPR VentilationRateTargetDuringCPR
		{
			get {			
				return this.m_VentilationRateTargetDuringCPR;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateTargetDuringCPR = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateTargetDuringCPR");
					this.m_VentilationRateTargetDuringCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateMinDuringTwoRescuerCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateMinDuringTwoRescuerCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMinDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateMinDuringTwoRescuerCPR))]
		public VentilationRateMinDuringTwoRescuerCPR VentilationRateMinDuringTwoRescuerCPR
		{
			get {			
				return this.m_VentilationRateMinDuringTwoRescuerCPR;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateMinDuringTwoRescuerCPR = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateMinDuringTwoRescuerCPR");
					this.m_VentilationRateMinDuringTwoRescuerCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateMaxDuringTwoRescuerCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateMaxDuringTwoRescuerCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMaxDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateMaxDuringTwoRescuerCPR))]
		public VentilationRateMaxDuringTwoRescuerCPR VentilationRateMaxDuringTwoRescuerCPR
		{
			get {			
				return this.m_VentilationRateMaxDuringTwoRescuerCPR;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateMaxDuringTwoRescuerCPR = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateMaxDuringTwoRescuerCPR");
					this.m_VentilationRateMaxDuringTwoRescuerCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateTargetDuringTwoRescuerCPR Property. 
		/// From this object's XML element you can get the value of the VentilationRateTargetDuringTwoRescuerCPR element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateTargetDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateTargetDuringTwoRescuerCPR))]
		public VentilationRateTargetDuringTwoRescuerCPR VentilationRateTargetDuringTwoRescuerCPR
		{
			get {			
				return this.m_VentilationRateTargetDuringTwoRescuerCPR;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateTargetDuringTwoRescuerCPR = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateTargetDuringTwoRescuerCPR");
					this.m_VentilationRateTargetDuringTwoRescuerCPR= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateMinForVentilationsOnly Property. 
		/// From this object's XML element you can get the value of the VentilationRateMinForVentilationsOnly element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMinForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateMinForVentilationsOnly))]
		public VentilationRateMinForVentilationsOnly VentilationRateMinForVentilationsOnly
		{
			get {			
				return this.m_VentilationRateMinForVentilationsOnly;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateMinForVentilationsOnly = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateMinForVentilationsOnly");
					this.m_VentilationRateMinForVentilationsOnly= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateMaxForVentilationsOnly Property. 
		/// From this object's XML element you can get the value of the VentilationRateMaxForVentilationsOnly element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateMaxForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateMaxForVentilationsOnly))]
		public VentilationRateMaxForVentilationsOnly VentilationRateMaxForVentilationsOnly
		{
			get {			
				return this.m_VentilationRateMaxForVentilationsOnly;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateMaxForVentilationsOnly = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateMaxForVentilationsOnly");
					this.m_VentilationRateMaxForVentilationsOnly= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationRateTargetForVentilationsOnly Property. 
		/// From this object's XML element you can get the value of the VentilationRateTargetForVentilationsOnly element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("VentilationRateTargetForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateTargetForVentilationsOnly))]
		public VentilationRateTargetForVentilationsOnly VentilationRateTargetForVentilationsOnly
		{
			get {			
				return this.m_VentilationRateTargetForVentilationsOnly;
			}
	
			set {
				if (null == value)
				{
					this.m_VentilationRateTargetForVentilationsOnly = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "VentilationRateTargetForVentilationsOnly");
					this.m_VentilationRateTargetForVentilationsOnly= value;
				}
			}
		}
		
		/// <summary>
		/// VentilationInflationTimeMin Property. 
		/// From this object's XML element you can get the value of the VentilationInflationTimeMin element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationInflationTimeMin", "", XmlElementType.Element, typeof(VentilationInflationTimeMin), false)]
		public VentilationInflationTimeMin VentilationInflationTimeMin
		{
			get {			
				return this.m_VentilationInflationTimeMin;
			}
	
			set {
				// Back to mandatory elements: from here to UsingHandPosForScore, null assignments
				// are rejected rather than clearing the element.
				Throw_IfPropertyIsNull(value, "VentilationInflationTimeMin");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationInflationTimeMin");
				this.m_VentilationInflationTimeMin = value;
			}
		}
		
		/// <summary>
		/// VentilationInflationTimeMax Property. 
		/// From this object's XML element you can get the value of the VentilationInflationTimeMax element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationInflationTimeMax", "", XmlElementType.Element, typeof(VentilationInflationTimeMax), false)]
		public VentilationInflationTimeMax VentilationInflationTimeMax
		{
			get {			
				return this.m_VentilationInflationTimeMax;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationInflationTimeMax");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationInflationTimeMax");
				this.m_VentilationInflationTimeMax = value;
			}
		}
		
		/// <summary>
		/// VentilationInactivityTimeout Property. 
		/// From this object's XML element you can get the value of the VentilationInactivityTimeout element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationInactivityTimeout", "", XmlElementType.Element, typeof(VentilationInactivityTimeout), false)]
		public VentilationInactivityTimeout VentilationInactivityTimeout
		{
			get {			
				return this.m_VentilationInactivityTimeout;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationInactivityTimeout");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationInactivityTimeout");
				this.m_VentilationInactivityTimeout = value;
			}
		}
		
		/// <summary>
		/// CompressionsBetweenVentilations Property. 
		/// From this object's XML element you can get the value of the CompressionsBetweenVentilations element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionsBetweenVentilations", "", XmlElementType.Element, typeof(CompressionsBetweenVentilations), false)]
		public CompressionsBetweenVentilations CompressionsBetweenVentilations
		{
			get {			
				return this.m_CompressionsBetweenVentilations;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionsBetweenVentilations");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionsBetweenVentilations");
				this.m_CompressionsBetweenVentilations = value;
			}
		}
		
		/// <summary>
		/// CompressionsBetweenVentilationsTwoRescuer Property. 
		/// From this object's XML element you can get the value of the CompressionsBetweenVentilationsTwoRescuer element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("CompressionsBetweenVentilationsTwoRescuer", "", XmlElementType.Element, typeof(CompressionsBetweenVentilationsTwoRescuer), false)]
		public CompressionsBetweenVentilationsTwoRescuer CompressionsBetweenVentilationsTwoRescuer
		{
			get {			
				return this.m_CompressionsBetweenVentilationsTwoRescuer;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "CompressionsBetweenVentilationsTwoRescuer");
				if (value != null) SetElementName((XmlObjectBase)value, "CompressionsBetweenVentilationsTwoRescuer");
				this.m_CompressionsBetweenVentilationsTwoRescuer = value;
			}
		}
		
		/// <summary>
		/// VentilationsBetweenCompressions Property. 
		/// From this object's XML element you can get the value of the VentilationsBetweenCompressions element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("VentilationsBetweenCompressions", "", XmlElementType.Element, typeof(VentilationsBetweenCompressions), false)]
		public VentilationsBetweenCompressions VentilationsBetweenCompressions
		{
			get {			
				return this.m_VentilationsBetweenCompressions;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "VentilationsBetweenCompressions");
				if (value != null) SetElementName((XmlObjectBase)value, "VentilationsBetweenCompressions");
				this.m_VentilationsBetweenCompressions = value;
			}
		}
		
		/// <summary>
		/// UsingHandPosForScore Property. 
		/// From this object's XML element you can get the value of the UsingHandPosForScore element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsMnd("UsingHandPosForScore", "", XmlElementType.Element, typeof(UsingHandPosForScore), false)]
		public UsingHandPosForScore UsingHandPosForScore
		{
			get {			
				return this.m_UsingHandPosForScore;
			}
	
			set {
				Throw_IfPropertyIsNull(value, "UsingHandPosForScore");
				if (value != null) SetElementName((XmlObjectBase)value, "UsingHandPosForScore");
				this.m_UsingHandPosForScore = value;
			}
		}
		
		/// <summary>
		/// AedTimeFirstCompression Property. 
		/// From this object's XML element you can get the value of the AedTimeFirstCompression element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("AedTimeFirstCompression", "", XmlElementType.Element, typeof(AedTimeFirstCompression))]
		public AedTimeFirstCompression AedTimeFirstCompression
		{
			get {			
				return this.m_AedTimeFirstCompression;
			}
	
			set {
				// The remaining elements, down to CompressionTooDeepSetting, are all optional.
				// Assigning null removes the element; the setters raise no error for it.
				if (null == value)
				{
					this.m_AedTimeFirstCompression = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "AedTimeFirstCompression");
					this.m_AedTimeFirstCompression= value;
				}
			}
		}
		
		/// <summary>
		/// AedTimePads Property. 
		/// From this object's XML element you can get the value of the AedTimePads element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("AedTimePads", "", XmlElementType.Element, typeof(AedTimePads))]
		public AedTimePads AedTimePads
		{
			get {			
				return this.m_AedTimePads;
			}
	
			set {
				if (null == value)
				{
					this.m_AedTimePads = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "AedTimePads");
					this.m_AedTimePads= value;
				}
			}
		}
		
		/// <summary>
		/// AedTimeShock Property. 
		/// From this object's XML element you can get the value of the AedTimeShock element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("AedTimeShock", "", XmlElementType.Element, typeof(AedTimeShock))]
		public AedTimeShock AedTimeShock
		{
			get {			
				return this.m_AedTimeShock;
			}
	
			set {
				if (null == value)
				{
					this.m_AedTimeShock = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "AedTimeShock");
					this.m_AedTimeShock= value;
				}
			}
		}
		
		/// <summary>
		/// AedEvaluationType Property. 
		/// From this object's XML element you can get the value of the AedEvaluationType element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("AedEvaluationType", "", XmlElementType.Element, typeof(AedEvaluationType))]
		public AedEvaluationType AedEvaluationType
		{
			get {			
				return this.m_AedEvaluationType;
			}
	
			set {
				if (null == value)
				{
					this.m_AedEvaluationType = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "AedEvaluationType");
					this.m_AedEvaluationType= value;
				}
			}
		}
		
		/// <summary>
		/// EvaluationType Property. 
		/// From this object's XML element you can get the value of the EvaluationType element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("EvaluationType", "", XmlElementType.Element, typeof(EvaluationType))]
		public EvaluationType EvaluationType
		{
			get {			
				return this.m_EvaluationType;
			}
	
			set {
				if (null == value)
				{
					this.m_EvaluationType = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "EvaluationType");
					this.m_EvaluationType= value;
				}
			}
		}
		
		/// <summary>
		/// NumPreVentilations Property. 
		/// From this object's XML element you can get the value of the NumPreVentilations element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("NumPreVentilations", "", XmlElementType.Element, typeof(NumPreVentilations))]
		public NumPreVentilations NumPreVentilations
		{
			get {			
				return this.m_NumPreVentilations;
			}
	
			set {
				if (null == value)
				{
					this.m_NumPreVentilations = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "NumPreVentilations");
					this.m_NumPreVentilations= value;
				}
			}
		}
		
		/// <summary>
		/// CompressionTooDeepIsValid Property. 
		/// From this object's XML element you can get the value of the CompressionTooDeepIsValid element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("CompressionTooDeepIsValid", "", XmlElementType.Element, typeof(CompressionTooDeepIsValid))]
		public CompressionTooDeepIsValid CompressionTooDeepIsValid
		{
			get {			
				return this.m_CompressionTooDeepIsValid;
			}
	
			set {
				if (null == value)
				{
					this.m_CompressionTooDeepIsValid = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "CompressionTooDeepIsValid");
					this.m_CompressionTooDeepIsValid= value;
				}
			}
		}
		
		/// <summary>
		/// PreVentilationsUsage Property. 
		/// From this object's XML element you can get the value of the PreVentilationsUsage element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("PreVentilationsUsage", "", XmlElementType.Element, typeof(PreVentilationsUsage))]
		public PreVentilationsUsage PreVentilationsUsage
		{
			get {			
				return this.m_PreVentilationsUsage;
			}
	
			set {
				if (null == value)
				{
					this.m_PreVentilationsUsage = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "PreVentilationsUsage");
					this.m_PreVentilationsUsage= value;
				}
			}
		}
		
		/// <summary>
		/// PreVentilationsMax Property. 
		/// From this object's XML element you can get the value of the PreVentilationsMax element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("PreVentilationsMax", "", XmlElementType.Element, typeof(PreVentilationsMax))]
		public PreVentilationsMax PreVentilationsMax
		{
			get {			
				return this.m_PreVentilationsMax;
			}
	
			set {
				if (null == value)
				{
					this.m_PreVentilationsMax = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "PreVentilationsMax");
					this.m_PreVentilationsMax= value;
				}
			}
		}
		
		/// <summary>
		/// PreVentilationsMin Property. 
		/// From this object's XML element you can get the value of the PreVentilationsMin element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("PreVentilationsMin", "", XmlElementType.Element, typeof(PreVentilationsMin))]
		public PreVentilationsMin PreVentilationsMin
		{
			get {			
				return this.m_PreVentilationsMin;
			}
	
			set {
				if (null == value)
				{
					this.m_PreVentilationsMin = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "PreVentilationsMin");
					this.m_PreVentilationsMin= value;
				}
			}
		}
		
		/// <summary>
		/// CompressionTooDeepSetting Property. 
		/// From this object's XML element you can get the value of the CompressionTooDeepSetting element, it's attributes or set it's value.
		/// </summary>
		[ElementInfoAllClsOpt("CompressionTooDeepSetting", "", XmlElementType.Element, typeof(CompressionTooDeepSetting))]
		public CompressionTooDeepSetting CompressionTooDeepSetting
		{
			get {			
				return this.m_CompressionTooDeepSetting;
			}
	
			set {
				if (null == value)
				{
					this.m_CompressionTooDeepSetting = null;
				}
				else
				{					
					SetElementName((XmlObjectBase)value, "CompressionTooDeepSetting");
					this.m_CompressionTooDeepSetting= value;
				}
			}
		}
		
		//
		// General instance information.
		//

		/// <summary>
		/// Namespace. 
		/// Returns the Namespace that this object uses when it was created as an XML element.
		/// </summary>
		public override string Namespace
		{
			get 
			{
				// The empty namespace matches TargetNamespace, so this element is read and written
				// unqualified.
				return "";
			}
		}
		
		/// <summary>
		/// Returns this <see cref="GuideLineSettings"/> instance that is represented as an <see cref="XmlObjectBase"/>.
		/// </summary>
		/// <returns>Returns this instance that is represented by an <see cref="XmlObjectBase"/>.</returns>
		public override XmlObjectBase GetBase()
		{
			// The instance is already an XmlObjectBase through XmlCommonBase, so the base view is
			// this object itself and not a copy. Changes made through it change this instance.
			return this;
		}
	} // End of GuideLineSettings class
} // End of namespace

#pragma warning restore 1591
