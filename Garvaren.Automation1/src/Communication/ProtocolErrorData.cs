namespace Garvaren.Automation1.Communication
{
	/// <summary>Error information sent by the controller.</summary>
	public class ProtocolErrorData
	{
		/// <summary>
		/// Parameterless constructor for internal deserialization, which fills the internal setters
		/// afterwards.
		/// </summary>
		internal ProtocolErrorData()
		{
		}
			
		/// <summary>Initializes a new instance of the ProtocolErrorData class.</summary>
		/// <param name="code">The error code.</param>
		/// <param name="location">The location of the error code.</param>
		public ProtocolErrorData(int code, int location)
		{
			Code = code;
			Location = location;
		}

		/// <summary>Gets the error code.</summary>
		public int Code { get; internal set; }

		/// <summary>Gets the location of the error code.</summary>
		public int Location { get; internal set; }
	}
}
