#pragma warning disable CS1591

namespace Garvaren.Automation1.Communication
{
	///<summary>
	///Describes the step of FirmwareLoadEventArgs that is currently being executed.
	///</summary>
	public enum FirmwareLoadStep 
	{
		/// <summary>
		/// Values start at 1, so a default-initialized FirmwareLoadStep of zero matches no step.
		/// </summary>
		DriveLoad = 1,
		DriveBurn = 2,
		CardLoad = 3,
	}
}
#pragma warning restore CS1591
