namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The supported auxiliary feedback configurations.
	/// </summary>
	public enum AuxiliaryFeedbackType
	{
		/// <summary>
		/// No auxiliary feedback configuration.
		/// </summary>
		None = 0,

		/// <summary>
		/// An incremental encoder.
		/// </summary>
		IncrementalEncoderSquareWave = 1,

		/// <summary>
		/// An incremental encoder with interpolation.
		/// </summary>
		IncrementalEncoderSineWave = 2,

		/// <summary>
		/// An absolute encoder that uses the EnDat protocol.
		/// </summary>
		AbsoluteEncoderEnDat = 4,

		/// <summary>
		/// An absolute encoder that uses the Synchronous Serial Interface (SSI) protocol.
		/// </summary>
		AbsoluteEncoderSSI = 6,

		/// <summary>
		/// An absolute encoder that uses the BiSS protocol.
		/// </summary>
		AbsoluteEncoderBiSS = 9
	}
}
