/*
 * Declares a 28-byte fixed-layout block and a record struct whose static helpers pass copy, reset
 * and assign to Module1.
 */
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// Size fixes the struct at 28 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct FixedBlock
	{
		public static unsafe void CopyBlock(FixedBlock* block, FixedBlock* source)
		{
			Module1.CopyFixedBlockValue(block, source);
		}

		public static unsafe void ResetBlock(FixedBlock* block)
		{
			Module1.ResetFixedBlockValue(block);
		}
	}

	internal struct RecordBlock
	{
		public static unsafe void AssignRecord(RecordBlock* record, RecordBlock* source)
		{
			Module1.AssignBkValue(record, source);
		}
	}
} // end of namespace std
