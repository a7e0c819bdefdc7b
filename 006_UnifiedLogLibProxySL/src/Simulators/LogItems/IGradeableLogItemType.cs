/*
 * Declares a cloneable XML-object contract for graded log items, holding a grade both as an
 * integer and as a string.
 */
using System;
using LiquidTechnologies.Runtime.Silverlight50;
//-----------------------------------------------------------
// XmlObjectInterface Definition
namespace Zalrevel.UnifiedLogLib
{
    public interface IGradeableLogItemType : XmlObjectInterface, ICloneable
    {
        int NumericGrade
        {
            get;
            set;
        }

        /// <summary>
        /// Each grade form has its own settable validity flag, so either form can be marked valid
        /// independently of the other.
        /// </summary>
        bool IsValidNumericGrade
        {
            get;
            set;
        }

        String StringGrade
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
