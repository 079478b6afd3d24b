/*
 * Numbers the kinds of configuration item, a parameter file and five calibration files, from 0 to
 * 5, each with a readable display name.
 */
using System.Diagnostics.CodeAnalysis;


namespace Garvaren.A3200
{
  internal enum ConfigurationItem
  {
    [CustomDisplayName("Parameter File")]
    ParameterFile = 0,
    [CustomDisplayName("Calibration File 1D")]
    CalibrationFile1D = 1,
    [CustomDisplayName("Calibration File 2D")]
    CalibrationFile2D = 2,
    [CustomDisplayName("Calibration File Galvo 2D")]
    CalibrationFileGalvo2D = 3,
    [CustomDisplayName("Calibration File Galvo GCal")]
    CalibrationFileGalvoGCal = 4,
    [CustomDisplayName("Calibration File Galvo Power Correction")]
    CalibrationFileGalvoPowerCorrection = 5,
  }
}
