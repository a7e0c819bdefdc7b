/*
 * Declares a 28-byte sequential struct p whose two static methods pass their pointers straight on
 * to Module1 routines.
 */
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size=28)]
	internal struct p
	{
		// Methods
		[System.Runtime.CompilerServices.SpecialName]
        public static unsafe void jp(p* pv, p* pv2)
		{
			Module1.fy(pv, pv2);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void jq(p* pv)
		{
			Module1.fz(pv);
		}
	}
}
