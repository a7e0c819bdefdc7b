/*
 * Declares a cloneable XML object contract that exposes a numeric grade and a string grade, each
 * paired with its own validity flag.
 */
namespace Zalrevel.UnifiedLogLib
{
	// Interface for IGradeableLogItemType
	public interface IGradeableLogItemType : 
		global::LiquidTechnologies.Runtime.Net40.XmlObjectInterface, 
		System.ICloneable
	{

		// NumericGrade
		int NumericGrade
		{
			get;
			set;
		}

		bool IsValidNumericGrade
		{
			get;
			set;
		}
		// StringGrade
		string StringGrade
		{
			get;
			set;
		}

		bool IsValidStringGrade
		{
			get;
			set;
		}

	}
}
