namespace Garvaren.Ensemble.Configuration
{
	#region Ensemble
	#region Enums
	
	#region Stored in Data Structures
	/// <summary>
	/// Values are stored in calibration data, so renumbering changes how saved data is read.
	/// </summary>
	internal enum CalibrationCammingUnits
	{
		[CustomDisplayName("None")]
		None = 0,
		[CustomDisplayName("Counts")]
		Counts = 1,
		[CustomDisplayName("Secondary")]
		Secondary = 2,
		[CustomDisplayName("Primary")]
		Primary = 3,
		[CustomDisplayName("DegreeRotary")]
		DegreeRotary = 4,
		[CustomDisplayName("English")]
		English = 5,
		[CustomDisplayName("Metric")]
		Metric = 6
	}
	#endregion

	#region Binary Calibration
	/// <summary>
	/// Stored as a number in binary calibration tables, like the enums below.
	/// </summary>
	internal enum BinaryCalibration1DTableFormat
	{
		[CustomDisplayName("Corrections")]
		Corrections = 0,
		[CustomDisplayName("PositionsCorrections")]
		PositionsCorrections = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration1DTableNEGPOS
	{
		[CustomDisplayName("NotSpecified")]
		NotSpecified = 0,
		[CustomDisplayName("Specified")]
		Specified = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration1DTableHOMEDIRECTION
	{
    [CustomDisplayName("None")]
    None = 0,
    [CustomDisplayName("CW")]
    CW = 1,
    [CustomDisplayName("CCW")]
    CCW = 2
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration1D2DTableStorageFormat
	{
		[CustomDisplayName("FullCorrections")]
		FullCorrections = 0,
		[CustomDisplayName("PartialCorrections")]
		PartialCorrections = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration1D2DTablePrecision
	{
		[CustomDisplayName("SingleFloat")]
		SingleFloat = 0,
		[CustomDisplayName("DoubleFloat")]
		DoubleFloat = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration2DTableFormat
	{
		[CustomDisplayName("Calibration2D")]
		Calibration2D = 0,
		[CustomDisplayName("Calibration2DGalvo")]
		Calibration2DGalvo = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration2DTableNEGCOR
	{
		[CustomDisplayName("NotSpecified")]
		NotSpecified = 0,
		[CustomDisplayName("Specified")]
		Specified = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration2DTableNOCPUSIGN
	{
		[CustomDisplayName("NotSpecified")]
		NotSpecified = 0,
		[CustomDisplayName("Specified")]
		Specified = 1
	}

	/// <summary>
	/// WARNINGS:
	/// DO NOT ADD OR REMOVE ANY VALUES FROM THIS ENUM
	/// </summary>
	internal enum BinaryCalibration2DTableINTABLE
	{
		[CustomDisplayName("NotSpecified")]
		NotSpecified = 0,
		[CustomDisplayName("Specified")]
		Specified = 1
	}

	/// <summary>
	/// Codes written into dwStatus of BINARY_CALIBRATION_ACTION.
	/// </summary>
	public enum BinaryCalibrationActionStatus
	{
    [CustomDisplayName("TableAdded")]
    TableAdded = 0,
    [CustomDisplayName("TableRemoved")]
    TableRemoved = 1,
    [CustomDisplayName("TableNotAdded")]
    TableNotAdded = 2,
	}

	/// <summary>
	/// Codes written into dwTableType of BINARY_CALIBRATION_ACTION; 0 is one-dimensional, 1
	/// two-dimensional.
	/// </summary>
	public enum BinaryCalibrationActionTableType
	{
    [CustomDisplayName("Calibration1D")]
		Calibration1D = 0,
    [CustomDisplayName("Calibration2D")]
    Calibration2D = 1,
	}
	#endregion
	#endregion Enums
	#endregion Ensemble
}
