/*
 * Enumerates the calibration file formats, each paired with a readable label through
 * CustomDisplayName.
 */
using Garvaren;
namespace Garvaren.Common
{
	public enum CalibrationFileFormat
	{
		/// <summary>
		/// As the first member, Unknown has value zero and is the enum's default.
		/// </summary>
		[CustomDisplayName("Unknown")]
		Unknown,
		[CustomDisplayName("Axis Calibration 1D")]
		Calibration1D,
		[CustomDisplayName("Axis Calibration 2D")]
		Calibration2D,
		[CustomDisplayName("Galvo Calibration 2D")]
		Galvo2D,
		[CustomDisplayName("Galvo Power Correction")]
		GalvoPowerCorrection,
		[CustomDisplayName("Binary Axis Calibration 1D")]
		BinaryCalibration1D,
		[CustomDisplayName("Binary Axis Calibration 2D")]
		BinaryCalibration2D
	}
}
