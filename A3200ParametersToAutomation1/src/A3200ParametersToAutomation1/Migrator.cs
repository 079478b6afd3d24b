/*
 * Builds a new ConfiguredParameters by walking every Automation1 axis, task and system parameter
 * and looking up a rule for it by name. A rule reads the matching A3200 value from the loaded
 * ParameterFile, passing through, renaming or converting it. setParameterValue then coerces the
 * value to the target parameter type, masks bitfields, clamps to the declared range and writes it
 * only when it differs from the default. Parameters with no rule, or with a null rule, keep their
 * defaults. The rule table, the rename map and the bitfield masks are built once in the
 * constructor and only read during Migrate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Garvaren.A3200.Parameters;
using Garvaren.Automation1.DotNet;
using Garvaren.Common.Collections;

using AxisType = A3200ParametersToAutomation1.BitfieldParameters.AxisType;
using CommutationInitializationSetup = A3200ParametersToAutomation1.BitfieldParameters.CommutationInitializationSetup;
using Parameter = Garvaren.Automation1.DotNet.Parameter;
using DoubleParameter = Garvaren.Automation1.DotNet.DoubleParameter;
using FloatParameter = Garvaren.Automation1.DotNet.FloatParameter;
using IntegerParameter = Garvaren.Automation1.DotNet.IntegerParameter;
using StringParameter = Garvaren.Automation1.DotNet.StringParameter;
using ConfiguredParameters = Garvaren.Automation1.DotNet.ConfiguredParameters;
using ParameterFile = Garvaren.A3200.Parameters.ParameterFile;
using MotorType = Garvaren.A3200.Parameters.MotorType;
using PositionFeedbackType = Garvaren.A3200.Parameters.PositionFeedbackType;
using VelocityFeedbackType = Garvaren.A3200.Parameters.VelocityFeedbackType;
using PrimaryFeedbackType = Garvaren.Automation1.DotNet.PrimaryFeedbackType;
using AuxiliaryFeedbackType = Garvaren.Automation1.DotNet.AuxiliaryFeedbackType;

namespace A3200ParametersToAutomation1
{
	/// <summary>
	/// Each instance is bound to one A3200 ParameterFile. Every Migrate call returns a separate
	/// ConfiguredParameters and does not change the source file.
	/// </summary>
	public class Migrator
	{
		/// <summary>
		/// Called with warning text for unsupported values or file versions. It may be null, in
		/// which case warnings are dropped through the null-conditional calls.
		/// </summary>
		private readonly Action<string> logWarningDelegate;
		/// <summary>
		/// The source file that every rule method reads. Axis rules index its Axes and task rules
		/// index its Tasks by the contextKey they are given.
		/// </summary>
		private readonly ParameterFile a3200ParameterFile;
		/// <summary>
		/// Maps an Automation1 parameter name to the A3200 name that renamed reads. Every rule set
		/// to renamed must have a key here, or the lookup throws KeyNotFoundException during
		/// migration.
		/// </summary>
		private readonly Dictionary<string, string> renamedParameters;
		/// <summary>
		/// Keyed by Automation1 parameter name. The same table is used for axis, task and system
		/// parameters because a rule works out its context from the parameter itself.
		/// </summary>
		private readonly Dictionary<string, Func<Parameter, int, object>> automation1ParameterRules;

		/// <summary>
		/// Bitfield type name mapped to the value of that type's public static RawValue_AllBits. A
		/// name only masks a parameter when it is spelled exactly like the Automation1 parameter,
		/// for example AxisType or CommutationInitializationSetup. Every non-nested type in that
		/// namespace must expose that property and return a uint, or the constructor throws.
		/// </summary>
		private readonly Dictionary<string, uint> maskedParameterToAllowedBits;

		/// <summary>
		/// Builds all three lookup tables up front so that Migrate does no reflection and can be
		/// called repeatedly.
		/// </summary>
		public Migrator(ParameterFile a3200ParameterFile, Action<string> logWarningDelegate)
		{
			this.a3200ParameterFile = a3200ParameterFile;
			this.logWarningDelegate = logWarningDelegate;
			// The rename map must exist before any rule runs, because renamed reads it on every
			// call.
			renamedParameters = getRenamedParameters();
			// Building the dictionary with duplicate keys throws ArgumentException here, so a name
			// added twice to the rule table fails at construction rather than during migration.
			automation1ParameterRules = getAutomation1ParameterRules();

			// Get all bitfield types
			maskedParameterToAllowedBits = Assembly.GetExecutingAssembly()
				.GetTypes()
				.Where(type =>
					type.Namespace == typeof(AxisType).Namespace)
				.Where(type =>
					!type.IsNested)
				.ToDictionary(type =>
					type.Name,
					type => (uint)type.GetProperty("RawValue_AllBits", BindingFlags.Public | BindingFlags.Static).GetValue(null)
				);
		}

		/// <summary>
		/// Axes are filled first, then tasks other than task 0, then system parameters. Rules only
		/// read the A3200 file, so this order does not change any values.
		/// </summary>
		public ConfiguredParameters Migrate()
		{
			// A version other than 6.4, or a missing version, only produces a warning. Migration
			// still goes ahead with whatever values the file holds.
			if (a3200ParameterFile.DataVersion == null
			    || a3200ParameterFile.DataVersion.Major != 6
			    || a3200ParameterFile.DataVersion.Minor != 4)
				logWarningDelegate?.Invoke("The A3200 parameter file is not saved in A3200 6.04, migration might not work.");

			// A fresh object starts with Automation1 defaults. Any parameter that migrateParameter
			// never writes keeps its default.
			var configuredParameters = new ConfiguredParameters();

			// Setup Axes
			foreach (var automation1Axis in configuredParameters.Axes)
			{
				// An axis that the old file does not hold (Axes[i] is null) keeps its defaults.
				if (a3200ParameterFile.Axes[automation1Axis.AxisIndex] == null)
					continue;

				// The axis index is passed as contextKey, so axis rules read the A3200 axis with
				// the same index.
				foreach (var automation1Parameter in automation1Axis.AllParameters)
					migrateParameter(automation1Parameter, automation1Axis.AxisIndex);
			}

			// Setup Tasks
			foreach (var automation1Task in configuredParameters.Tasks)
			{
				// Task 0 is skipped, so its parameters stay at their defaults.
				// SoftwareEmergencyStopInput is the one rule that scans every A3200 task, task 0
				// included.
				if (automation1Task.TaskIndex != 0)
				{
					// The Automation1 task index becomes contextKey and indexes
					// a3200ParameterFile.Tasks directly.
					foreach (var automation1Parameter in automation1Task.AllParameters)
						migrateParameter(automation1Parameter, automation1Task.TaskIndex);
				}
			}

			// Setup System
			foreach (var automation1Parameter in configuredParameters.System.AllParameters)
				migrateParameter(automation1Parameter, 0);

			// Return final parameters
			return configuredParameters;
		}

		/// <summary>
		/// Looks up the rule by parameter name alone. A name missing from the table and a name
		/// mapped to null are treated the same: the parameter is left untouched.
		/// </summary>
		private void migrateParameter(Parameter automation1Parameter, int contextKey)
		{
			if (automation1ParameterRules.TryGetValue(automation1Parameter.Name, out var rule))
			{
				if (rule != null)
				{
					// The rule returns a boxed value of whatever type the A3200 side holds.
					// setParameterValue converts it to the target's type.
					var value = rule(automation1Parameter, contextKey);
					setParameterValue(automation1Parameter, value);
				}
			}
		}

		/// <summary>
		/// Converts, clamps and writes a value for the four parameter types. A write only happens
		/// when the final value differs from DefaultValue, so a rule that returns DefaultValue
		/// leaves the parameter as it was.
		/// </summary>
		private void setParameterValue(Parameter automation1Parameter, object value)
		{
			if (automation1Parameter is DoubleParameter doubleParameter)
			{
				var doubleValue = Convert.ToDouble(value);
				// Comparing with a nullable Maximum is false when it has no value, so a parameter
				// without an upper bound is not clamped. Example: 250.0 with Maximum 100.0 becomes
				// 100.0.
				doubleValue = doubleValue > doubleParameter.Maximum ? doubleParameter.Maximum.Value : doubleValue;
				// The lower bound is applied after the upper one, so if Minimum were above Maximum
				// the Minimum would win.
				doubleValue = doubleValue < doubleParameter.Minimum ? doubleParameter.Minimum.Value : doubleValue;

				// Only set parameter value if it's not the default value
				if (doubleValue != doubleParameter.DefaultValue)
					doubleParameter.Value = doubleValue;
			}
			else if (automation1Parameter is FloatParameter floatParameter)
			{
				// Same clamp-then-default check as the double case, done in single precision after
				// Convert.ToSingle.
				var floatValue = Convert.ToSingle(value);
				floatValue = floatValue > floatParameter.Maximum ? floatParameter.Maximum.Value : floatValue;
				floatValue = floatValue < floatParameter.Minimum ? floatParameter.Minimum.Value : floatValue;

				// Only set parameter value if it's not the default value
				if (floatValue != floatParameter.DefaultValue)
					floatParameter.Value = floatValue;
			}
			else if (automation1Parameter is IntegerParameter integerParameter)
			{
				// Masking happens before clamping, so the range check sees the already masked
				// value.
				var integerValue = Convert.ToInt32(value);

				// Mask value if necessary
				if (maskedParameterToAllowedBits.TryGetValue(automation1Parameter.Name, out var maskedBits))
				{
					// Clears every bit the bitfield type does not define. Example: allowed bits 7
					// (binary 111) and value 13 (binary 1101) give 5 (binary 101).
					var maskedValue = integerValue & (int)maskedBits;
					if (integerValue != maskedValue)
						integerValue = maskedValue;
				}

				// Range clamping works as in the double case: a missing bound leaves the value
				// unbounded on that side.
				integerValue = integerValue > integerParameter.Maximum ? integerParameter.Maximum.Value : integerValue;
				integerValue = integerValue < integerParameter.Minimum ? integerParameter.Minimum.Value : integerValue;

				// Only set parameter value if it's not the default value
				if (integerValue != integerParameter.DefaultValue)
					integerParameter.Value = integerValue;
			}
			else if (automation1Parameter is StringParameter stringParameter)
			{
				// Strings are neither masked nor clamped. Only the equality test against
				// DefaultValue decides whether the value is written.
				var stringValue = Convert.ToString(value);
				// Only set parameter value if it's not the default value
				if (stringValue != stringParameter.DefaultValue)
					stringParameter.Value = stringValue;
			}
			else
			{
				// Reached for any other Parameter subtype. This stops Migrate partway through.
				throw new InvalidOperationException(
					$"Encountered unknown parameter type {automation1Parameter.Name}, contact Northwind Motion.");
			}
		}

		/// <summary>
		/// Reads the value from the A3200 file under the same name in the matching context. The
		/// name must exist in that context's All collection.
		/// </summary>
		private object unchanged(Parameter automation1Parameter, int contextKey)
		{
			// AxisName is read from the axis's AxisName member instead of the All collection.
			if(automation1Parameter.Name == "AxisName")
				return a3200ParameterFile.Axes[contextKey].AxisName;
				
			// ReflectionHelpers.GetContext decides which A3200 section is read. contextKey is used
			// as an axis index or a task index depending on that result.
			switch (ReflectionHelpers.GetContext(automation1Parameter))
			{
				case ParameterContext.Axis:
					return a3200ParameterFile.Axes[contextKey].All[automation1Parameter.Name].Value;
				case ParameterContext.Task:
					return a3200ParameterFile.Tasks[contextKey].All[automation1Parameter.Name].Value;
				// System parameters ignore contextKey. The Migrate loop passes 0 for them.
				case ParameterContext.System:
					return a3200ParameterFile.System.All[automation1Parameter.Name].Value;
				default:
					throw new InvalidOperationException($"Encountered unknown parameter context {automation1Parameter.Name}, contact Northwind Motion.");
			}
		}

		/// <summary>
		/// Same section lookup as unchanged, but the A3200 name comes from renamedParameters.
		/// Example: GlobalReals reads GlobalDoubles.
		/// </summary>
		private object renamed(Parameter automation1Parameter, int contextKey)
		{
			// The indexer throws KeyNotFoundException if the name has no entry in the rename map.
			var a3200ParameterName = renamedParameters[automation1Parameter.Name];

			switch (ReflectionHelpers.GetContext(automation1Parameter))
			{
				case ParameterContext.Axis:
					return a3200ParameterFile.Axes[contextKey].All[a3200ParameterName].Value;
				case ParameterContext.Task:
					return a3200ParameterFile.Tasks[contextKey].All[a3200ParameterName].Value;
				case ParameterContext.System:
					return a3200ParameterFile.System.All[a3200ParameterName].Value;
				default:
					throw new InvalidOperationException($"Encountered unknown parameter context {automation1Parameter.Name}, contact Northwind Motion.");
			}
		}

		/// <summary>
		/// Builds a new CommutationInitializationSetup bitfield field by field from several A3200
		/// axis values and returns its raw integer. Fields not set here keep whatever a newly
		/// created instance holds.
		/// </summary>
		private object commutationInitializationSetup(Parameter automation1Parameter, int contextKey)
		{
			// Only bit 1 of the A3200 value is carried over. All its other bits are dropped.
			var a3200Value = a3200ParameterFile.Axes[contextKey].Motor.CommutationInitializationSetup.Value;

			var automation1Value = new CommutationInitializationSetup();

			// Setup override angle only
			if ((a3200Value & 1) == 1)
				automation1Value.OverrideAngleonFirstHomeValue = CommutationInitializationSetup.OverrideAngleonFirstHome.Enabled;

			// Setup positive feedback types
			if ((a3200ParameterFile.Axes[contextKey].ServoLoop.ServoSetup.Value & 32768) == 32768)
				automation1Value.CommutationFeedbackDirectionValue = CommutationInitializationSetup.CommutationFeedbackDirection.Inverted;

			// Each ServoSetup flag is tested on its own. Example: a value of 32768 + 262144 =
			// 294912 inverts both the commutation feedback direction and the Hall commutation
			// direction.
			if ((a3200ParameterFile.Axes[contextKey].ServoLoop.ServoSetup.Value & 262144) == 262144)
				automation1Value.HallCommutationDirectionValue = CommutationInitializationSetup.HallCommutationDirection.Inverted;

			// Setup InitializationMethod and UpdateMethod
			var motorType = (MotorType)a3200ParameterFile.Axes[contextKey].Motor.MotorType.Value;
			// The position feedback type is only used below for the BrushlessLinear case.
			var feedbackType = (PositionFeedbackType)a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackType.Value;

			// Only the three BrushlessLinear variants set InitializationMethod. For any other
			// motor type it keeps the new object's value.
			if (motorType == MotorType.BrushlessLinear)
			{
				// EnDat or Biss feedback AND absolute encoder flag => AbsoluteEncoder
				if (feedbackType == PositionFeedbackType.EnDatEncoder
				    && (a3200ParameterFile.Axes[contextKey].Feedback.EnDatEncoder.EnDatEncoderSetup.Value & 1) == 1)
				{
					// EnDat is tested before BiSS. Each needs bit 1 of its own setup parameter to
					// choose AbsoluteEncoder.
					automation1Value.InitializationMethodValue = CommutationInitializationSetup.InitializationMethod.AbsoluteEncoder;
				}
				else if (feedbackType == PositionFeedbackType.BissEncoder
				    && (a3200ParameterFile.Axes[contextKey].Feedback.ResoluteEncoder.ResoluteEncoderSetup.Value & 1) == 1)
				{
					// BiSS feedback reads its setup flag from the A3200 ResoluteEncoder group.
					automation1Value.InitializationMethodValue = CommutationInitializationSetup.InitializationMethod.AbsoluteEncoder;
				}
					
				// Default => HallEffectSwitches
				else
				{
					// Covers every other feedback type, and EnDat or BiSS without the bit 1 flag.
					automation1Value.InitializationMethodValue = CommutationInitializationSetup.InitializationMethod.HallEffectSwitches;
				}
			}
			else if (motorType == MotorType.BrushlessLinear_AutoMSE)
			{
				automation1Value.InitializationMethodValue = CommutationInitializationSetup.InitializationMethod.AutoMSET;
			}
			else if (motorType == MotorType.BrushlessLinear_Search)
			{
				automation1Value.InitializationMethodValue = CommutationInitializationSetup.InitializationMethod.CommutationSearch;
			}
			
			// For halls only motors, set halls only update method
			if (a3200ParameterFile.Axes[contextKey].Motor.CyclesPerRev.Value == 0)
				automation1Value.UpdateMethodValue = CommutationInitializationSetup.UpdateMethod.HallEffectSwitchesOnly;

			// Returned as an integer, so setParameterValue also applies the
			// CommutationInitializationSetup mask, because the names match.
			return automation1Value.RawValue;
		}

		/// <summary>
		/// For any other motor type it returns DefaultValue, which setParameterValue then leaves
		/// unwritten.
		/// </summary>
		private object commutationSearchCurrent(Parameter automation1Parameter, int contextKey)
		{
			// Commutation search motor type = 7
			if (a3200ParameterFile.Axes[contextKey].Motor.MotorType.Value == 7)
				return a3200ParameterFile.Axes[contextKey].Motor.AutoMsetCurrent.Value;

			// Returning the default, instead of the A3200 current, makes sure no search current is
			// written for motors that do not use a commutation search.
			return automation1Parameter.DefaultValue;
		}

		/// <summary>
		/// Same motor type 7 test as commutationSearchCurrent, reading AutoMsetTime instead.
		/// </summary>
		private object commutationSearchTime(Parameter automation1Parameter, int contextKey)
		{
			// Commutation search motor type = 7
			if (a3200ParameterFile.Axes[contextKey].Motor.MotorType.Value == 7)
				return a3200ParameterFile.Axes[contextKey].Motor.AutoMsetTime.Value;

			return automation1Parameter.DefaultValue;
		}

		/// <summary>
		/// Maps the A3200 position feedback channel to an Automation1 feedback input number.
		/// Example: channel -1 becomes 0 and returns 1, channel 1 returns 2, channels 2 to 7 return
		/// 0.
		/// </summary>
		private object feedbackInput0(Parameter automation1Parameter, int contextKey)
		{
			// Check if A3200 PositionFeedbackChannel is marked unused, -1 refers to primary
			var a3200Value = a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackChannel.Value;
			// After this step channel -1 and channel 0 take the same path.
			if (a3200Value == -1)
				a3200Value = 0;

			// Position feedback type 3 is tested before the unsupported-channel check, so it
			// returns channel + 3 even for channels 2 to 7. Example: channel 1 gives 4 and channel
			// -1 gives 3.
			if (a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackType.Value == 3)
				return a3200Value + 3;

			// Feedback device was not using inputs or feedback input is not supported
			if (a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackType.Value == 0
			    || a3200Value == 2
			    || a3200Value == 3
			    || a3200Value == 4
			    || a3200Value == 5
			    || a3200Value == 6
			    || a3200Value == 7)
			    return 0;
			    
			// Primary channel
			if (a3200Value == 0)
			    return 1;
			    
			// Secondary channel
			if (a3200Value == 1)
				return 2;
			
			// This should never happen, since none of the above conditions were met
			return automation1Parameter.DefaultValue;
		}
		
		/// <summary>
		/// Same channel mapping as feedbackInput0, applied to the velocity feedback channel and
		/// type.
		/// </summary>
		private object feedbackInput1(Parameter automation1Parameter, int contextKey)
		{
			// Check if A3200 VelocityFeedbackChannel is marked unused, -1 refers to primary
			var a3200Value = a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackChannel.Value;
			// Normalizing first means a -1 channel with velocity type 3 returns 3.
			if (a3200Value == -1)
				a3200Value = 0;

			// As with position, type 3 is tested before any other case.
			if (a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackType.Value == 3)
				return a3200Value + 3;

			// Feedback device was using primary
			if (a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackType.Value == 0)
				return feedbackInput0(automation1Parameter, contextKey);

			// Feedback device was not using inputs or feedback input is not supported
			if (a3200Value == 2
			    || a3200Value == 3
			    || a3200Value == 4
			    || a3200Value == 5
			    || a3200Value == 6
			    || a3200Value == 7)
			    return 0;
			
			// Primary channel
			if (a3200Value == 0)
			    return 1;
				
			// Secondary channel
			if (a3200Value == 1)
				return 2;

			// This should never happen, since none of the above conditions were met
			return automation1Parameter.DefaultValue;
		}
		
		/// <summary>
		/// Chooses the Automation1 primary feedback type. EnDat position feedback is handled first,
		/// whatever the channel. Otherwise a usable device on channel 0 is taken, position before
		/// velocity, and None is returned when there is none.
		/// </summary>
		private object primaryFeedbackType(Parameter automation1Parameter, int contextKey)
		{
			var positionFeedbackType = (PositionFeedbackType)a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackType.Value;
			var velocityFeedbackType = (VelocityFeedbackType)a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackType.Value;
			
			// This branch returns before the channels are read, so an EnDat device on channel 1 is
			// still reported as primary.
			if (positionFeedbackType == PositionFeedbackType.EnDatEncoder)
			{
				// Bit 8 of EnDatEncoderSetup selects the magnetic variant.
				// primaryEnDatEncoderSetup clears that same bit in the migrated setup value.
				if ((a3200ParameterFile.Axes[contextKey].Feedback.EnDatEncoder.EnDatEncoderSetup.Value & 8) == 8)
					return (int)PrimaryFeedbackType.MagneticEnDat;
				return (int)PrimaryFeedbackType.OpticalEnDat;
			}
			
			// Channel 0 is primary here and channel 1 is auxiliary in auxiliaryFeedbackType.
			// Together they split the two A3200 devices between the two Automation1 types.
			var positionFeedbackChannel = a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackChannel.Value;
			var velocityFeedbackChannel = a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackChannel.Value;
			
			// -1 refers to primary
			if (positionFeedbackChannel == -1) 
				positionFeedbackChannel = 0;
				
			if (velocityFeedbackChannel == -1) 
				velocityFeedbackChannel = 0;
			
			// Since position feedback has default, check if channel is valid first then return
			if (positionFeedbackChannel == 0 
			    && positionFeedbackType != PositionFeedbackType.None
			    // Not modeled in Automation1
			    && positionFeedbackType != PositionFeedbackType.LatchedIndex)
			{
				if (positionFeedbackType == PositionFeedbackType.ProtocolEncoder
				    // Removed from Automation1
				    || positionFeedbackType == PositionFeedbackType.VectorEncoder1
				    || positionFeedbackType == PositionFeedbackType.VectorEncoder2
				    || positionFeedbackType == PositionFeedbackType.DoubleShuttleEncoder)
					return (int)PrimaryFeedbackType.None;
				// The A3200 enum value is cast straight to int, so any other position type keeps
				// its numeric value as the Automation1 type.
				return (int)positionFeedbackType;
			}
			
			// Check if velocity channel is valid now, no default for velocity feedback type
			if(velocityFeedbackChannel == 0 
			   && velocityFeedbackType != VelocityFeedbackType.None
			   && velocityFeedbackType != VelocityFeedbackType.LatchedIndex)
			{
				if (velocityFeedbackType == VelocityFeedbackType.ProtocolEncoder
				    || velocityFeedbackType == VelocityFeedbackType.VectorEncoder1
				    || velocityFeedbackType == VelocityFeedbackType.VectorEncoder2)
					return (int)PrimaryFeedbackType.None;
				// Reached only when position feedback is not on channel 0 or is not usable.
				// Example: position on channel 1 and velocity on channel 0 make the velocity
				// device primary.
				return (int)velocityFeedbackType;
			}

			// Neither device sits on channel 0 with a usable type.
			return (int)PrimaryFeedbackType.None;
		}
		
		/// <summary>
		/// Mirror of primaryFeedbackType for channel 1, without the EnDat special case. Example:
		/// position on channel 0 and velocity on channel 1 give the velocity type here and the
		/// position type as primary.
		/// </summary>
		private object auxiliaryFeedbackType(Parameter automation1Parameter, int contextKey)
		{
			var positionFeedbackType = (PositionFeedbackType)a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackType.Value;
			var velocityFeedbackType = (VelocityFeedbackType)a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackType.Value;

			var positionFeedbackChannel = a3200ParameterFile.Axes[contextKey].Feedback.PositionFeedbackChannel.Value;
			var velocityFeedbackChannel = a3200ParameterFile.Axes[contextKey].Feedback.VelocityFeedbackChannel.Value;
			
			// -1 refers to primary
			if (positionFeedbackChannel == -1) 
				positionFeedbackChannel = 0;
				
			// A -1 channel becomes 0, so it can never match the channel 1 tests below.
			if (velocityFeedbackChannel == -1) 
				velocityFeedbackChannel = 0;

			// Since position feedback has default, check if channel is valid first then return
			if (positionFeedbackChannel == 1 
			    && positionFeedbackType != PositionFeedbackType.None
			    // Not modeled in Automation1
			    && positionFeedbackType != PositionFeedbackType.LatchedIndex)
			{
				if (positionFeedbackType == PositionFeedbackType.ProtocolEncoder
				    // Removed from Automation1
				    || positionFeedbackType == PositionFeedbackType.VectorEncoder1
				    || positionFeedbackType == PositionFeedbackType.VectorEncoder2
				    || positionFeedbackType == PositionFeedbackType.DoubleShuttleEncoder)
					return (int)PrimaryFeedbackType.None;
				// The numeric value of the A3200 position type is returned unchanged.
				return (int)positionFeedbackType;
			}
			
			// Check if velocity channel is valid now, no default for velocity feedback type
			if(velocityFeedbackChannel == 1 
			   && velocityFeedbackType != VelocityFeedbackType.None
			   && velocityFeedbackType != VelocityFeedbackType.LatchedIndex)
			{
				if (velocityFeedbackType == VelocityFeedbackType.ProtocolEncoder
				    || velocityFeedbackType == VelocityFeedbackType.VectorEncoder1
				    || velocityFeedbackType == VelocityFeedbackType.VectorEncoder2)
					return (int)PrimaryFeedbackType.None;
				// Reached when the position device is not on channel 1 or is not usable.
				return (int)velocityFeedbackType;
			}

			// Neither device sits on channel 1 with a usable type.
			return (int)AuxiliaryFeedbackType.None;
		}
		
		/// <summary>
		/// Copies FeedbackSetup with two bits changed: 16384 is moved to 1024 and 65536 is cleared.
		/// Example: 16384 + 2 = 16386 becomes 1024 + 2 = 1026, and 65536 + 1 becomes 1.
		/// </summary>
		private object feedbackSetup(Parameter automation1Parameter, int contextKey)
		{
			var value = a3200ParameterFile.Axes[contextKey].Feedback.FeedbackSetup.Value;
			
			if((value & 16384) == 16384)
			{
				// The 16384 bit is cleared before 1024 is set. If 1024 was already set, it simply
				// stays set.
				value &= ~16384;
				value |= 1024;
			}
			
			if((value & 65536) == 65536)
			{
				// Other bits are left alone.
				value &= ~65536;
			}

			return value;
		}

		/// <summary>
		/// Converts the A3200 motor type. Two types are rejected with a warning, the brushless
		/// linear family collapses to 0 or 1, and any other type keeps its numeric value.
		/// </summary>
		private object motorType(Parameter automation1Parameter, int contextKey)
		{
			var a3200Value = (MotorType)a3200ParameterFile.Axes[contextKey].Motor.MotorType.Value;

			var unsupported = new[]
			{
				MotorType.BrushlessRotary,
				MotorType.BrushlessLinear_Phasefinding
			};

			var brushlessTypes = new[]
			{
				MotorType.BrushlessLinear,
				MotorType.BrushlessLinear_AutoMSE,
				MotorType.BrushlessLinear_Search
			};

			// The warning always names both unsupported types, whichever one the axis uses.
			if (unsupported.Contains(a3200Value))
			{
				logWarningDelegate?.Invoke(
					$"MotorType no longer supports '{MotorType.BrushlessRotary}' or '{MotorType.BrushlessLinear_Phasefinding}'.");
				
				// Returning the default leaves the parameter unwritten.
				return automation1Parameter.DefaultValue;
			}

			// All three brushless variants give the same result. The initialization method that
			// tells them apart is carried by commutationInitializationSetup.
			if (brushlessTypes.Contains(a3200Value))
			{
				// CyclesPerRev of 1 maps to 0, anything else maps to 1
				if (a3200ParameterFile.Axes[contextKey].Motor.CyclesPerRev.Value == 1)
					return 0;
				else
					return 1;
			}

			// Other motor types keep their value
			return (int)a3200Value;
		}

		/// <summary>
		/// Maps an A3200 rate onto the nearest allowed rate at or above it. Example: 0 stays 0, 1
		/// stays 1, 3 gives 10, 8 gives 20, and 50 gives 100.
		/// </summary>
		private object motionUpdateRate(Parameter automation1Parameter, int contextKey)
		{
			// Automation1 supports 1, 10, 20, 100
			var a3200Value = a3200ParameterFile.Tasks[contextKey].Motion.MotionUpdateRate.Value;

			// Values of 1 or less are passed through as they are. A 0 or negative value is then
			// only limited by the Automation1 Minimum in setParameterValue.
			if (a3200Value <= 1)
				return a3200Value;
			if (a3200Value <= 4)
				return 10;
			if (a3200Value <= 24)
				return 20;
			// Every value above 24 becomes 100.
			return 100;
		}

		/// <summary>
		/// Ignores contextKey and scans the A3200 tasks in order. The first nonzero input wins.
		/// </summary>
		private object softwareEmergencyStopInput(Parameter automation1Parameter, int contextKey)
		{
			// This parameter only allowed in task 0, but it was 
			// possible to get a different value in another task
			foreach (var task in a3200ParameterFile.Tasks)
			{
				// Example: task 0 holds 0 and task 2 holds 5, so 5 is returned. Task 3's value is
				// never read.
				if (task.IO.SoftwareESTOPInput.Value != 0)
					return task.IO.SoftwareESTOPInput.Value;
			}

			// If every task holds 0, the default is returned and the parameter stays unwritten.
			return automation1Parameter.DefaultValue;
		}

		/// <summary>
		/// A HomeRampRate of 0 is replaced by the axis DefaultRampRate from A3200. Example: 0 with
		/// a DefaultRampRate of 500 gives 500.
		/// </summary>
		private object homeRampRate(Parameter automation1Parameter, int contextKey)
		{
			var a3200Value = a3200ParameterFile.Axes[contextKey].Motion.Home.HomeRampRate.Value;

			// Use the default ramp rate, if set to 0
			if (a3200Value == 0)
				return a3200ParameterFile.Axes[contextKey].Motion.DefaultRampRate.Value;
			return a3200Value;
		}

		/// <summary>
		/// Example: an A3200 value of 100 with an Automation1 default of 1000 gives 1000. Because
		/// the result is never below the default, a value equal to the default is not written.
		/// </summary>
		private object dataCollectionItems(Parameter automation1Parameter, int contextKey)
		{
			// If A3200 value is too low, set to minimum Automation1 value
			return Math.Max(a3200ParameterFile.System.MemoryAllocation.DataCollectionItems.Value,
					(int)automation1Parameter.DefaultValue);
		}

		/// <summary>
		/// Same lower bound as dataCollectionItems, applied to the point count.
		/// </summary>
		private object dataCollectionPoints(Parameter automation1Parameter, int contextKey)
		{
			// If A3200 value is too low, set to minimum Automation1 value
			return Math.Max(a3200ParameterFile.System.MemoryAllocation.DataCollectionPoints.Value,
				(int)automation1Parameter.DefaultValue);
		}

		/// <summary>
		/// Converts the offset from user units to counts. Example: 2.5 units × 1000 counts per unit
		/// = 2500.
		/// </summary>
		private object primaryAbsoluteFeedbackOffset(Parameter automation1Parameter, int contextKey)
		{
			var a3200CountsPerUnit = a3200ParameterFile.Axes[contextKey].Units.CountsPerUnit.Value;
			return a3200ParameterFile.Axes[contextKey].Feedback.AbsoluteFeedbackOffset.Value * a3200CountsPerUnit;
		}

		private object primaryEnDatEncoderSetup(Parameter automation1Parameter, int contextKey)
		{
			// Example: a value of 9 (8 + 1) becomes 1. Values without bit 8 pass through
			// unchanged.
			var a3200Value = a3200ParameterFile.Axes[contextKey].Feedback.EnDatEncoder.EnDatEncoderSetup.Value;

			// If OR 8 is set, turn off (SwapEnDatSignals is only for optical encoders)
			if ((a3200Value & 8) == 8)
				return a3200Value & ~8;
			return a3200Value;
		}

		// Dictionary includes rule for each parameter
		// Rename fields are included in "getRenamedParameters" method
		// Lambda of null means the parameter is not migrated
		private Dictionary<string, Func<Parameter, int, object>> getAutomation1ParameterRules()
		{
			// Initializer entries are added one by one, so two entries with the same name throw
			// ArgumentException. Every rule with a value here runs for each axis, task or system
			// context that holds a parameter of that name.
			var value = new Dictionary<string, Func<Parameter, int, object>>
			{
				{"AbortDecelRate", unchanged},
				{"PrimaryAbsoluteFeedbackOffset", primaryAbsoluteFeedbackOffset},
				{"Analog0Filter0CoeffD1", null},
				{"Analog0Filter0CoeffD2", null},
				{"Analog0Filter0CoeffN0", null},
				{"Analog0Filter0CoeffN1", null},
				{"Analog0Filter0CoeffN2", null},
				{"Analog0Filter1CoeffD1", null},
				{"Analog0Filter1CoeffD2", null},
				{"Analog0Filter1CoeffN0", null},
				{"Analog0Filter1CoeffN1", null},
				{"Analog0Filter1CoeffN2", null},
				{"Analog0InputOffset", unchanged},
				{"Analog1Filter0CoeffD1", null},
				{"Analog1Filter0CoeffD2", null},
				{"Analog1Filter0CoeffN0", null},
				{"Analog1Filter0CoeffN1", null},
				{"Analog1Filter0CoeffN2", null},
				{"Analog1Filter1CoeffD1", null},
				{"Analog1Filter1CoeffD2", null},
				{"Analog1Filter1CoeffN0", null},
				{"Analog1Filter1CoeffN1", null},
				{"Analog1Filter1CoeffN2", null},
				{"Analog1InputOffset", unchanged},
				{"Analog2InputOffset", unchanged},
				{"Analog3InputOffset", unchanged},
				{"AnalogFilterSetup", unchanged},
				{"AsciiInterfaceFaultCharacter", renamed},
				{"AsciiInterfaceInvalidCharacter", renamed},
				{"AsciiInterfacePort", renamed},
				{"AsciiInterfaceSetup", renamed},
				{"AsciiInterfaceSuccessCharacter", renamed},
				{"AsciiInterfaceTerminatingCharacter", renamed},
				{"AutofocusDeadband", unchanged},
				{"AutofocusGainKi", null},
				{"AutofocusGainKi2", null},
				{"AutofocusGainKp", null},
				{"AutofocusHoldInput", unchanged},
				{"AutofocusInitialRampTime", unchanged},
				{"AutofocusInput", unchanged},
				{"AutofocusLimitHigh", unchanged},
				{"AutofocusLimitLow", unchanged},
				{"AutofocusSetup", unchanged},
				{"AutofocusSpeedClamp", unchanged},
				{"AutofocusTarget", unchanged},
				{"AutoMsetAngle", unchanged},
				{"AutoMsetCurrent", unchanged},
				{"AutoMsetRampTime", unchanged},
				{"AutoMsetTime", unchanged},
				{"AuxiliaryEmulatedQuadratureDivider", unchanged},
				{"AuxiliaryEncoderSineGain", null},
				{"AuxiliaryEncoderSineOffset", null},
				{"AuxiliaryEncoderCosineGain", null},
				{"AuxiliaryEncoderCosineOffset", null},
				{"AuxiliaryEncoderPhase", null},
				{"AuxiliaryEncoderMarkerAlignment", unchanged},
				{"AuxiliaryEncoderMultiplicationFactor", unchanged},
				{"AuxiliaryEncoderMultiplierSetup", unchanged},
				{"AuxiliaryEncoderRadiusThresholdHigh", unchanged},
				{"AuxiliaryEncoderRadiusThresholdLow", unchanged},
				{"AuxiliaryFeedbackResolution", null},
				{"AuxiliaryFeedbackType", auxiliaryFeedbackType},
				{"AverageCurrentThreshold", unchanged},
				{"AverageCurrentTime", unchanged},
				{"AxisName", unchanged},
				{"AxisType", unchanged},
				{"BacklashDistance", unchanged},
				{"BacklashIirFilter", renamed},
				{"BrakeDisableDelay", unchanged},
				{"BrakeEnableDelay", unchanged},
				{"BrakeOutput", unchanged},
				{"BrakeSetup", renamed},
				{"CalibrationIirFilter", renamed},
				{"CapSensorFilterLength", unchanged},
				{"CapSensorSetup", unchanged},
				{"CapSensorThresholdHigh", unchanged},
				{"CapSensorThresholdLow", unchanged},
				{"CommandShaper0Damping", unchanged},
				{"CommandShaper0Frequency", unchanged},
				{"CommandShaper0Type", unchanged},
				{"CommandShaper1Damping", unchanged},
				{"CommandShaper1Frequency", unchanged},
				{"CommandShaper1Type", unchanged},
				{"CommandShaperCoeff00", unchanged},
				{"CommandShaperCoeff01", unchanged},
				{"CommandShaperCoeff02", unchanged},
				{"CommandShaperCoeff03", unchanged},
				{"CommandShaperCoeff04", unchanged},
				{"CommandShaperCoeff05", unchanged},
				{"CommandShaperCoeff06", unchanged},
				{"CommandShaperCoeff07", unchanged},
				{"CommandShaperCoeff08", unchanged},
				{"CommandShaperCoeff09", unchanged},
				{"CommandShaperCoeff10", unchanged},
				{"CommandShaperCoeff11", unchanged},
				{"CommandShaperCoeff12", unchanged},
				{"CommandShaperCoeff13", unchanged},
				{"CommandShaperCoeff14", unchanged},
				{"CommandShaperCoeff15", unchanged},
				{"CommandShaperSetup", unchanged},
				{"CommandShaperTime00", unchanged},
				{"CommandShaperTime01", unchanged},
				{"CommandShaperTime02", unchanged},
				{"CommandShaperTime03", unchanged},
				{"CommandShaperTime04", unchanged},
				{"CommandShaperTime05", unchanged},
				{"CommandShaperTime06", unchanged},
				{"CommandShaperTime07", unchanged},
				{"CommandShaperTime08", unchanged},
				{"CommandShaperTime09", unchanged},
				{"CommandShaperTime10", unchanged},
				{"CommandShaperTime11", unchanged},
				{"CommandShaperTime12", unchanged},
				{"CommandShaperTime13", unchanged},
				{"CommandShaperTime14", unchanged},
				{"CommandShaperTime15", unchanged},
				{"CommutationInitializationAngle", unchanged},
				{"CommutationInitializationSetup", commutationInitializationSetup},
				{"CommutationOffset", unchanged},
				{"CommutationSearchCurrent", commutationSearchCurrent},
				{"CommutationSearchTime", commutationSearchTime},
				{"CoordinatedAccelLimitSetup", unchanged},
				{"CoordinatedMoveDurationMinimum", unchanged},
				{"CountsPerUnit", unchanged},
				{"CrossAxisFeedforward00Axis", unchanged},
				{"CrossAxisFeedforward00Gain", unchanged},
				{"CrossAxisFeedforward01Axis", unchanged},
				{"CrossAxisFeedforward01Gain", unchanged},
				{"CrossAxisFeedforward02Axis", unchanged},
				{"CrossAxisFeedforward02Gain", unchanged},
				{"CrossAxisFeedforward03Axis", unchanged},
				{"CrossAxisFeedforward03Gain", unchanged},
				{"CrossAxisFeedforward04Axis", unchanged},
				{"CrossAxisFeedforward04Gain", unchanged},
				{"CrossAxisFeedforward05Axis", unchanged},
				{"CrossAxisFeedforward05Gain", unchanged},
				{"CurrentLoopGainK", null},
				{"CurrentLoopGainKi", null},
				{"CurrentLoopSetup", unchanged},
				{"CurrentOffsetA", unchanged},
				{"CurrentOffsetB", unchanged},
				{"CutterTolerance", unchanged},
				{"DataCollectionItems", dataCollectionItems},
				{"DataCollectionPoints", dataCollectionPoints},
				{"DefaultAxisRampMode", renamed},
				{"DefaultAxisRampRate", renamed},
				{"DefaultAxisRampTime", renamed},
				{"DefaultAxisRampType", renamed},
				{"DefaultAxisSCurvePercentage", null},
				{"DefaultAxisSpeed", renamed},
				{"DefaultCoordinatedAccelLimit", renamed},
				{"DefaultCoordinatedCircularAccelLimit", renamed},
				{"DefaultCoordinatedRampMode", unchanged},
				{"DefaultCoordinatedRampRate", unchanged},
				{"DefaultCoordinatedRampTime", unchanged},
				{"DefaultCoordinatedRampType", unchanged},
				{"DefaultCoordinatedSCurvePercentage", renamed},
				{"DefaultCoordinatedSpeed", unchanged},
				{"DefaultDependentCoordinatedAccelLimit", renamed},
				{"DefaultDependentCoordinatedRampRate", unchanged},
				{"DefaultDependentCoordinatedSpeed", unchanged},
				{"DefaultSpindleSpeed", renamed},
				{"DefaultTaskMotionMode", renamed},
				{"DefaultTaskTargetMode", renamed},
				{"DefaultTaskTimeUnits", renamed},
				{"DefaultTaskWaitMode", renamed},
				{"DependentSpeedScaleFactor", unchanged},
				{"DriveOutputCommandDelay", unchanged},
				{"EmergencyStopFaultInput", renamed},
				{"EnabledTasks", unchanged},
				{"EndOfTravelCurrentThresholdHigh", unchanged},
				{"EndOfTravelCurrentThresholdLow", unchanged},
				{"EndOfTravelLimitSetup", unchanged},
				{"EnhancedThroughputChannel", unchanged},
				{"EnhancedThroughputCurrentClamp", unchanged},
				{"EnhancedThroughputGain", unchanged},
				{"EnhancedTrackingBandwidth", unchanged},
				{"EnhancedTrackingScale", unchanged},
				{"EnhancedTrackingSetup", unchanged},
				{"ExecuteNumLines", unchanged},
				{"ExecuteNumLinesAfterMove", null},
				{"ExternalFaultAnalogInput", unchanged},
				{"ExternalFaultDigitalInput", unchanged},
				{"ExternalFaultThreshold", unchanged},
				{"FaultAbortAxes", unchanged},
				{"FaultAckMoveOutOfLimit", unchanged},
				{"FaultMask", unchanged},
				{"FaultMaskDecel", unchanged},
				{"FaultMaskDisable", unchanged},
				{"FaultMaskDisableDelay", unchanged},
				{"FaultMaskOutput", unchanged},
				{"FaultOutputSetup", unchanged},
				{"FaultOutputState", unchanged},
				{"FaultSetup", unchanged},
				{"FeedbackInput0", feedbackInput0},
				{"FeedbackInput1", feedbackInput1},
				{"FeedbackSetup", feedbackSetup},
				{"FeedforwardAdvance", null},
				{"FeedforwardFilter00CoeffD1", null},
				{"FeedforwardFilter00CoeffD2", null},
				{"FeedforwardFilter00CoeffN0", null},
				{"FeedforwardFilter00CoeffN1", null},
				{"FeedforwardFilter00CoeffN2", null},
				{"FeedforwardFilter01CoeffD1", null},
				{"FeedforwardFilter01CoeffD2", null},
				{"FeedforwardFilter01CoeffN0", null},
				{"FeedforwardFilter01CoeffN1", null},
				{"FeedforwardFilter01CoeffN2", null},
				{"FeedforwardFilter02CoeffD1", null},
				{"FeedforwardFilter02CoeffD2", null},
				{"FeedforwardFilter02CoeffN0", null},
				{"FeedforwardFilter02CoeffN1", null},
				{"FeedforwardFilter02CoeffN2", null},
				{"FeedforwardFilter03CoeffD1", null},
				{"FeedforwardFilter03CoeffD2", null},
				{"FeedforwardFilter03CoeffN0", null},
				{"FeedforwardFilter03CoeffN1", null},
				{"FeedforwardFilter03CoeffN2", null},
				{"FeedforwardFilterSetup", null},
				{"FeedforwardGainAff", null},
				{"FeedforwardGainJff", null},
				{"FeedforwardGainNormalizationFactor", null},
				{"FeedforwardGainPff", null},
				{"FeedforwardGainVff", null},
				{"FeedholdInput", unchanged},
				{"FeedholdSetup", unchanged},
				{"GlobalIntegers", null},
				{"GlobalReals", renamed},
				{"GlobalStrings", unchanged},
				{"HarmonicCancellation0Channel", unchanged},
				{"HarmonicCancellation0Gain", unchanged},
				{"HarmonicCancellation0Period", unchanged},
				{"HarmonicCancellation0Phase", unchanged},
				{"HarmonicCancellation0Type", unchanged},
				{"HarmonicCancellation1Channel", unchanged},
				{"HarmonicCancellation1Gain", unchanged},
				{"HarmonicCancellation1Period", unchanged},
				{"HarmonicCancellation1Phase", unchanged},
				{"HarmonicCancellation1Type", unchanged},
				{"HarmonicCancellation2Channel", unchanged},
				{"HarmonicCancellation2Gain", unchanged},
				{"HarmonicCancellation2Period", unchanged},
				{"HarmonicCancellation2Phase", unchanged},
				{"HarmonicCancellation2Type", unchanged},
				{"HarmonicCancellation3Channel", unchanged},
				{"HarmonicCancellation3Gain", unchanged},
				{"HarmonicCancellation3Period", unchanged},
				{"HarmonicCancellation3Phase", unchanged},
				{"HarmonicCancellation3Type", unchanged},
				{"HarmonicCancellation4Channel", unchanged},
				{"HarmonicCancellation4Gain", unchanged},
				{"HarmonicCancellation4Period", unchanged},
				{"HarmonicCancellation4Phase", unchanged},
				{"HarmonicCancellation4Type", unchanged},
				{"HarmonicCancellationSetup", unchanged},
				{"HomeOffset", unchanged},
				{"HomePositionSet", unchanged},
				{"HomeRampRate", homeRampRate},
				{"HomeSetup", unchanged},
				{"HomeSpeed", unchanged},
				{"HomeType", unchanged},
				{"IfovConfigurations", renamed},
				{"IfovMaximumTime", renamed},
				{"InPositionTimeoutThreshold", renamed},
				{"InPositionDistance", unchanged},
				{"InPositionTime", unchanged},
				{"IOSetup", unchanged},
				{"JoystickAxesSelect", unchanged},
				{"JoystickHighSpeed", unchanged},
				{"JoystickInput0", unchanged},
				{"JoystickInput0Deadband", unchanged},
				{"JoystickInput0MaxVoltage", unchanged},
				{"JoystickInput0MinVoltage", unchanged},
				{"JoystickInput1", unchanged},
				{"JoystickInput1Deadband", unchanged},
				{"JoystickInput1MaxVoltage", unchanged},
				{"JoystickInput1MinVoltage", unchanged},
				{"JoystickInput2", unchanged},
				{"JoystickInput2Deadband", unchanged},
				{"JoystickInput2MaxVoltage", unchanged},
				{"JoystickInput2MinVoltage", unchanged},
				{"JoystickInterlock", unchanged},
				{"JoystickLowSpeed", unchanged},
				{"JoystickSpeedSelect", unchanged},
				{"LimitDebounceDistance", unchanged},
				{"LimitDebounceTime", unchanged},
				{"LimitDecelDistance", unchanged},
				{"MarkerSearchThreshold", unchanged},
				{"MaxCurrentClamp", unchanged},
				{"MaxJogDistance", unchanged},
				{"MaxJogSpeed", unchanged},
				{"MaxLookaheadMoves", unchanged},
				{"MaxRetraceMoves", unchanged},
				{"MaxSpeedClamp", unchanged},
				{"MfoAnalogInput", renamed},
				{"MfoAnalogMaxVoltage", renamed},
				{"MfoAnalogMinVoltage", renamed},
				{"MfoAnalogStep", renamed},
				{"MfoMaximum", renamed},
				{"MfoMinimum", renamed},
				{"MotionInterpolationMode", unchanged},
				{"MotionUpdateRate", motionUpdateRate},
				{"MotorPolePitch", null},
				{"MotorType", motorType},
				{"PiezoInitialServoState", renamed},
				{"PiezoVoltageClampHigh", unchanged},
				{"PiezoVoltageClampLow", unchanged},
				{"PiezoVoltsPerUnit", unchanged},
				{"PositionErrorThreshold", unchanged},
				{"PrimaryBissEncoderResolution", renamed},
				{"PrimaryBissEncoderSetup", renamed},
				{"PrimaryEmulatedQuadratureDivider", renamed},
				{"PrimaryEncoder0SineGain", null},
				{"PrimaryEncoder0SineOffset", null},
				{"PrimaryEncoder0CosineGain", null},
				{"PrimaryEncoder0CosineOffset", null},
				{"PrimaryEncoder0Phase", null},
				{"PrimaryEncoder1SineGain", null},
				{"PrimaryEncoder1SineOffset", null},
				{"PrimaryEncoder1CosineGain", null},
				{"PrimaryEncoder1CosineOffset", null},
				{"PrimaryEncoder1Phase", null},
				{"PrimaryEncoderMarkerAlignment", renamed},
				{"PrimaryEncoderMultiplicationFactor", renamed},
				{"PrimaryEncoderMultiplierSetup", renamed},
				{"PrimaryEncoderRadiusThresholdHigh", renamed},
				{"PrimaryEncoderRadiusThresholdLow", renamed},
				{"PrimaryEnDatEncoderIncrementalResolution", renamed},
				{"PrimaryEnDatEncoderResolution", renamed},
				{"PrimaryEnDatEncoderSetup", primaryEnDatEncoderSetup},
				{"PrimaryEnDatEncoderTurns", renamed},
				{"PrimaryFeedbackResolution", null},
				{"PrimaryFeedbackType", primaryFeedbackType},
				{"PrimaryUnitsMapping", unchanged},
				{"RadiusCorrectionThreshold", unchanged},
				{"RadiusErrorThreshold", unchanged},
				{"RequiredAxes", unchanged},
				{"ReverseMotionDirection", unchanged},
				{"RolloverCounts", unchanged},
				{"RolloverMode", unchanged},
				{"SecondaryUnitsName", unchanged},
				{"SecondaryUnitsScaleFactor", unchanged},
				{"ServoLoopFilter00CoeffD1", null},
				{"ServoLoopFilter00CoeffD2", null},
				{"ServoLoopFilter00CoeffN0", null},
				{"ServoLoopFilter00CoeffN1", null},
				{"ServoLoopFilter00CoeffN2", null},
				{"ServoLoopFilter01CoeffD1", null},
				{"ServoLoopFilter01CoeffD2", null},
				{"ServoLoopFilter01CoeffN0", null},
				{"ServoLoopFilter01CoeffN1", null},
				{"ServoLoopFilter01CoeffN2", null},
				{"ServoLoopFilter02CoeffD1", null},
				{"ServoLoopFilter02CoeffD2", null},
				{"ServoLoopFilter02CoeffN0", null},
				{"ServoLoopFilter02CoeffN1", null},
				{"ServoLoopFilter02CoeffN2", null},
				{"ServoLoopFilter03CoeffD1", null},
				{"ServoLoopFilter03CoeffD2", null},
				{"ServoLoopFilter03CoeffN0", null},
				{"ServoLoopFilter03CoeffN1", null},
				{"ServoLoopFilter03CoeffN2", null},
				{"ServoLoopFilter04CoeffD1", null},
				{"ServoLoopFilter04CoeffD2", null},
				{"ServoLoopFilter04CoeffN0", null},
				{"ServoLoopFilter04CoeffN1", null},
				{"ServoLoopFilter04CoeffN2", null},
				{"ServoLoopFilter05CoeffD1", null},
				{"ServoLoopFilter05CoeffD2", null},
				{"ServoLoopFilter05CoeffN0", null},
				{"ServoLoopFilter05CoeffN1", null},
				{"ServoLoopFilter05CoeffN2", null},
				{"ServoLoopFilter06CoeffD1", null},
				{"ServoLoopFilter06CoeffD2", null},
				{"ServoLoopFilter06CoeffN0", null},
				{"ServoLoopFilter06CoeffN1", null},
				{"ServoLoopFilter06CoeffN2", null},
				{"ServoLoopFilter07CoeffD1", null},
				{"ServoLoopFilter07CoeffD2", null},
				{"ServoLoopFilter07CoeffN0", null},
				{"ServoLoopFilter07CoeffN1", null},
				{"ServoLoopFilter07CoeffN2", null},
				{"ServoLoopFilter08CoeffD1", null},
				{"ServoLoopFilter08CoeffD2", null},
				{"ServoLoopFilter08CoeffN0", null},
				{"ServoLoopFilter08CoeffN1", null},
				{"ServoLoopFilter08CoeffN2", null},
				{"ServoLoopFilter09CoeffD1", null},
				{"ServoLoopFilter09CoeffD2", null},
				{"ServoLoopFilter09CoeffN0", null},
				{"ServoLoopFilter09CoeffN1", null},
				{"ServoLoopFilter09CoeffN2", null},
				{"ServoLoopFilter10CoeffD1", null},
				{"ServoLoopFilter10CoeffD2", null},
				{"ServoLoopFilter10CoeffN0", null},
				{"ServoLoopFilter10CoeffN1", null},
				{"ServoLoopFilter10CoeffN2", null},
				{"ServoLoopFilter11CoeffD1", null},
				{"ServoLoopFilter11CoeffD2", null},
				{"ServoLoopFilter11CoeffN0", null},
				{"ServoLoopFilter11CoeffN1", null},
				{"ServoLoopFilter11CoeffN2", null},
				{"ServoLoopFilter12CoeffD1", null},
				{"ServoLoopFilter12CoeffD2", null},
				{"ServoLoopFilter12CoeffN0", null},
				{"ServoLoopFilter12CoeffN1", null},
				{"ServoLoopFilter12CoeffN2", null},
				{"ServoLoopFilter13CoeffD1", null},
				{"ServoLoopFilter13CoeffD2", null},
				{"ServoLoopFilter13CoeffN0", null},
				{"ServoLoopFilter13CoeffN1", null},
				{"ServoLoopFilter13CoeffN2", null},
				{"ServoLoopFilter14CoeffD1", null},
				{"ServoLoopFilter14CoeffD2", null},
				{"ServoLoopFilter14CoeffN0", null},
				{"ServoLoopFilter14CoeffN1", null},
				{"ServoLoopFilter14CoeffN2", null},
				{"ServoLoopFilter15CoeffD1", null},
				{"ServoLoopFilter15CoeffD2", null},
				{"ServoLoopFilter15CoeffN0", null},
				{"ServoLoopFilter15CoeffN1", null},
				{"ServoLoopFilter15CoeffN2", null},
				{"ServoLoopFilterSetup", null},
				{"ServoLoopGainAlpha", null},
				{"ServoLoopGainK", null},
				{"ServoLoopGainKip", null},
				{"ServoLoopGainKip2", null},
				{"ServoLoopGainKiv", null},
				{"ServoLoopGainKpv", null},
				{"ServoLoopGainKsi1", null},
				{"ServoLoopGainKsi2", null},
				{"ServoLoopGainKv", null},
				{"ServoLoopGainNormalizationFactor", null},
				{"ServoLoopSetup", renamed},
				{"ServoOutputOffsetA", unchanged},
				{"ServoOutputOffsetB", unchanged},
				{"ServoOutputScaling", unchanged},
				{"SignalLogAxes", unchanged},
				{"SignalLogFaultMaskTrigger", unchanged},
				{"SignalLogItems", unchanged},
				{"SignalLogPointsAfterTrigger", unchanged},
				{"SignalLogPointsBeforeTrigger", unchanged},
				{"SignalLogSamplePeriod", unchanged},
				{"SignalLogSetup", unchanged},
				{"SignalLogTasks", unchanged},
				{"SoftwareEmergencyStopInput", softwareEmergencyStopInput},
				{"SoftwareExternalFaultInput", unchanged},
				{"SoftwareLimitHigh", unchanged},
				{"SoftwareLimitLow", unchanged},
				{"SoftwareLimitSetup", unchanged},
				{"SpindleAxis", renamed},
				{"SpindleMsoInput", renamed},
				{"StackSize", null},
				{"StepperDampingCutoffFrequency", unchanged},
				{"StepperDampingGain", unchanged},
				{"StepperHoldingCurrent", unchanged},
				{"StepperMicrostepsPerStep", null},
				{"StepperRunningCurrent", unchanged},
				{"StepperRunningCurrentDelay", unchanged},
				{"StoPulseFilter", renamed},
				{"StringStackSize", null},
				{"TaskErrorAbortAxes", unchanged},
				{"TaskName", null},
				{"TaskStopAbortAxes", unchanged},
				{"TaskTerminationAxes", unchanged},
				{"TorqueAngleOffset", unchanged},
				{"TrajectoryDelayTime", renamed},
				{"TrajectoryFirFilter", null},
				{"TrajectoryIirFilter", renamed},
				{"TransformationEnableMode", null},
				{"UnitsName", unchanged},
				{"VelocityCommandThreshold", unchanged},
				{"VelocityCommandThresholdBeforeHome", unchanged},
				{"VelocityErrorThreshold", unchanged},
				{"VirtualDriveStartingAxis", null},
				{"VirtualDriveType", null},
			};
			// The returned dictionary is the one stored in automation1ParameterRules, and nothing
			// adds to it after construction.
			return value;
		}

		// Key: Name of Parameter in Automation1Parameter File
		// Value: Name of parameter in A3200 parameter file
		private Dictionary<string, string> getRenamedParameters()
		{
			// Only the entries whose rule in getAutomation1ParameterRules is renamed are ever
			// read. An entry whose rule is something else has no effect.
			var renamedParameters = new Dictionary<string, string>
			{
				{"PrimaryEnDatEncoderIncrementalResolution", "EnDatEncoderIncrementalResolution"},
				{"PrimaryEnDatEncoderResolution", "EnDatEncoderResolution"},
				{"PrimaryEnDatEncoderTurns", "EnDatEncoderTurns"},
				{"PrimaryBissEncoderResolution", "ResoluteEncoderResolution"},
				{"PrimaryBissEncoderSetup", "ResoluteEncoderSetup"},
				{"PrimaryEncoderMultiplicationFactor", "EncoderMultiplicationFactor"},
				{"PrimaryEmulatedQuadratureDivider", "EmulatedQuadratureDivider"},
				{"PrimaryEncoderMultiplierSetup", "EncoderMultiplierSetup"},
				{"PrimaryEncoderMarkerAlignment", "EncoderMarkerAlignment"},
				{"PrimaryEncoderRadiusThresholdLow", "EncoderRadiusThresholdLow"},
				{"PrimaryEncoderRadiusThresholdHigh", "EncoderRadiusThresholdHigh"},
				{"ServoLoopSetup", "ServoSetup"},
				{"BrakeSetup", "EnableBrakeControl"},
				{"EmergencyStopFaultInput", "ESTOPFaultInput"},
				{"AsciiInterfacePort", "CommandPort"},
				{"AsciiInterfaceSetup", "CommandSetup"},
				{"AsciiInterfaceTerminatingCharacter", "CommandTerminatingCharacter"},
				{"AsciiInterfaceSuccessCharacter", "CommandSuccessCharacter"},
				{"AsciiInterfaceFaultCharacter", "CommandFaultCharacter"},
				{"AsciiInterfaceInvalidCharacter", "CommandInvalidCharacter"},
				{"ServoLoopFilterSetup", "ServoFilterSetup"},
				{"TrajectoryIirFilter", "TrajectoryIIRFilter"},
				{"CalibrationIirFilter", "CalibrationIIRFilter"},
				{"BacklashIirFilter", "BacklashIIRFilter"},
				{"MfoAnalogInput", "AnalogMFOInput"},
				{"SpindleMsoInput", "Spindle0MSOInput"},
				{"SpindleAxis", "Spindle0Axis"},
				{"DefaultSpindleSpeed", "DefaultSpindle0Speed"},
				{"MfoAnalogMinVoltage", "AnalogMFOMinVoltage"},
				{"MfoAnalogMaxVoltage", "AnalogMFOMaxVoltage"},
				{"MfoMaximum", "MaximumMFO"},
				{"MfoMinimum", "MinimumMFO"},
				{"MfoAnalogStep", "AnalogMFOStep"},
				{"TrajectoryDelayTime", "TrajectoryDelayFilter"},
				{"IfovConfigurations", "IFOVConfigurations"},
				{"IfovMaximumTime", "IFOVMaximumTime"},
				{"StoPulseFilter", "STOPulseFilter"},
				{"PiezoInitialServoState", "PiezoDefaultServoState"},
				{"DefaultAxisSpeed", "DefaultSpeed"},
				{"DefaultAxisRampMode", "DefaultRampMode"},
				{"DefaultAxisRampType", "DefaultRampType"},
				{"DefaultAxisRampRate", "DefaultRampRate"},
				{"DefaultAxisRampTime", "DefaultRampTime"},
				{"DefaultCoordinatedSCurvePercentage", "DefaultSCurve"},
				{"DefaultTaskMotionMode", "DefaultMotionMode"},
				{"DefaultTaskTargetMode", "DefaultProgrammingMode"},
				{"DefaultTaskTimeUnits", "DefaultTimeMode"},
				{"DefaultTaskWaitMode", "DefaultWaitMode"},
				{"DefaultCoordinatedAccelLimit", "CoordinatedAccelLimit"},
				{"DefaultCoordinatedCircularAccelLimit", "CoordinatedCircularAccelLimit"},
				{"DefaultDependentCoordinatedAccelLimit", "DependentCoordinatedAccelLimit"},
				{"GlobalReals", "GlobalDoubles"},
				{"InPositionTimeoutThreshold", "InPositionDisableTimeout"},
			};
			// Stored in the renamedParameters field by the constructor before the rule table is
			// built.
			return renamedParameters;
		}

	}

}
