using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Multiple values can be set through the use of bitmasks.
	/// </summary>
	[Flags]
	public enum AuxiliaryFeedbackStatus
	{
		/// <summary>
		/// No status.
		/// </summary>
		None = 0x0000,

		/// <summary>
		/// Marker input is high.
		/// </summary>
		MarkerInput = 0x0001,

		/// <summary>
		/// Auxiliary sine encoder error is in the error range.
		/// </summary>
		SineEncoderError = 0x0002,

		/// <summary>
		/// Auxiliary cosine encoder error is in the error range.
		/// </summary>
		CosineEncoderError = 0x0004,

		/// <summary>
		/// Auxiliary encoder maker latch is configured and signal is high.
		/// </summary>
		MarkerLatch = 0x0008,

		/// <summary>
		/// Auxiliary sine encoder or cosine encoder is in clipping. MX encoders support error detection, while MX2 and AI02 do not.
		/// </summary>
		EncoderClipping = 0x0010,

		/// <summary>
		/// MX encoders only.
		/// </summary>
		MxQuadratureWarning = 0x0020,

		/// <summary>
		/// MX encoders only.
		/// </summary>
		MxQuadratureError = 0x0040,

		/// <summary>
		/// MX2 or U encoders.
		/// </summary>
		DigitalCosineInput = 0x0080,

		/// <summary>
		/// MX2 or U encoders.
		/// </summary>
		DigitalSineInput = 0x0100
	}
}
