/*
 * Holds constants and shared lookups for the A3200 library, including axis limits, the axis name
 * pattern, enum helpers and registry and XML names. The static constructor fills the
 * drive-to-component map once, before any member of Global is first used. DefaultParameters parses
 * the embedded default parameter file a single time and caches it under a lock. Each read then
 * returns a new BaseParameters built on top of that cached set. HelpFilePath is built lazily from
 * the install directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garvaren.Common;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Information;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Properties;
using System.Collections.ObjectModel;

namespace Garvaren.A3200
{
	/// <summary>
	/// The Global.cs class contains the A3200 global constants.
	/// </summary>
	internal static class Global
	{
		/// <summary>
		/// Maps each reported drive hardware type to the component type; several revisions of one
		/// drive, such as the REV_DASH and REV_A variants, share one ComponentType.
		/// </summary>
		internal static readonly IDictionary<Drive, ComponentType> CoreDriveIdMappings;

		public const int MaxAxes = 32;

		/// <summary>
		/// Default ID of task to use for immediate execution commands.
		/// </summary>
		public const int DefaultImmediateCommandsTask = 0;

		/// <summary>
		/// Default timeout value (in milliseconds) to use when stopping tasks.
		/// </summary>
		public const int DefaultTaskStopTimeout = 10000; //ms

		/// <summary>
		/// The required program extension
		/// </summary>
		public const string ProgramExtension = ".pgm";

		/// <summary>
		/// This is the product name
		/// </summary>
		public const string ProductName = "A3200";

		/// <summary>
		/// The axis name mapping
		/// </summary>
		public const string AxisNameParameter = "AxisName";

		/// <summary>
		/// Accepts a single letter from the listed set or at least two characters that start with
		/// two letters or underscores; "X" and "Xa1" match, while "Q" and "X1" fail.
		/// </summary>
		public const string AxisNameRegex = @"^([XYZUABCDVWxyzuabcdvw]|([A-Za-z_]{2}[A-Za-z_0-9]*))$";

		/// <summary>Length of allocated string variable buffers.</summary>
		public static readonly int StringVariableLength = 188;

		/// <summary>Maximum collection rate in kHz.</summary>
		public const int MaxCollectionRateKHz = 8;

		/// <summary>Immediate commands return variable name.</summary>
		public const string ImmediateCommandsReturnVariableName = "$return";

		/// <summary>Maximum number of user tasks (those you can create).</summary>
		public static readonly int MaxUserTasks = Enum.GetValues(typeof(TaskId)).Length;

		/// <summary>Flag value to skip during enum parsing.</summary>
		internal const string EnumFlagsValueToSkip = "None";

		/// <summary>Flag to use when an unknown task is surfaced.</summary>
		public const TaskId UnknownTask = (TaskId)(-1);

		/// <summary>Parameters XML namespace.</summary>
		public const string ParamsNs = "http://www.controller.example/xsd/Controller/Parameters/2009/";
		/// <summary>Upgradable parameters XML namespace.</summary>
		public const string UpgradableParamsNs = "http://www.garvaren.com/xsd/StandAlone/Parameters/2006/";

		/// <summary>
		/// The Windows registry key for the %A3200 software libraries.
		/// </summary>
		public const string SoftwareRegistryKey = @"SOFTWARE\Garvaren\A3200";
		/// <summary>
		/// Registry key of the Controller Communication service.
		/// </summary>
		public const string CommunicationServiceRegistryKey = SoftwareRegistryKey + @"\CommService";

		#region Private Fields

		/// <summary>
		/// Cached parse of the embedded defaults, filled on the first DefaultParameters read and
		/// guarded by defaultParametersLock.
		/// </summary>
		private static BaseParameters defaultParameters = null;
        private static readonly object defaultParametersLock = new object();
        private static string helpFilePath = null;

		#endregion

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so listing one Drive value twice would fail the
		/// type initializer and make every Global member unusable.
		/// </summary>
		static Global()
		{
			CoreDriveIdMappings = new Dictionary<Drive, ComponentType>();
			// An invalid hardware type is reported as the Virtual component type.
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_INVALID                         , ComponentType.Virtual);
			CoreDriveIdMappings.Add(Drive.HARDWARE_NDRIVEHL_REV_A                       , ComponentType.NdriveHPHL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEHP_REV_DASH               , ComponentType.NdriveHPHL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NPAQ_REV_DASH                   , ComponentType.Npaq);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEHP_REV_A                  , ComponentType.NdriveHPHL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVECP_REV_DASH               , ComponentType.NdriveCP);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSERVO2_REV_DASH                , ComponentType.Nservo);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSERVO4_REV_DASH                , ComponentType.Nservo);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NPAQ_REV_A                      , ComponentType.Npaq);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSERVO1_REV_DASH                , ComponentType.Nservo);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSERVO3_REV_DASH                , ComponentType.Nservo);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVECP_REV_A                  , ComponentType.NdriveCP);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEMP_REV_DASH               , ComponentType.NdriveMP);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSTEP1_REV_DASH                 , ComponentType.Nstep);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSTEP2_REV_DASH                 , ComponentType.Nstep);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSTEP3_REV_DASH                 , ComponentType.Nstep);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NSTEP4_REV_DASH                 , ComponentType.Nstep);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVECL_REV_DASH               , ComponentType.NdriveCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVECP_REV_B                  , ComponentType.NdriveCP);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEHPE_REV_DASH              , ComponentType.NdriveHPe);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKSSAM2_REV_DASH             , ComponentType.NmarkSSaM);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKSSAM3_REV_DASH             , ComponentType.NmarkSSaM);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEHLE_REV_DASH              , ComponentType.NdriveHLe);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEML_REV_DASH               , ComponentType.NdriveML);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEPMT_REV_DASH              , ComponentType.NdrivePMT);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVECL_REV_A                  , ComponentType.NdriveCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_SF4_REV_DASH                    , ComponentType.SensorFusion);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKCLS2_REV_DASH              , ComponentType.NmarkCLS);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKCLS3_REV_DASH              , ComponentType.NmarkCLS);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEFLS_REV_DASH              , ComponentType.NdriveFLS);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKCLS2_REV_A                 , ComponentType.NmarkCLS);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKSSAM2_REV_A                , ComponentType.NmarkSSaM);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKSSAM3_REV_A                , ComponentType.NmarkSSaM);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEFLS_REV_A                 , ComponentType.NdriveFLS);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEQL_REV_DASH               , ComponentType.NdriveQL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEQLE_REV_DASH              , ComponentType.NdriveQLe);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKGCL_REV_DASH               , ComponentType.NmarkGCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NMARKGCL_REV_A                  , ComponentType.NmarkGCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_HYPERWIRE_GL4_REV_DASH          , ComponentType.GL4);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_NONE           , ComponentType.XR3_NoAmplifier);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_XSP3           , ComponentType.XR3_XSP3);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_XSL3           , ComponentType.XR3_XSL3);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3E    , ComponentType.XR3_QSL3e);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_NONE     , ComponentType.XR3_NoAmplifier);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEFCL_REV_DASH              , ComponentType.NdriveFCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_NDRIVEFCL_REV_A                 , ComponentType.NdriveFCL);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_HYPERWIRE_XL4S_REV_DASH         , ComponentType.XL4s);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XC4_REV_DASH                    , ComponentType.XC4);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XC4E_REV_DASH                   , ComponentType.XC4e);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XL5E_REV_DASH                   , ComponentType.XL5e);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_XC2_REV_DASH                    , ComponentType.XC2);
			CoreDriveIdMappings.Add(Drive.HARDWARE_TYPE_UNIDENTIFIED_HYPERWIRE          , ComponentType.Unidentified);
		}

		/// <summary>
		/// A file parameter creator for an empty set of parameters based on the default controller parameter file.
		/// </summary>
		public static IFileParameterCreator DefaultFileParametersCreator
		{
			get
			{
				// Each read wraps the embedded default parameter text in a new StringReader, so
				// every caller gets an independent creator.
				return FileParameterCreatorFactory.Create(new StringReader(InfoResources.parameters));
			}
		}

		/// <summary>
		/// Parameter set containing the default values used by the controller.
		/// </summary>
		public static BaseParameters DefaultParameters
		{
			get
			{
				// Double-checked locking means the lock is only taken until the cache is filled,
				// and the second test stops two racing threads from both parsing the file.
				if( defaultParameters == null ) {
                    lock(defaultParametersLock) {
                        if( defaultParameters == null ) {
		                    // The cached set is built directly from the embedded file with -1 as
		                    // its first argument.
		                    defaultParameters = new BaseParameters(-1, DefaultFileParametersCreator, new AxisParametersCreator(AxisParameterCategory.Creator), new TaskParametersCreator(TaskParameterCategory.Creator));
                        }
                    }
				}
				// Every read builds a new BaseParameters over the cached set and reuses the cached
				// set's axis mask, instead of handing out the cached object itself.
				IParameterCreator localDpCreator = new LocalParameterCreator(defaultParameters);
				return new BaseParameters((int)defaultParameters.Axes.Mask, localDpCreator, new AxisParametersCreator(AxisParameterCategory.Creator), new TaskParametersCreator(TaskParameterCategory.Creator));
			}
		}

		internal static string HelpFilePath
		{
			get
			{
				// Built on the first read only; later reads return the stored string.
				if (helpFilePath == null)
				{
                    // Yields a compiled HTML help URL such as "mk:@MSITStore:<install
                    // dir>\Help\A3200.chm::/".
                    helpFilePath = "mk:@MSITStore:" +
		            Path.Combine(SoftwareEnvironment.InstallDirFailSafe,
					String.Format(@"Help\{0}.chm", Global.ProductName)) + "::/";
				}
				return helpFilePath;
			}
		}

		 /// <summary>
		 /// Returns every enum name except "None", each paired with its value converted to TRet;
		 /// aliases that share a value each get their own entry.
		 /// </summary>
		 internal static IDictionary<string, TRet> GetEnumNamesValues<TRet>(Type enumType) 
			 where TRet : struct
		 {
			 string[] names = Enum.GetNames(enumType);
			 Dictionary<string, TRet> dict = new Dictionary<string, TRet>();
			 foreach (string name in names) {
				 if (name == EnumFlagsValueToSkip) {
					 continue;
				 }
				 // Convert.ChangeType converts the enum's numeric value; a value that does not fit
				 // TRet throws OverflowException.
				 dict[name] = (TRet)Convert.ChangeType(Enum.Parse(enumType, name), typeof(TRet));
			 }
			 return dict;
		 }

		/// <summary>
		/// Converts an enumeration flags value to a set of active flags.
		/// </summary>
		/// <typeparam name="TValue">Value type to interpret as an enumeration value.</typeparam>
		/// <param name="enumType">The enumeration type.</param>
		/// <param name="value">The <typeparamref name="TValue"/> value to convert.</param>
		/// <returns>Collection of the names of active flags.</returns>
		internal static ReadOnlyCollection<string> GetEnumActiveBits<TValue>(Type enumType, TValue value) 
			where TValue: struct
		{
			var allFlags = GetEnumNamesValues<TValue>(enumType);
			var activeBits = new List<string>();
			// Widens the value to long for masking; a ulong above long.MaxValue throws
			// OverflowException here.
			long compValue = (long)Convert.ChangeType(value, typeof(long));
			foreach (string key in allFlags.Keys) {
				if (key == EnumFlagsValueToSkip) {
					continue;
				}
				long enumVal = (long)Convert.ChangeType(allFlags[key], typeof(long));
				// A name counts as active only when all of its bits are set. With flags A=1, B=2
				// and C=3, the value 3 yields A, B and C, while 1 yields only A. A zero-valued
				// name other than "None" always matches.
				if ((compValue & enumVal) == enumVal) {
					activeBits.Add(key);
				}
			}
			// Names come back in the order of the dictionary filled by GetEnumNamesValues.
			return activeBits.AsReadOnly();
		}
	}
}
