/*
 * Builds the fixed set of command shaping settings for one axis context and exposes them both as
 * named properties and as one read-only list. The constructor creates each setting once and gives
 * every one the same context key and the same pair of read and write delegates. It stores each
 * instance in its property while adding it to the list, so a property and its list entry are one
 * object. The group holds no values of its own; reads and writes go through the delegates supplied
 * by the caller. Each setting takes its name from nameof, so renaming a property changes the name
 * string its setting receives.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Command Shaping.
	/// </summary>
	public sealed class CommandShapingAxisParameterGroup : ParameterGroup
	{
        /// <summary>
        /// The constructor is internal, so only this assembly creates groups. The contextKey is
        /// passed unchanged to all 39 settings along with ControllerContext.Axis. The getParameter
        /// and setParameter delegates are passed through without any check here, so whatever the
        /// caller supplies is what every setting uses.
        /// </summary>
        internal CommandShapingAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
			// Entries are added in alphabetical order of their names, not in order of the numeric
			// third argument, so list position says nothing about that number; for example,
			// CommandShaperSetup sits after the 16 coefficients and before the 16 times. Each
			// setting carries its own bounds and default. Shaper types take integers 0 to 2 and
			// the setup takes 0 to 1, all defaulting to 0. Damping runs 0.00 to 0.99 with default
			// 0.10. Frequency is in "hz" from 1.00 to 24000.00 with default 25.00. Coefficients
			// run -2.00 to 2.00 and times run 0.00 to 0.50, all defaulting to 0.00. AsReadOnly
			// wraps the list and no other reference to it is kept, so its membership is fixed
			// after construction.
			AllParameters = new List<Parameter>
			{
				(CommandShaper0Damping = new DoubleParameter(ControllerContext.Axis, contextKey, 315, nameof(CommandShaper0Damping), customUnits: null, defaultValue: 0.10, maximumValue: 0.99, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaper0Frequency = new DoubleParameter(ControllerContext.Axis, contextKey, 314, nameof(CommandShaper0Frequency), customUnits: "hz", defaultValue: 25.00, maximumValue: 24000.00, minimumValue: 1.00, getParameter, setParameter)),
				(CommandShaper0Type = new IntegerParameter(ControllerContext.Axis, contextKey, 313, nameof(CommandShaper0Type), customUnits: null, defaultValue: 0, maximumValue: 2, minimumValue: 0, getParameter, setParameter)),
				(CommandShaper1Damping = new DoubleParameter(ControllerContext.Axis, contextKey, 318, nameof(CommandShaper1Damping), customUnits: null, defaultValue: 0.10, maximumValue: 0.99, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaper1Frequency = new DoubleParameter(ControllerContext.Axis, contextKey, 317, nameof(CommandShaper1Frequency), customUnits: "hz", defaultValue: 25.00, maximumValue: 24000.00, minimumValue: 1.00, getParameter, setParameter)),
				(CommandShaper1Type = new IntegerParameter(ControllerContext.Axis, contextKey, 316, nameof(CommandShaper1Type), customUnits: null, defaultValue: 0, maximumValue: 2, minimumValue: 0, getParameter, setParameter)),
				(CommandShaperCoeff00 = new DoubleParameter(ControllerContext.Axis, contextKey, 297, nameof(CommandShaperCoeff00), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff01 = new DoubleParameter(ControllerContext.Axis, contextKey, 298, nameof(CommandShaperCoeff01), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff02 = new DoubleParameter(ControllerContext.Axis, contextKey, 299, nameof(CommandShaperCoeff02), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff03 = new DoubleParameter(ControllerContext.Axis, contextKey, 300, nameof(CommandShaperCoeff03), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff04 = new DoubleParameter(ControllerContext.Axis, contextKey, 301, nameof(CommandShaperCoeff04), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff05 = new DoubleParameter(ControllerContext.Axis, contextKey, 302, nameof(CommandShaperCoeff05), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff06 = new DoubleParameter(ControllerContext.Axis, contextKey, 303, nameof(CommandShaperCoeff06), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff07 = new DoubleParameter(ControllerContext.Axis, contextKey, 304, nameof(CommandShaperCoeff07), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff08 = new DoubleParameter(ControllerContext.Axis, contextKey, 305, nameof(CommandShaperCoeff08), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff09 = new DoubleParameter(ControllerContext.Axis, contextKey, 306, nameof(CommandShaperCoeff09), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff10 = new DoubleParameter(ControllerContext.Axis, contextKey, 307, nameof(CommandShaperCoeff10), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff11 = new DoubleParameter(ControllerContext.Axis, contextKey, 308, nameof(CommandShaperCoeff11), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff12 = new DoubleParameter(ControllerContext.Axis, contextKey, 309, nameof(CommandShaperCoeff12), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff13 = new DoubleParameter(ControllerContext.Axis, contextKey, 310, nameof(CommandShaperCoeff13), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff14 = new DoubleParameter(ControllerContext.Axis, contextKey, 311, nameof(CommandShaperCoeff14), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperCoeff15 = new DoubleParameter(ControllerContext.Axis, contextKey, 312, nameof(CommandShaperCoeff15), customUnits: null, defaultValue: 0.00, maximumValue: 2.00, minimumValue: -2.00, getParameter, setParameter)),
				(CommandShaperSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 280, nameof(CommandShaperSetup), customUnits: null, defaultValue: 0, maximumValue: 1, minimumValue: 0, getParameter, setParameter)),
				(CommandShaperTime00 = new DoubleParameter(ControllerContext.Axis, contextKey, 281, nameof(CommandShaperTime00), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime01 = new DoubleParameter(ControllerContext.Axis, contextKey, 282, nameof(CommandShaperTime01), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime02 = new DoubleParameter(ControllerContext.Axis, contextKey, 283, nameof(CommandShaperTime02), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime03 = new DoubleParameter(ControllerContext.Axis, contextKey, 284, nameof(CommandShaperTime03), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime04 = new DoubleParameter(ControllerContext.Axis, contextKey, 285, nameof(CommandShaperTime04), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime05 = new DoubleParameter(ControllerContext.Axis, contextKey, 286, nameof(CommandShaperTime05), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime06 = new DoubleParameter(ControllerContext.Axis, contextKey, 287, nameof(CommandShaperTime06), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime07 = new DoubleParameter(ControllerContext.Axis, contextKey, 288, nameof(CommandShaperTime07), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime08 = new DoubleParameter(ControllerContext.Axis, contextKey, 289, nameof(CommandShaperTime08), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime09 = new DoubleParameter(ControllerContext.Axis, contextKey, 290, nameof(CommandShaperTime09), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime10 = new DoubleParameter(ControllerContext.Axis, contextKey, 291, nameof(CommandShaperTime10), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime11 = new DoubleParameter(ControllerContext.Axis, contextKey, 292, nameof(CommandShaperTime11), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime12 = new DoubleParameter(ControllerContext.Axis, contextKey, 293, nameof(CommandShaperTime12), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime13 = new DoubleParameter(ControllerContext.Axis, contextKey, 294, nameof(CommandShaperTime13), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime14 = new DoubleParameter(ControllerContext.Axis, contextKey, 295, nameof(CommandShaperTime14), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
				(CommandShaperTime15 = new DoubleParameter(ControllerContext.Axis, contextKey, 296, nameof(CommandShaperTime15), customUnits: null, defaultValue: 0.00, maximumValue: 0.50, minimumValue: 0.00, getParameter, setParameter)),
			}.AsReadOnly();
		}

		/// <inheritdoc />
        public override string GroupName => "CommandShaping";

		/// <inheritdoc />
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// Command Shaper 0 Damping.
		/// </summary>
		public DoubleParameter CommandShaper0Damping { get; } 

		/// <summary>
		/// Command Shaper 0 Frequency.
		/// </summary>
		public DoubleParameter CommandShaper0Frequency { get; } 

		/// <summary>
		/// Command Shaper 0 Type.
		/// </summary>
		public IntegerParameter CommandShaper0Type { get; } 

		/// <summary>
		/// Command Shaper 1 Damping.
		/// </summary>
		public DoubleParameter CommandShaper1Damping { get; } 

		/// <summary>
		/// Command Shaper 1 Frequency.
		/// </summary>
		public DoubleParameter CommandShaper1Frequency { get; } 

		/// <summary>
		/// Command Shaper 1 Type.
		/// </summary>
		public IntegerParameter CommandShaper1Type { get; } 

		/// <summary>
		/// Command Shaper Coefficient 0 (x*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff00 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 1 ((x+Td1}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff01 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 2 ((x+Td2}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff02 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 3 ((x+Td3}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff03 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 4 ((x+Td4}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff04 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 5 ((x+Td5}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff05 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 6 ((x+Td6}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff06 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 7 ((x+Td7}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff07 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 8 ((x+Td8}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff08 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 9 ((x+Td9}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff09 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 10 ((x+Td10}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff10 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 11 ((x+Td11}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff11 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 12 ((x+Td12}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff12 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 13 ((x+Td13}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff13 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 14 ((x+Td14}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff14 { get; } 

		/// <summary>
		/// Command Shaper Coefficient 15 ((x+Td15}*x (k)).
		/// </summary>
		public DoubleParameter CommandShaperCoeff15 { get; } 

		/// <summary>
		/// Command Shaping Setup.
		/// </summary>
		public IntegerParameter CommandShaperSetup { get; } 

		/// <summary>
		/// Command Shaper Time 0 (Td0).
		/// </summary>
		public DoubleParameter CommandShaperTime00 { get; } 

		/// <summary>
		/// Command Shaper Time 1 (Td1).
		/// </summary>
		public DoubleParameter CommandShaperTime01 { get; } 

		/// <summary>
		/// Command Shaper Time 2 (Td2).
		/// </summary>
		public DoubleParameter CommandShaperTime02 { get; } 

		/// <summary>
		/// Command Shaper Time 3 (Td3).
		/// </summary>
		public DoubleParameter CommandShaperTime03 { get; } 

		/// <summary>
		/// Command Shaper Time 4 (Td4).
		/// </summary>
		public DoubleParameter CommandShaperTime04 { get; } 

		/// <summary>
		/// Command Shaper Time 5 (Td5).
		/// </summary>
		public DoubleParameter CommandShaperTime05 { get; } 

		/// <summary>
		/// Command Shaper Time 6 (Td6).
		/// </summary>
		public DoubleParameter CommandShaperTime06 { get; } 

		/// <summary>
		/// Command Shaper Time 7 (Td7).
		/// </summary>
		public DoubleParameter CommandShaperTime07 { get; } 

		/// <summary>
		/// Command Shaper Time 8 (Td8).
		/// </summary>
		public DoubleParameter CommandShaperTime08 { get; } 

		/// <summary>
		/// Command Shaper Time 9 (Td9).
		/// </summary>
		public DoubleParameter CommandShaperTime09 { get; } 

		/// <summary>
		/// Command Shaper Time 10 (Td10).
		/// </summary>
		public DoubleParameter CommandShaperTime10 { get; } 

		/// <summary>
		/// Command Shaper Time 11 (Td11).
		/// </summary>
		public DoubleParameter CommandShaperTime11 { get; } 

		/// <summary>
		/// Command Shaper Time 12 (Td12).
		/// </summary>
		public DoubleParameter CommandShaperTime12 { get; } 

		/// <summary>
		/// Command Shaper Time 13 (Td13).
		/// </summary>
		public DoubleParameter CommandShaperTime13 { get; } 

		/// <summary>
		/// Command Shaper Time 14 (Td14).
		/// </summary>
		public DoubleParameter CommandShaperTime14 { get; } 

		/// <summary>
		/// Command Shaper Time 15 (Td15).
		/// </summary>
		public DoubleParameter CommandShaperTime15 { get; } 
	}
}
