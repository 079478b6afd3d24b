namespace Garvaren.A3200.Status
{
	/// <summary>
	/// Layout constants of the status data exchanged with the controller.
	/// </summary>
	internal static class A3200StatusItem
	{
		/// <summary>
		/// Packing of status structures, the same 2-byte packing as the other native structures.
		/// </summary>
		internal const int DefaultPackSize = 2;
	}
}
