namespace Garvaren.Automation1.Communication
{
	/// <summary>Controller capabilities.</summary>
	public class SmcCapabilities
	{
		/// <summary>
		/// Parameterless constructor for internal deserialization; the internal setters are filled
		/// afterwards.
		/// </summary>
		internal SmcCapabilities()
		{
		}

		/// <summary>Initializes a new instance of the SmcCapabilities class.</summary>
		/// <param name="connectedHyperWireAxes">HyperWire connections.</param>
		/// <param name="contouredMotion">Contoured motion.</param>
		/// <param name="controllerPlus">Controller Plus.</param>
		/// <param name="basicFlashAccessKey">The basic flash access bit mask.</param>
		/// <param name="fullFlashAccessKey">The full flash access bit mask.</param>
		public SmcCapabilities(uint connectedHyperWireAxes, bool contouredMotion, bool controllerPlus, ulong basicFlashAccessKey, ulong fullFlashAccessKey)
		{
			ConnectedHyperWireAxes = connectedHyperWireAxes;
			ContouredMotion = contouredMotion;
			ControllerPlus = controllerPlus;
			// The two access keys are stored as given, with no check that they relate to each
			// other or to the other flags.
			BasicFlashAccessKey = basicFlashAccessKey;
			FullFlashAccessKey = fullFlashAccessKey;
		}

		/// <summary>Gets HyperWire connections.</summary>
		public uint ConnectedHyperWireAxes { get; internal set; }

		/// <summary>Gets contouring motion state.</summary>
		public bool ContouredMotion { get; internal set; }

		/// <summary>Gets Controller Plus state.</summary>
		public bool ControllerPlus { get; internal set; }

		/// <summary>Gets the basic flash access bit masks.</summary>
		public ulong BasicFlashAccessKey { get; internal set; }

		/// <summary>Gets the full flash access bit masks.</summary>
		public ulong FullFlashAccessKey { get; internal set; }
	}
}
