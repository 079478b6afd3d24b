/*
 * Outcome codes for a flash configuration operation, with explicit values 0, 1 and 2 and display
 * names.
 */
namespace Garvaren.A3200.Internal.FlashConfig
{
	#region Flash Config
	internal enum FlashConfigOperationStatus
		{
		[CustomDisplayName("Failed")]
		Failed = 0,

		[CustomDisplayName("Successful")]
		Successful = 1,

		[CustomDisplayName("FlashConfigNotSupported")]
		FlashConfigNotSupported = 2,
		}
	#endregion
}
