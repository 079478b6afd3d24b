namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Range of code offsets.
	/// </summary>
	public class OffsetRange
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="OffsetRange"/>. Initializes <see cref="StartOffset"/>, and <see cref="EndOffset"/> using -1.
		/// </summary>
		public OffsetRange() : this(-1, -1)
		{
		}

		/// <summary>
		/// Constructs and initializes an instance of <see cref="OffsetRange"/>.
		/// </summary>
		/// <param name="startOffset">The offset in code that is the start of the range.</param>
		/// <param name="endOffset">The offset in code that is the end of the range.</param>
		public OffsetRange(int startOffset, int endOffset)
		{
			// Neither offset is checked, so a range with its end before its start, or with a
			// negative start, is accepted as given.
			this.StartOffset = startOffset;
			this.EndOffset = endOffset;
		}

		/// <summary>
		/// The code offset that is the start of the range.
		/// </summary>
		public int StartOffset { get; }

		/// <summary>
		/// The code offset that is the end of the range.
		/// </summary>
		public int EndOffset { get; }
	}
}
