/*
 * Holds an action id fixed at construction, plus one double and two integer values, each assigned
 * through its own setter; unset values stay zero.
 */
using System;

namespace UtilLib
{
    public class Action
    {
        int id;
        double dValue;
        int iValue1;
        int iValue2;

        public Action(int actionID)
        {
            id = actionID;
        }

        public void setDValue(double value)
        {
            dValue = value;
        }

        public void setIValue1(int value)
        {
            iValue1 = value;
        }

        public void setIValue2(int value)
        {
            iValue2 = value;
        }
    }
}
