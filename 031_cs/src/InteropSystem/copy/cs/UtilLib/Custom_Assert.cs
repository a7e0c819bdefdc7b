/*
 * ASSERT calls Debugger.Break when its condition is false and otherwise does nothing.
 */
using System.Diagnostics ;

namespace UtilLib
{
	public class Custom_Assert
	{
		public static void ASSERT (bool a)
		{
			if (! a)
			{
				Debugger.Break() ;
			}
		}
	}
}
