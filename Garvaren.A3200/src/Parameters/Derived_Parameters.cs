using System;
using System.CodeDom.Compiler;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Web Server category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemCommunicationWebServerParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> WebServerSetup_;
		private TypedParameter<int> WebServerPort_;

		#endregion

        #region Constructor

		/// <summary>
		/// Every category constructor only forwards to init, so all setup lives in the override and
		/// the same creator and context key reach every parameter.
		/// </summary>
		internal SystemCommunicationWebServerParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Builds this group's parameters and registers them with the base category. It is called
		/// from the constructor, so each parameter field is assigned before the base init receives
		/// the list; if the field assignments moved below the base init, the list would hold nulls.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Each cast to TypedParameter<int> assumes the creator returns a parameter of that
			// value type for this name. A name registered with a different type makes the cast
			// throw InvalidCastException during construction, which leaves the whole category
			// unbuilt.
			WebServerSetup_ = (TypedParameter<int>)creator.CreateSystem("WebServerSetup", contextKey);
			WebServerPort_ = (TypedParameter<int>)creator.CreateSystem("WebServerPort", contextKey);
			

            // The order of the array is the order the parameters are listed in the group, so it
            // follows the field order above. The empty category array marks this as a leaf group
            // with no child groups.
            init("Web Server",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        WebServerSetup_, 
						WebServerPort_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Web Server Setup</summary>
		public TypedParameter<int> WebServerSetup
		{
			get { return WebServerSetup_; }
		}

		/// <summary>Web Server Port</summary>
		public TypedParameter<int> WebServerPort
		{
			get { return WebServerPort_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Memory Allocation category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemMemoryAllocationParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> DataCollectionPoints_;
		private TypedParameter<int> DataCollectionItems_;
		private TypedParameter<int> GlobalDoubles_;
		private TypedParameter<int> GlobalStrings_;
		private TypedParameter<int> GlobalAxisPoints_;
		private TypedParameter<int> CannedFunctions_;
		private TypedParameter<int> IFOVConfigurations_;
		private TypedParameter<int> IFOVMaximumTime_;

		#endregion

        #region Constructor

		internal SystemMemoryAllocationParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// System-level parameters are created with CreateSystem and the same context key, unlike
		/// the axis groups further down, which use CreateAxis.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			DataCollectionPoints_ = (TypedParameter<int>)creator.CreateSystem("DataCollectionPoints", contextKey);
			DataCollectionItems_ = (TypedParameter<int>)creator.CreateSystem("DataCollectionItems", contextKey);
			GlobalDoubles_ = (TypedParameter<int>)creator.CreateSystem("GlobalDoubles", contextKey);
			GlobalStrings_ = (TypedParameter<int>)creator.CreateSystem("GlobalStrings", contextKey);
			GlobalAxisPoints_ = (TypedParameter<int>)creator.CreateSystem("GlobalAxisPoints", contextKey);
			CannedFunctions_ = (TypedParameter<int>)creator.CreateSystem("CannedFunctions", contextKey);
			IFOVConfigurations_ = (TypedParameter<int>)creator.CreateSystem("IFOVConfigurations", contextKey);
			IFOVMaximumTime_ = (TypedParameter<int>)creator.CreateSystem("IFOVMaximumTime", contextKey);
			

            // Eight parameters are registered here. Adding a field without listing it in this
            // array leaves it reachable through its property but absent from the group's parameter
            // list.
            init("Memory Allocation",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        DataCollectionPoints_, 
						DataCollectionItems_, 
						GlobalDoubles_, 
						GlobalStrings_, 
						GlobalAxisPoints_, 
						CannedFunctions_, 
						IFOVConfigurations_, 
						IFOVMaximumTime_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Specifies the number of data snapshots that are allocated in the controller for use by the Data Collection feature.</summary>
		public TypedParameter<int> DataCollectionPoints
		{
			get { return DataCollectionPoints_; }
		}

		/// <summary>Specifies the number of axis items that are allocated in the controller for use by the Data Collection feature.</summary>
		public TypedParameter<int> DataCollectionItems
		{
			get { return DataCollectionItems_; }
		}

		/// <summary>Number of global double values to store in addition to internal controller variables (minimum 32).</summary>
		public TypedParameter<int> GlobalDoubles
		{
			get { return GlobalDoubles_; }
		}

		/// <summary>Number of global string values to store (minimum 32).</summary>
		public TypedParameter<int> GlobalStrings
		{
			get { return GlobalStrings_; }
		}

		/// <summary>Number of global position data points to store (minimum 1).</summary>
		public TypedParameter<int> GlobalAxisPoints
		{
			get { return GlobalAxisPoints_; }
		}

		/// <summary>Number of canned motion structures to store (minimum 32).</summary>
		public TypedParameter<int> CannedFunctions
		{
			get { return CannedFunctions_; }
		}

		/// <summary>Number of iFOV triggering configurations.</summary>
		public TypedParameter<int> IFOVConfigurations
		{
			get { return IFOVConfigurations_; }
		}

		/// <summary>Maximum iFOV time.</summary>
		public TypedParameter<int> IFOVMaximumTime
		{
			get { return IFOVMaximumTime_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// User category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemUserParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<double> UserDouble0_;
		private TypedParameter<double> UserDouble1_;
		private TypedParameter<string> UserString0_;
		private TypedParameter<string> UserString1_;
		private TypedParameter<double> UserDouble2_;
		private TypedParameter<double> UserDouble3_;
		private TypedParameter<string> UserString2_;
		private TypedParameter<string> UserString3_;

		#endregion

        #region Constructor

		internal SystemUserParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// The doubles and strings are created in interleaved pairs (two doubles, then two strings,
		/// and so on), and the array keeps that same interleaving. Each cast has to match the value
		/// type declared for its name.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			UserDouble0_ = (TypedParameter<double>)creator.CreateSystem("UserDouble0", contextKey);
			UserDouble1_ = (TypedParameter<double>)creator.CreateSystem("UserDouble1", contextKey);
			UserString0_ = (TypedParameter<string>)creator.CreateSystem("UserString0", contextKey);
			UserString1_ = (TypedParameter<string>)creator.CreateSystem("UserString1", contextKey);
			UserDouble2_ = (TypedParameter<double>)creator.CreateSystem("UserDouble2", contextKey);
			UserDouble3_ = (TypedParameter<double>)creator.CreateSystem("UserDouble3", contextKey);
			UserString2_ = (TypedParameter<string>)creator.CreateSystem("UserString2", contextKey);
			UserString3_ = (TypedParameter<string>)creator.CreateSystem("UserString3", contextKey);
			

            // The listing order is UserDouble0, UserDouble1, UserString0, UserString1,
            // UserDouble2, and so on, so it is not grouped by type.
            init("User",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        UserDouble0_, 
						UserDouble1_, 
						UserString0_, 
						UserString1_, 
						UserDouble2_, 
						UserDouble3_, 
						UserString2_, 
						UserString3_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>User-defined double value.</summary>
		public TypedParameter<double> UserDouble0
		{
			get { return UserDouble0_; }
		}

		/// <summary>User-defined double value.</summary>
		public TypedParameter<double> UserDouble1
		{
			get { return UserDouble1_; }
		}

		/// <summary>User-defined string value.</summary>
		public TypedParameter<string> UserString0
		{
			get { return UserString0_; }
		}

		/// <summary>User-defined string value.</summary>
		public TypedParameter<string> UserString1
		{
			get { return UserString1_; }
		}

		/// <summary>User-defined double value.</summary>
		public TypedParameter<double> UserDouble2
		{
			get { return UserDouble2_; }
		}

		/// <summary>User-defined double value.</summary>
		public TypedParameter<double> UserDouble3
		{
			get { return UserDouble3_; }
		}

		/// <summary>User-defined string value.</summary>
		public TypedParameter<string> UserString2
		{
			get { return UserString2_; }
		}

		/// <summary>User-defined string value.</summary>
		public TypedParameter<string> UserString3
		{
			get { return UserString3_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Alternate Units category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemAlternateUnitsParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<double> DependentSpeedScaleFactor_;
		private TypedParameter<double> SecondaryUnitsScaleFactor_;
		private TypedParameter<int> PrimaryUnitsMapping_;
		private TypedParameter<string> SecondaryUnitsName_;

		#endregion

        #region Constructor

		internal SystemAlternateUnitsParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// This group mixes value types: two doubles, one int and one string. A cast mismatch on
		/// any one of them fails the whole group.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			DependentSpeedScaleFactor_ = (TypedParameter<double>)creator.CreateSystem("DependentSpeedScaleFactor", contextKey);
			SecondaryUnitsScaleFactor_ = (TypedParameter<double>)creator.CreateSystem("SecondaryUnitsScaleFactor", contextKey);
			PrimaryUnitsMapping_ = (TypedParameter<int>)creator.CreateSystem("PrimaryUnitsMapping", contextKey);
			SecondaryUnitsName_ = (TypedParameter<string>)creator.CreateSystem("SecondaryUnitsName", contextKey);
			

            init("Alternate Units",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        DependentSpeedScaleFactor_, 
						SecondaryUnitsScaleFactor_, 
						PrimaryUnitsMapping_, 
						SecondaryUnitsName_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Specifies the conversion factor when using multiple velocity units. For example, if the primary velocity units is inches/second and the secondary velocity units is Meters/second, this value would be set to 0.0254. To disable, see section Alternate Units.</summary>
		public TypedParameter<double> DependentSpeedScaleFactor
		{
			// Worked example from the summary: with inches/second as primary and meters/second as
			// secondary, 1 in/s times 0.0254 gives 0.0254 m/s.
			get { return DependentSpeedScaleFactor_; }
		}

		/// <summary>Conversion factor for secondary units. See the Alternate Units section for additional information on the differences between primary and secondary units.</summary>
		public TypedParameter<double> SecondaryUnitsScaleFactor
		{
			get { return SecondaryUnitsScaleFactor_; }
		}

		/// <summary>This parameter determines which primary units should be mapped to secondary units. See the Alternate Units section for usage details.</summary>
		/// <remarks>Requires parameter refresh on change.</remarks>
		public TypedParameter<int> PrimaryUnitsMapping
		{
			get { return PrimaryUnitsMapping_; }
		}

		/// <summary>Name (single character) for output position units corresponding to PrimaryUnitsMapping.</summary>
		/// <remarks>Requires parameter refresh on change.</remarks>
		public TypedParameter<string> SecondaryUnitsName
		{
			get { return SecondaryUnitsName_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Logging category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemLoggingParameterCategory : ParameterCategory
	{
		#region Consituent Categories

		private SystemLoggingSignalLogParameterCategory SignalLog_;

		#endregion

        #region Constructor

		internal SystemLoggingParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// A branch category. It owns no parameters of its own and holds only the Signal Log child
		/// group, which is built here with the same creator and context key so that its parameters
		/// belong to the same context.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			SignalLog_ = new SystemLoggingSignalLogParameterCategory(creator, contextKey);
			

            // The child must already be constructed at this point, because the category array
            // captures the reference. The empty parameter array keeps this level free of direct
            // parameters.
            init("Logging",
                 new ParameterCategory[]
                     {
                        SignalLog_
                     },
                 new Parameter[]
                     {
                     });
		}

		#endregion

		#region Properties

		/// <summary>Signal Log</summary>
		public SystemLoggingSignalLogParameterCategory SignalLog
		{
			get { return SignalLog_; }
		}



		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Signal Log category.
	/// </summary>
	/// <status>Complete</status>
	public class SystemLoggingSignalLogParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> SignalLogSetup_;
		private TypedParameter<int> SignalLogAxes_;
		private TypedParameter<int> SignalLogTasks_;
		private TypedParameter<int> SignalLogFaultMaskTrigger_;
		private TypedParameter<int> SignalLogSamplePeriod_;
		private TypedParameter<int> SignalLogPointsBeforeTrigger_;
		private TypedParameter<int> SignalLogPointsAfterTrigger_;
		private TypedParameter<int> SignalLogItems_;

		#endregion

        #region Constructor

		internal SystemLoggingSignalLogParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// All eight signal log settings are ints. Several of them are bit masks, as the property
		/// remarks below describe.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			SignalLogSetup_ = (TypedParameter<int>)creator.CreateSystem("SignalLogSetup", contextKey);
			SignalLogAxes_ = (TypedParameter<int>)creator.CreateSystem("SignalLogAxes", contextKey);
			SignalLogTasks_ = (TypedParameter<int>)creator.CreateSystem("SignalLogTasks", contextKey);
			SignalLogFaultMaskTrigger_ = (TypedParameter<int>)creator.CreateSystem("SignalLogFaultMaskTrigger", contextKey);
			SignalLogSamplePeriod_ = (TypedParameter<int>)creator.CreateSystem("SignalLogSamplePeriod", contextKey);
			SignalLogPointsBeforeTrigger_ = (TypedParameter<int>)creator.CreateSystem("SignalLogPointsBeforeTrigger", contextKey);
			SignalLogPointsAfterTrigger_ = (TypedParameter<int>)creator.CreateSystem("SignalLogPointsAfterTrigger", contextKey);
			SignalLogItems_ = (TypedParameter<int>)creator.CreateSystem("SignalLogItems", contextKey);
			

            init("Signal Log",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        SignalLogSetup_, 
						SignalLogAxes_, 
						SignalLogTasks_, 
						SignalLogFaultMaskTrigger_, 
						SignalLogSamplePeriod_, 
						SignalLogPointsBeforeTrigger_, 
						SignalLogPointsAfterTrigger_, 
						SignalLogItems_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>These are bits that enable the logging of certain system items.</summary>
		/// <remarks>Requires parameter refresh on change.</remarks>
		public TypedParameter<int> SignalLogSetup
		{
			get { return SignalLogSetup_; }
		}

		/// <summary>
		///	Axis mask to include or exclude axes from signal logging.
		///</summary>
		///
		/// <remarks>
		/// Bit mask to include or exclude axes from signal logging.
		/// 0-based bit position reflects 0-based axis number.
		/// </remarks>
		public TypedParameter<int> SignalLogAxes
		{
			// Example of the mask layout the remarks describe: a value of 5 (binary 101) selects
			// axes 0 and 2.
			get { return SignalLogAxes_; }
		}

		/// <summary>
		///	Value to control the saving of internal task variables in the 
		///	signal log.
		///</summary>
		///
		/// <remarks>
		/// Bit mask to include or exclude tasks variable from signal logging.
		/// 0-based bit position reflects 0-based task number.
		/// </remarks>
		public TypedParameter<int> SignalLogTasks
		{
			// Example: a value of 3 selects tasks 0 and 1, since bit n stands for task n.
			get { return SignalLogTasks_; }
		}

		/// <summary>
		///	Specifies a fault mask that controls which faults will trigger a signal log 
		///	dump.
		///</summary>
		///
		/// <remarks>Bitmask from FaultMask to select which fault(s) will log data.</remarks>
		public TypedParameter<int> SignalLogFaultMaskTrigger
		{
			get { return SignalLogFaultMaskTrigger_; }
		}

		/// <summary>Number of controller cycles to wait before capturing data in the log.</summary>
		public TypedParameter<int> SignalLogSamplePeriod
		{
			get { return SignalLogSamplePeriod_; }
		}

		/// <summary>
		///	Specifies the number of points to save into the log before the fault 
		///	occurred.
		///</summary>
		public TypedParameter<int> SignalLogPointsBeforeTrigger
		{
			get { return SignalLogPointsBeforeTrigger_; }
		}

		/// <summary>
		///	Provides a value that specifies the number of points to save into the log 
		///	after the fault has occurred.
		///</summary>
		public TypedParameter<int> SignalLogPointsAfterTrigger
		{
			get { return SignalLogPointsAfterTrigger_; }
		}

		/// <summary>Signal Log Items</summary>
		public TypedParameter<int> SignalLogItems
		{
			get { return SignalLogItems_; }
		}



		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Autofocus Loop category.
	/// </summary>
	/// <status>Complete</status>
	public class AxisAutofocusLoopParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> AutofocusInput_;
		private TypedParameter<float> AutofocusTarget_;
		private TypedParameter<float> AutofocusDeadband_;
		private TypedParameter<float> AutofocusGainKi_;
		private TypedParameter<float> AutofocusGainKp_;
		private TypedParameter<double> AutofocusLimitLow_;
		private TypedParameter<double> AutofocusLimitHigh_;
		private TypedParameter<double> AutofocusSpeedClamp_;
		private TypedParameter<int> AutofocusHoldInput_;
		private TypedParameter<int> AutofocusSetup_;
		private TypedParameter<int> AutofocusInitialRampTime_;
		private TypedParameter<float> AutofocusGainKi2_;

		#endregion

        #region Constructor

		internal AxisAutofocusLoopParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Axis-level parameters use CreateAxis, so here the context key identifies the axis these
		/// settings belong to. The value types vary per name: int, float and double are all used,
		/// and each cast must match the type the creator produces.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			AutofocusInput_ = (TypedParameter<int>)creator.CreateAxis("AutofocusInput", contextKey);
			AutofocusTarget_ = (TypedParameter<float>)creator.CreateAxis("AutofocusTarget", contextKey);
			AutofocusDeadband_ = (TypedParameter<float>)creator.CreateAxis("AutofocusDeadband", contextKey);
			AutofocusGainKi_ = (TypedParameter<float>)creator.CreateAxis("AutofocusGainKi", contextKey);
			AutofocusGainKp_ = (TypedParameter<float>)creator.CreateAxis("AutofocusGainKp", contextKey);
			AutofocusLimitLow_ = (TypedParameter<double>)creator.CreateAxis("AutofocusLimitLow", contextKey);
			AutofocusLimitHigh_ = (TypedParameter<double>)creator.CreateAxis("AutofocusLimitHigh", contextKey);
			AutofocusSpeedClamp_ = (TypedParameter<double>)creator.CreateAxis("AutofocusSpeedClamp", contextKey);
			AutofocusHoldInput_ = (TypedParameter<int>)creator.CreateAxis("AutofocusHoldInput", contextKey);
			AutofocusSetup_ = (TypedParameter<int>)creator.CreateAxis("AutofocusSetup", contextKey);
			AutofocusInitialRampTime_ = (TypedParameter<int>)creator.CreateAxis("AutofocusInitialRampTime", contextKey);
			AutofocusGainKi2_ = (TypedParameter<float>)creator.CreateAxis("AutofocusGainKi2", contextKey);
			

            // The twelve parameters are listed in declaration order. AutofocusGainKi2 comes last
            // even though it pairs with AutofocusGainKi.
            init("Autofocus Loop",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        AutofocusInput_, 
						AutofocusTarget_, 
						AutofocusDeadband_, 
						AutofocusGainKi_, 
						AutofocusGainKp_, 
						AutofocusLimitLow_, 
						AutofocusLimitHigh_, 
						AutofocusSpeedClamp_, 
						AutofocusHoldInput_, 
						AutofocusSetup_, 
						AutofocusInitialRampTime_, 
						AutofocusGainKi2_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>This parameter allows users to select which feedback source will be used as the input into the autofocus loop.</summary>
		public TypedParameter<int> AutofocusInput
		{
			get { return AutofocusInput_; }
		}

		/// <summary>This parameter is used to alter the desired position of the autofocus feedback loop.</summary>
		public TypedParameter<float> AutofocusTarget
		{
			get { return AutofocusTarget_; }
		}

		/// <summary>This parameter sets the deadband for the autofocus loop.</summary>
		public TypedParameter<float> AutofocusDeadband
		{
			get { return AutofocusDeadband_; }
		}

		/// <summary>This parameter sets the integral gain value for the autofocus control loop.</summary>
		public TypedParameter<float> AutofocusGainKi
		{
			get { return AutofocusGainKi_; }
		}

		/// <summary>This parameter sets the proportional gain value for the autofocus control loop.</summary>
		public TypedParameter<float> AutofocusGainKp
		{
			get { return AutofocusGainKp_; }
		}

		/// <summary>This parameter sets the lower limit for the autofocus feedback signal.</summary>
		public TypedParameter<double> AutofocusLimitLow
		{
			get { return AutofocusLimitLow_; }
		}

		/// <summary>This parameter sets the upper limit for the autofocus feedback signal.</summary>
		public TypedParameter<double> AutofocusLimitHigh
		{
			get { return AutofocusLimitHigh_; }
		}

		/// <summary>This parameter sets the maximum speed control value that the autofocus feedback loop will output.</summary>
		public TypedParameter<double> AutofocusSpeedClamp
		{
			get { return AutofocusSpeedClamp_; }
		}

		/// <summary>This parameter selects the input used to control the Hold feature of the autofocus loop.</summary>
		public TypedParameter<int> AutofocusHoldInput
		{
			get { return AutofocusHoldInput_; }
		}

		/// <summary>This parameter configures the Autofocus feature.</summary>
		public TypedParameter<int> AutofocusSetup
		{
			get { return AutofocusSetup_; }
		}

		/// <summary>This parameter sets the initial ramp time of the autofocus loop.</summary>
		public TypedParameter<int> AutofocusInitialRampTime
		{
			get { return AutofocusInitialRampTime_; }
		}

		/// <summary>This parameter sets a second integral gain value for the autofocus control loop.</summary>
		public TypedParameter<float> AutofocusGainKi2
		{
			get { return AutofocusGainKi2_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Communication category.
	/// </summary>
	/// <status>Complete</status>
	public class AxisCommunicationParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> DriveIPAddress_;
		private TypedParameter<int> DriveSubnetMask_;
		private TypedParameter<int> DriveDefaultGateway_;

		#endregion

        #region Constructor

		internal AxisCommunicationParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// All three network settings are held as int parameters, not as strings.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			DriveIPAddress_ = (TypedParameter<int>)creator.CreateAxis("DriveIPAddress", contextKey);
			DriveSubnetMask_ = (TypedParameter<int>)creator.CreateAxis("DriveSubnetMask", contextKey);
			DriveDefaultGateway_ = (TypedParameter<int>)creator.CreateAxis("DriveDefaultGateway", contextKey);
			

            init("Communication",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        DriveIPAddress_, 
						DriveSubnetMask_, 
						DriveDefaultGateway_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Drive IP Address</summary>
		public TypedParameter<int> DriveIPAddress
		{
			get { return DriveIPAddress_; }
		}

		/// <summary>Drive Subnet Mask</summary>
		public TypedParameter<int> DriveSubnetMask
		{
			get { return DriveSubnetMask_; }
		}

		/// <summary>Drive Default Gateway</summary>
		public TypedParameter<int> DriveDefaultGateway
		{
			get { return DriveDefaultGateway_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Current Loop category.
	/// </summary>
	/// <status>Complete</status>
	public class AxisCurrentLoopParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<float> AmplifierDeadtime_;
		private TypedParameter<float> CurrentGainKi_;
		private TypedParameter<float> CurrentGainKp_;
		private TypedParameter<float> CurrentOffsetA_;
		private TypedParameter<float> CurrentOffsetB_;
		private TypedParameter<int> CurrentLoopSetup_;

		#endregion

        #region Constructor

		internal AxisCurrentLoopParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Five float settings and one int setup value are created per axis with the same context
		/// key.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			AmplifierDeadtime_ = (TypedParameter<float>)creator.CreateAxis("AmplifierDeadtime", contextKey);
			CurrentGainKi_ = (TypedParameter<float>)creator.CreateAxis("CurrentGainKi", contextKey);
			CurrentGainKp_ = (TypedParameter<float>)creator.CreateAxis("CurrentGainKp", contextKey);
			CurrentOffsetA_ = (TypedParameter<float>)creator.CreateAxis("CurrentOffsetA", contextKey);
			CurrentOffsetB_ = (TypedParameter<float>)creator.CreateAxis("CurrentOffsetB", contextKey);
			CurrentLoopSetup_ = (TypedParameter<int>)creator.CreateAxis("CurrentLoopSetup", contextKey);
			

            init("Current Loop",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        AmplifierDeadtime_, 
						CurrentGainKi_, 
						CurrentGainKp_, 
						CurrentOffsetA_, 
						CurrentOffsetB_, 
						CurrentLoopSetup_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Amplifier Deadtime</summary>
		public TypedParameter<float> AmplifierDeadtime
		{
			get { return AmplifierDeadtime_; }
		}

		/// <summary>Current Loop KI</summary>
		public TypedParameter<float> CurrentGainKi
		{
			get { return CurrentGainKi_; }
		}

		/// <summary>Current Loop KP</summary>
		public TypedParameter<float> CurrentGainKp
		{
			get { return CurrentGainKp_; }
		}

		/// <summary>Current Offset A</summary>
		public TypedParameter<float> CurrentOffsetA
		{
			get { return CurrentOffsetA_; }
		}

		/// <summary>Current Offset B</summary>
		public TypedParameter<float> CurrentOffsetB
		{
			get { return CurrentOffsetB_; }
		}

		/// <summary>Current Loop Setup</summary>
		public TypedParameter<int> CurrentLoopSetup
		{
			get { return CurrentLoopSetup_; }
		}

		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Dynamic Controls Toolbox category.
	/// </summary>
	/// <status>Complete</status>
	public class AxisDynamicControlsToolboxParameterCategory : ParameterCategory
	{
		#region Consituent Categories

		private AxisDynamicControlsToolboxHarmonicCancellationParameterCategory HarmonicCancellation_;
		private AxisDynamicControlsToolboxCommandShapingParameterCategory CommandShaping_;
		private AxisDynamicControlsToolboxCrossAxisFeedforwardParameterCategory CrossAxisFeedforward_;

		#endregion

        #region Constructor

		internal AxisDynamicControlsToolboxParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// A branch with three child groups and no parameters of its own. The children are created
		/// here, before the base init, so the category array receives constructed instances rather
		/// than nulls.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			HarmonicCancellation_ = new AxisDynamicControlsToolboxHarmonicCancellationParameterCategory(creator, contextKey);
			CommandShaping_ = new AxisDynamicControlsToolboxCommandShapingParameterCategory(creator, contextKey);
			CrossAxisFeedforward_ = new AxisDynamicControlsToolboxCrossAxisFeedforwardParameterCategory(creator, contextKey);
			

            // The order of the child groups here is the order they are listed under Dynamic
            // Controls Toolbox.
            init("Dynamic Controls Toolbox",
                 new ParameterCategory[]
                     {
                        HarmonicCancellation_,
                        CommandShaping_,
                        CrossAxisFeedforward_
                     },
                 new Parameter[]
                     {
                     });
		}

		#endregion

		#region Properties

		/// <summary>Harmonic Cancellation</summary>
		public AxisDynamicControlsToolboxHarmonicCancellationParameterCategory HarmonicCancellation
		{
			get { return HarmonicCancellation_; }
		}

		/// <summary>Command Shaping</summary>
		public AxisDynamicControlsToolboxCommandShapingParameterCategory CommandShaping
		{
			get { return CommandShaping_; }
		}

		/// <summary>Cross Axis Feedforward</summary>
		public AxisDynamicControlsToolboxCrossAxisFeedforwardParameterCategory CrossAxisFeedforward
		{
			get { return CrossAxisFeedforward_; }
		}



		#endregion
        
		#region Methods

		#endregion
	}

	/// <summary>
	/// Harmonic Cancellation category.
	/// </summary>
	/// <status>Complete</status>
	public class AxisDynamicControlsToolboxHarmonicCancellationParameterCategory : ParameterCategory
	{
		#region Parameters

		private TypedParameter<int> HarmonicCancellation0Type_;
		private TypedParameter<double> HarmonicCancellation0Period_;
		private TypedParameter<int> HarmonicCancellation0Channel_;
		private TypedParameter<float> HarmonicCancellation0Gain_;
		private TypedParameter<float> HarmonicCancellation0Phase_;
		private TypedParameter<int> HarmonicCancellation1Type_;
		private TypedParameter<double> HarmonicCancellation1Period_;
		private TypedParameter<int> HarmonicCancellation1Channel_;
		private TypedParameter<float> HarmonicCancellation1Gain_;
		private TypedParameter<float> HarmonicCancellation1Phase_;
		private TypedParameter<int> HarmonicCancellation2Type_;
		private TypedParameter<double> HarmonicCancellation2Period_;
		private TypedParameter<int> HarmonicCancellation2Channel_;
		private TypedParameter<float> HarmonicCancellation2Gain_;
		private TypedParameter<float> HarmonicCancellation2Phase_;
		private TypedParameter<int> HarmonicCancellation3Type_;
		private TypedParameter<double> HarmonicCancellation3Period_;
		private TypedParameter<int> HarmonicCancellation3Channel_;
		private TypedParameter<float> HarmonicCancellation3Gain_;
		private TypedParameter<float> HarmonicCancellation3Phase_;
		private TypedParameter<int> HarmonicCancellation4Type_;
		private TypedParameter<double> HarmonicCancellation4Period_;
		private TypedParameter<int> HarmonicCancellation4Channel_;
		private TypedParameter<float> HarmonicCancellation4Gain_;
		private TypedParameter<float> HarmonicCancellation4Phase_;
		private TypedParameter<int> HarmonicCancellationSetup_;

		#endregion

        #region Constructor

		internal AxisDynamicControlsToolboxHarmonicCancellationParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Five channels, numbered 0 to 4, each have Type (int), Period (double), Channel (int),
		/// Gain (float) and Phase (float). One shared Setup comes after all of them. For a given
		/// index, the names and types must stay in step between the fields, the creator calls and
		/// the cast types.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			HarmonicCancellation0Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation0Type", contextKey);
			HarmonicCancellation0Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation0Period", contextKey);
			HarmonicCancellation0Channel_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation0Channel", contextKey);
			HarmonicCancellation0Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation0Gain", contextKey);
			HarmonicCancellation0Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation0Phase", contextKey);
			HarmonicCancellation1Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation1Type", contextKey);
			HarmonicCancellation1Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation1Period", contextKey);
			HarmonicCancellation1Channel_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation1Channel", contextKey);
			HarmonicCancellation1Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation1Gain", contextKey);
			HarmonicCancellation1Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation1Phase", contextKey);
			HarmonicCancellation2Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation2Type", contextKey);
			HarmonicCancellation2Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation2Period", contextKey);
			HarmonicCancellation2Channel_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation2Channel", contextKey);
			HarmonicCancellation2Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation2Gain", contextKey);
			HarmonicCancellation2Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation2Phase", contextKey);
			HarmonicCancellation3Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation3Type", contextKey);
			HarmonicCancellation3Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation3Period", contextKey);
			HarmonicCancellation3Channel_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation3Channel", contextKey);
			HarmonicCancellation3Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation3Gain", contextKey);
			HarmonicCancellation3Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation3Phase", contextKey);
			HarmonicCancellation4Type_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation4Type", contextKey);
			HarmonicCancellation4Period_ = (TypedParameter<double>)creator.CreateAxis("HarmonicCancellation4Period", contextKey);
			HarmonicCancellation4Channel_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellation4Channel", contextKey);
			HarmonicCancellation4Gain_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation4Gain", contextKey);
			HarmonicCancellation4Phase_ = (TypedParameter<float>)creator.CreateAxis("HarmonicCancellation4Phase", contextKey);
			HarmonicCancellationSetup_ = (TypedParameter<int>)creator.CreateAxis("HarmonicCancellationSetup", contextKey);
			

            // The 26 entries follow the pattern 5 channels times 5 settings, plus the Setup entry.
            // Inserting a sixth channel means adding five fields, five creator calls, five array
            // entries and five properties.
            init("Harmonic Cancellation",
                 new ParameterCategory[]
                     {
                     },
                 new Parameter[]
                     {
                        HarmonicCancellation0Type_, 
						HarmonicCancellation0Period_, 
						HarmonicCancellation0Channel_, 
						HarmonicCancellation0Gain_, 
						HarmonicCancellation0Phase_, 
						HarmonicCancellation1Type_, 
						HarmonicCancellation1Period_, 
						HarmonicCancellation1Channel_, 
						HarmonicCancellation1Gain_, 
						HarmonicCancellation1Phase_, 
						HarmonicCancellation2Type_, 
						HarmonicCancellation2Period_, 
						HarmonicCancellation2Channel_, 
						HarmonicCancellation2Gain_, 
						HarmonicCancellation2Phase_, 
						HarmonicCancellation3Type_, 
						HarmonicCancellation3Period_, 
						HarmonicCancellation3Channel_, 
						HarmonicCancellation3Gain_, 
						HarmonicCancellation3Phase_, 
						HarmonicCancellation4Type_, 
						HarmonicCancellation4Period_, 
						HarmonicCancellation4Channel_, 
						HarmonicCancellation4Gain_, 
						HarmonicCancellation4Phase_, 
						HarmonicCancellationSetup_, 
					});
		}

		#endregion

		#region Properties

		/// <summary>Harmonic Cancellation Type</summary>
		public TypedParameter<int> HarmonicCancellation0Type
		{
			get { return HarmonicCancellation0Type_; }
		}

		/// <summary>Harmonic Cancellation Period</summary>
		public TypedParameter<double> HarmonicCancellation0Period
		{
			get { return HarmonicCancellation0Period_; }
		}

		/// <summary>Harmonic Cancellation Channel</summary>
		public TypedParameter<int> HarmonicCancellation0Channel
		{
			get { return HarmonicCancellation0Channel_; }
		}

		/// <summary>Harmonic Cancellation Gain</summary>
		public TypedParameter<float> HarmonicCancellation0Gain
		{
			get { return HarmonicCancellation0Gain_; }
		}

		/// <summary>Harmonic Cancellation Phase</summary>
		public TypedParameter<float> HarmonicCancellation0Phase
		{
			get { return HarmonicCancellation0Phase_; }
		}

		/// <summary>Harmonic Cancellation Type</summary>
		public TypedParameter<int> HarmonicCancellation1Type
		{
			get { return HarmonicCancellation1Type_; }
		}

		/// <summary>Harmonic Cancellation Period</summary>
		public TypedParameter<double> HarmonicCancellation1Period
		{
			get { return HarmonicCancellation1Period_; }
		}

		/// <summary>Harmonic Cancellation Channel</summary>
		public TypedParameter<int> HarmonicCancellation1Channel
		{
			get { return HarmonicCancellation1Channel_; }
		}

		/// <summary>Harmonic Cancellation Gain</summary>
		public TypedParameter<float> HarmonicCancellation1Gain
		{
			get { return HarmonicCancellation1Gain_; }
		}

		/// <summary>Harmonic Cancellation Phase</summary>
		public TypedParameter<float> HarmonicCancellation1Phase
		{
			get { return HarmonicCancellation1Phase_; }
		}

		/// <summary>Harmonic Cancellation Type</summary>
		public TypedParameter<int> HarmonicCancellation2Type
		{
			get { return HarmonicCancellation2Type_; }
		}

		/// <summary>Harmonic Cancellation Period</summary>
		public TypedParameter<double> HarmonicCancellation2Period
		{
			get { return HarmonicCancellation2Period_; }
		}

		/// <summary>Harmonic Cancellation Channel</summary>
		public TypedParameter<int> HarmonicCancellation2Channel
		{
			get { return HarmonicCancellation2Channel_; }
		}

		/// <summary>Harmonic Cancellation Gain</summary>
		public TypedParameter<float> HarmonicCancellation2Gain
		{
			get { return HarmonicCancellation2Gain_; }
		}

		/// <summary>Harmonic Cancellation Phase</summary>
		public TypedParameter<float> HarmonicCancellation2Phase
		{
			get { return HarmonicCancellation2Phase_; }
		}

		/// <summary>Harmonic Cancellation Type</summary>
		public TypedParameter<int> HarmonicCancellation3Type
		{
			get { return HarmonicCancellation3Type_; }
		}

		/// <summary>Harmonic Cancellation Period</summary>
		public TypedParameter<double> HarmonicCancellation3Period
		{
			get { return HarmonicCancellation3Period_; }
		}

		/// <summary>Harmonic Cancellation Channel</summary>
		public TypedParameter<int> HarmonicCancellation3Channel
		{
			get { return HarmonicCancellation3Channel_; }
		}

		/// <summary>Harmonic Cancellation Gain</summary>
		public TypedParameter<float> HarmonicCancellation3Gain
		{
			get { return HarmonicCancellation3Gain_; }
		}

		/// <summary>Harmonic Cancellation Phase</summary>
		public TypedParameter<float> HarmonicCancellation3Phase
		{
			get { return HarmonicCancellation3Phase_; }
		}

		/// <summary>Harmonic Cancellation Type</summary>
		public TypedParameter<int> HarmonicCancellation4Type
		{
			get { return HarmonicCancellation4Type_; }
		}

		/// <summary>Harmonic Cancellation Period</summary>
		public TypedParameter<double> HarmonicCancellation4Period
		{
			get { return HarmonicCancellation4Period_; }
		}

		/// <summary>Harmonic Cancellation Channel</summary>
		public TypedParameter<int> HarmonicCancellation4Channel
		{
			get { return HarmonicCancellation4Channel_; }
		}

		/// <summary>Harmonic Cancellation Gain</summary>
		public TypedParameter<float> HarmonicCancellation4Gain
		{
			get { return HarmonicCancellation4Gain_; }
		}

		/// <summary>Harmonic Cancellation Phase</summary>
		public TypedParameter<float> HarmonicCancellation4Phase
		{
			get { return HarmonicCancellation4Phase_; }
		}

		/// <summary>Harmonic Cancellation Setup</summary>
		public TypedParameter<int> HarmonicCancellationSetup
		{
			get { return HarmonicCancellationSetup_; }
		}



		#endregion
        
		#region Methods

		#endregion
	}
}
