/*
 * Maps hardware type names to fixed int values and gives each member a CustomDisplayName string
 * identical to its identifier. Code that reads the attribute therefore gets the same text that
 * ToString would give for a named member. No methods or state are declared here. The only contract
 * is the pairing of each name with its number, and that pairing does not depend on the order in
 * which the members are listed.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// Backed by int, so every member converts to and from int without loss. An int with no
    /// matching member still casts without error, but it has no name: Enum.IsDefined returns false
    /// for it and ToString gives its digits. default(Drive) is 0, which is HARDWARE_TYPE_INVALID,
    /// so an uninitialised field of this type reads as invalid rather than as a real device.
    /// </summary>
    internal enum Drive : int
    { 
		
		/// <summary>
		/// Holds 0, the enum default, so a newly created Drive field or array element reads as this
		/// member until it is assigned.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_INVALID")] 
		HARDWARE_TYPE_INVALID = 0,
		
		[CustomDisplayName("HARDWARE_REPEATER")] 
		HARDWARE_REPEATER = 1,
		
		[CustomDisplayName("HARDWARE_THIRDPARTY")] 
		HARDWARE_THIRDPARTY = 2,
		
		[CustomDisplayName("HARDWARE_PC")] 
		HARDWARE_PC = 3,
		
		[CustomDisplayName("HARDWARE_NDRIVEHL_REV_A")] 
		HARDWARE_NDRIVEHL_REV_A = 4,
		
		/// <summary>
		/// Members from here run upward from 32769, but not every number in that span is used.
		/// 32792, 32793, 32806 and 32807 have no member, so casting any of them gives an unnamed
		/// value.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEHP_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEHP_REV_DASH = 32769,
		
		[CustomDisplayName("HARDWARE_TYPE_NPAQ_REV_DASH")] 
		HARDWARE_TYPE_NPAQ_REV_DASH = 32770,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEHP_REV_A")] 
		HARDWARE_TYPE_NDRIVEHP_REV_A = 32771,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVECP_REV_DASH")] 
		HARDWARE_TYPE_NDRIVECP_REV_DASH = 32772,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO2_REV_DASH")] 
		HARDWARE_TYPE_NSERVO2_REV_DASH = 32773,
		
		/// <summary>
		/// Listed beside its dash revision but numbered 32812, so declaration order is not numeric
		/// order here. Code that needs the values in order must sort them rather than rely on
		/// member order.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_NSERVO2_REV_A")] 
		HARDWARE_TYPE_NSERVO2_REV_A = 32812,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO4_REV_DASH")] 
		HARDWARE_TYPE_NSERVO4_REV_DASH = 32774,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO4_REV_A")] 
		HARDWARE_TYPE_NSERVO4_REV_A = 32813,
		
		[CustomDisplayName("HARDWARE_TYPE_NPAQ_REV_A")] 
		HARDWARE_TYPE_NPAQ_REV_A = 32775,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO1_REV_DASH")] 
		HARDWARE_TYPE_NSERVO1_REV_DASH = 32776,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO1_REV_A")] 
		HARDWARE_TYPE_NSERVO1_REV_A = 32814,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO3_REV_DASH")] 
		HARDWARE_TYPE_NSERVO3_REV_DASH = 32777,
		
		[CustomDisplayName("HARDWARE_TYPE_NSERVO3_REV_A")] 
		HARDWARE_TYPE_NSERVO3_REV_A = 32815,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVECP_REV_A")] 
		HARDWARE_TYPE_NDRIVECP_REV_A = 32778,
		
		/// <summary>
		/// The three USER members take 32779 to 32781 inside the same run as the named drives.
		/// Their generic display names carry no model text, so a new member must not reuse these
		/// numbers.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_USER_001")] 
		HARDWARE_TYPE_USER_001 = 32779,
		
		[CustomDisplayName("HARDWARE_TYPE_USER_002")] 
		HARDWARE_TYPE_USER_002 = 32780,
		
		[CustomDisplayName("HARDWARE_TYPE_USER_003")] 
		HARDWARE_TYPE_USER_003 = 32781,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEMP_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEMP_REV_DASH = 32782,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP1_REV_DASH")] 
		HARDWARE_TYPE_NSTEP1_REV_DASH = 32783,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP1_REV_A")] 
		HARDWARE_TYPE_NSTEP1_REV_A = 32816,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP2_REV_DASH")] 
		HARDWARE_TYPE_NSTEP2_REV_DASH = 32784,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP2_REV_A")] 
		HARDWARE_TYPE_NSTEP2_REV_A = 32817,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP3_REV_DASH")] 
		HARDWARE_TYPE_NSTEP3_REV_DASH = 32785,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP3_REV_A")] 
		HARDWARE_TYPE_NSTEP3_REV_A = 32818,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP4_REV_DASH")] 
		HARDWARE_TYPE_NSTEP4_REV_DASH = 32786,
		
		[CustomDisplayName("HARDWARE_TYPE_NSTEP4_REV_A")] 
		HARDWARE_TYPE_NSTEP4_REV_A = 32819,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVECL_REV_DASH")] 
		HARDWARE_TYPE_NDRIVECL_REV_DASH = 32787,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVECP_REV_B")] 
		HARDWARE_TYPE_NDRIVECP_REV_B = 32788,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEHPE_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEHPE_REV_DASH = 32789,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKSSAM2_REV_DASH")] 
		HARDWARE_TYPE_NMARKSSAM2_REV_DASH = 32790,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKSSAM3_REV_DASH")] 
		HARDWARE_TYPE_NMARKSSAM3_REV_DASH = 32791,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEHLE_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEHLE_REV_DASH = 32794,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEML_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEML_REV_DASH = 32795,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEPMT_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEPMT_REV_DASH = 32796,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVECL_REV_A")] 
		HARDWARE_TYPE_NDRIVECL_REV_A = 32797,
		
		[CustomDisplayName("HARDWARE_TYPE_SF4_REV_DASH")] 
		HARDWARE_TYPE_SF4_REV_DASH = 32798,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKCLS2_REV_DASH")] 
		HARDWARE_TYPE_NMARKCLS2_REV_DASH = 32799,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKCLS3_REV_DASH")] 
		HARDWARE_TYPE_NMARKCLS3_REV_DASH = 32800,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEFLS_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEFLS_REV_DASH = 32801,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKCLS2_REV_A")] 
		HARDWARE_TYPE_NMARKCLS2_REV_A = 32802,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKSSAM2_REV_A")] 
		HARDWARE_TYPE_NMARKSSAM2_REV_A = 32803,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKSSAM3_REV_A")] 
		HARDWARE_TYPE_NMARKSSAM3_REV_A = 32804,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEFLS_REV_A")] 
		HARDWARE_TYPE_NDRIVEFLS_REV_A = 32805,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEQL_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEQL_REV_DASH = 32808,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEQLE_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEQLE_REV_DASH = 32809,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKGCL_REV_DASH")] 
		HARDWARE_TYPE_NMARKGCL_REV_DASH = 32810,
		
		[CustomDisplayName("HARDWARE_TYPE_NMARKGCL_REV_A")] 
		HARDWARE_TYPE_NMARKGCL_REV_A = 32820,
		
		[CustomDisplayName("HARDWARE_TYPE_NDRIVEFCL_REV_DASH")] 
		HARDWARE_TYPE_NDRIVEFCL_REV_DASH = 32811,

		[CustomDisplayName("HARDWARE_TYPE_NDRIVEFCL_REV_A")] 
		HARDWARE_TYPE_NDRIVEFCL_REV_A = 32821,

		/// <summary>
		/// A second run starts at 49153 and continues without gaps through 49164.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_HYPERWIRE_GL4_REV_DASH")] 
		HARDWARE_TYPE_HYPERWIRE_GL4_REV_DASH = 49153,

		[CustomDisplayName("HARDWARE_TYPE_HYPERWIRE_XL4S_REV_DASH")] 
		HARDWARE_TYPE_HYPERWIRE_XL4S_REV_DASH = 49154,

		[CustomDisplayName("HARDWARE_TYPE_XR3_REV_DASH_AMP_NONE")] 
		HARDWARE_TYPE_XR3_REV_DASH_AMP_NONE = 49155,

		[CustomDisplayName("HARDWARE_TYPE_XR3_REV_DASH_AMP_XSP3")] 
		HARDWARE_TYPE_XR3_REV_DASH_AMP_XSP3 = 49156,

		[CustomDisplayName("HARDWARE_TYPE_XR3_REV_DASH_AMP_XSL3")] 
		HARDWARE_TYPE_XR3_REV_DASH_AMP_XSL3 = 49157,

		[CustomDisplayName("HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3E")] 
		HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3E = 49158,

		[CustomDisplayName("HARDWARE_TYPE_XC4_REV_DASH")] 
		HARDWARE_TYPE_XC4_REV_DASH = 49159,

		[CustomDisplayName("HARDWARE_TYPE_XC4E_REV_DASH")] 
		HARDWARE_TYPE_XC4E_REV_DASH = 49160,

		[CustomDisplayName("HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_NONE")] 
		HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_NONE = 49161,

		[CustomDisplayName("HARDWARE_TYPE_XL5E_REV_DASH")] 
		HARDWARE_TYPE_XL5E_REV_DASH = 49162,

		[CustomDisplayName("HARDWARE_TYPE_XC2_REV_DASH")] 
		HARDWARE_TYPE_XC2_REV_DASH = 49163,

		/// <summary>
		/// Ends the 49153 run. Because that run has no gaps, every value from 49153 to 49164 maps
		/// to a named member.
		/// </summary>
		[CustomDisplayName("HARDWARE_TYPE_UNIDENTIFIED_HYPERWIRE")] 
		HARDWARE_TYPE_UNIDENTIFIED_HYPERWIRE = 49164,

		/// <summary>
		/// This member and the next are negative as int values. They sort below
		/// HARDWARE_TYPE_INVALID in any signed comparison, and a check such as value &gt; 0
		/// excludes them. They are also the only two members whose names do not begin with
		/// HARDWARE.
		/// </summary>
		[CustomDisplayName("BOOT_CONFIG_WORD_ADDRESS")] 
		BOOT_CONFIG_WORD_ADDRESS = -268434432,

		/// <summary>
		/// Sits 72 above the previous member (-268434360 minus -268434432). Both stay negative, so
		/// casting either to an unsigned type gives a large positive number instead.
		/// </summary>
		[CustomDisplayName("Unit_Specifier_ID")] 
		Unit_Specifier_ID = -268434360,
    }
}
