namespace Garvaren.Automation1.Communication
{
	/// <summary>Information about the physical memory of the controller.</summary>
	public class PhysicalMemoryInfo
	{
		/// <summary>
		/// Parameterless constructor for internal deserialization; the internal setters are filled
		/// afterwards.
		/// </summary>
		internal PhysicalMemoryInfo()
		{
		}

		/// <summary>Constructor</summary>
		/// <param name="poolMax">Pool max.</param>
		/// <param name="poolMin">Pool min.</param>
		/// <param name="allocated">Allocated.</param>
		/// <param name="borrowed">Borrowed.</param>
		/// <param name="available">Available.</param>
		/// <param name="largestAvailable">Largest available.</param>
		public PhysicalMemoryInfo(ulong poolMax, ulong poolMin, ulong allocated, ulong borrowed, ulong available, ulong largestAvailable)
		{
			// The six values are stored as given; no relation between them, such as Available not
			// exceeding PoolMax, is enforced here.
			PoolMax = poolMax;
			PoolMin = poolMin;
			Allocated = allocated;
			Borrowed = borrowed;
			Available = available;
			LargestAvailable = largestAvailable;
		}

		/// <summary>Gets bytes of initially allocated memory.</summary>
		public ulong PoolMax { get; internal set; }

		/// <summary>Gets bytes that will always remain for the operating system.</summary>
		public ulong PoolMin { get; internal set; }

		/// <summary>Gets allocated bytes.</summary>
		public ulong Allocated { get; internal set; }

		/// <summary>Gets bytes loaned to motion tasks.</summary>
		public ulong Borrowed { get; internal set; }

		/// <summary>Gets currently available bytes.</summary>
		public ulong Available { get; internal set; }

		/// <summary>Gets the largest single block still available.</summary>
		public ulong LargestAvailable { get; internal set; }
	}
}
