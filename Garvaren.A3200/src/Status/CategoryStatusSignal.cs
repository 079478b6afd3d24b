#pragma warning disable 1591
// ReSharper disable InconsistentNaming
// ReSharper disable CommentTypo

namespace Garvaren.A3200.Status
{
	/// <summary>
	/// The numeric values select the status category the controller reads, so their order and
	/// values must stay fixed. Axis is zero, so a default instance of the enum reads as Axis.
	/// </summary>
	internal enum CategoryStatusSignal
	{
		Axis = 0,
		System = 1,
		Task = 2,
	}
}
