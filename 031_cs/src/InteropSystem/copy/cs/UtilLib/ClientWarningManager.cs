/*
 * Forwards both reportAssert overloads to Custom_Assert.ASSERT with the condition alone;
 * reportTrace performs no action.
 */
using System;

namespace UtilLib
{
	public class ClientWarningManager
	{
		public static void reportAssert (Boolean assertCondition) {
			Custom_Assert.ASSERT (assertCondition);
		}

        public static void reportAssert(Boolean assertCondition, string aMsg)
        {
            Custom_Assert.ASSERT(assertCondition);
        }

        public static void reportTrace(string aMsg)
        {

        }
	}
}
