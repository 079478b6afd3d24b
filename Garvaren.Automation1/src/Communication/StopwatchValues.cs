namespace Garvaren.Automation1.Communication
{
	/// <summary>Timing statistics of one stopwatch.</summary>
	public class StopwatchValues
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal StopwatchValues()
		{
		}

		/// <summary>Initializes a new instance of the StopwatchValues type.</summary>
		/// <param name="max">The longest measured time.</param>
		/// <param name="min">The shortest measured time.</param>
		/// <param name="average">The average measured time.</param>
		/// <param name="last">The last measured time.</param>
		public StopwatchValues(int max, int min, int average, int last)
		{
			Max = max;
			Min = min;
			Average = average;
			Last = last;
		}

		/// <summary>The longest measured time.</summary>
		public int Max { get; internal set; }

		/// <summary>The shortest measured time.</summary>
		public int Min { get; internal set; }

		/// <summary>The average measured time.</summary>
		public int Average { get; internal set; }

		/// <summary>The last measured time.</summary>
		public int Last { get; internal set; }
	}
}
