/*
 * Lists absolute encoder options; -1 marks an option as not supported.
 */
namespace Garvaren.Automation1.DotNet
{
	internal enum AbsoluteEncoderOption
	{
		NotSupported = -1,
		A0 = 0,
		A1 = 1
	}
}
