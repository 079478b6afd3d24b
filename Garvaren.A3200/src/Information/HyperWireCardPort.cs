namespace Garvaren.A3200.Information
{
	/// <summary>
	/// Defines the two HyperWire card ports.
	/// </summary>
	/// <remarks>
	/// The enum is valid only if the card is a XR3 card (ComponentType/XR3_*) and represents the two
	/// connectors on the card. See the information in the A3200.HyperWireCardInformation class
	/// for mapping between the axis connector value and ports A and B.
	/// </remarks>
	public enum HyperWireCardPort
		{
		/// <summary>
		/// The axis connector connects to none of the two HyperWire ports.
		/// </summary>
		None,

		/// <summary>
		/// "Port A" on the axis connector.
		/// </summary>
		PortA,

		/// <summary>
		/// "Port B" on the axis connector.
		/// </summary>
		PortB
		}
}
