namespace Garvaren.A3200.Units
{
	/// <summary>
	/// The distance and time units that values are expressed in.
	/// </summary>
	public class UnitInformation
	{
		private readonly DistanceUnit distance;
		private readonly TimeUnit time;

		/// <summary>
		/// Creates unit information with the first distance and time unit.
		/// </summary>
		public UnitInformation()
		{
		}

		/// <summary>
		/// Creates unit information with the given units.
		/// </summary>
		public UnitInformation(DistanceUnit distance, TimeUnit time)
		{
			this.distance = distance;
			this.time = time;
		}

		/// <summary>
		/// Gets the distance unit.
		/// </summary>
		public DistanceUnit Distance { get { return this.distance; } }

		/// <summary>
		/// Gets the time unit.
		/// </summary>
		public TimeUnit Time { get { return this.time; } }
	}
}
