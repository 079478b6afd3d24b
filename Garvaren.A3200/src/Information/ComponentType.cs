namespace Garvaren.A3200.Information
{
	/// <summary>
	/// Identifies an axis component type like CL, HL, HP, etc.
	/// </summary>
	/// <remarks>
	/// WARNING !!! If the numeric values of this enumeration are ever changed, the code that creates
	/// the assembly '1-based resources and type info' must be changed as well.  This enumeration's
	/// numeric values are used to locate the resources of a particular type of axis card.
	/// </remarks>
	public enum ComponentType
		{
		/// <summary>
		/// Virtual is pinned at -1 so it falls outside the card numbering that starts at Unknown =
		/// 0.
		/// </summary>
		[CustomDisplayName("Virtual")]
		Virtual = -1,

		[CustomDisplayName("Unknown")]
		Unknown = 0,

		/// <summary>
		/// Values from here on are implicit and count up from Unknown, so NdriveHPHL is 1 and Npaq
		/// is 2; adding or reordering members shifts every later value and the resource lookup
		/// keyed on them.
		/// </summary>
		[CustomDisplayName("HP/HL")]
		NdriveHPHL,

		[CustomDisplayName("Npaq")]
		Npaq,

		[CustomDisplayName("CP")]
		NdriveCP,

		[CustomDisplayName("CL")]
		NdriveCL,

		[CustomDisplayName("Nservo")]
		Nservo,

		[CustomDisplayName("MP")]
		NdriveMP,

		[CustomDisplayName("Nstep")]
		Nstep,

		[CustomDisplayName("HPe")]
		NdriveHPe,

		[CustomDisplayName("HLe")]
		NdriveHLe,

		[CustomDisplayName("Nmark SSaM")]
		NmarkSSaM,

		[CustomDisplayName("ML")]
		NdriveML,

		[CustomDisplayName("PMT")]
		NdrivePMT,

		[CustomDisplayName("Sensor Fusion")]
		SensorFusion,

		[CustomDisplayName("Nmark CLS")]
		NmarkCLS,

		[CustomDisplayName("FLS")]
		NdriveFLS,

		[CustomDisplayName("QL")]
		NdriveQL,

		[CustomDisplayName("QLe")]
		NdriveQLe,

		[CustomDisplayName("Nmark GCL")]
		NmarkGCL,

		[CustomDisplayName("FCL")]
		NdriveFCL,

		[CustomDisplayName("GL4")]
		GL4,

		[CustomDisplayName("XL4s")]
		XL4s,

		[CustomDisplayName("XR3")]
		XR3,

		[CustomDisplayName("XR3-XSP3")]
		XR3_XSP3,

		[CustomDisplayName("XR3-XSL3")]
		XR3_XSL3,

		[CustomDisplayName("XR3-QSL3e")]
		XR3_QSL3e,

		[CustomDisplayName("XR3-NoAmplifier")]
		XR3_NoAmplifier,

		[CustomDisplayName("XC4")]
		XC4,

		[CustomDisplayName("XC4e")]
		XC4e,

		[CustomDisplayName("XL5e")]
		XL5e,

		[CustomDisplayName("XC2")]
		XC2,

		/// <summary>
		/// Unidentified takes the next value after XC2; new card types inserted before it change
		/// its number.
		/// </summary>
		[CustomDisplayName("Unidentified")]
		Unidentified,
		}
}
