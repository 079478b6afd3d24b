/*
 * Builds three enhanced throughput settings for one axis context. Each is stored in its named
 * property and in a read-only list as the same object, and reads and writes go through the
 * caller's delegates.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Enhanced Throughput.
	/// </summary>
	public sealed class EnhancedThroughputModuleAxisParameterGroup : ParameterGroup
	{
        /// <summary>
        /// All three settings share contextKey, ControllerContext.Axis and the two delegates, and
        /// none of these is checked here.
        /// </summary>
        internal EnhancedThroughputModuleAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
			// Channel takes integers 0 to 7 and defaults to 0. CurrentClamp is in "amperes" from 0
			// to 150 and defaults to 0.5. Gain passes no bounds and defaults to 0.
			AllParameters = new List<Parameter>
			{
				(EnhancedThroughputChannel = new IntegerParameter(ControllerContext.Axis, contextKey, 149, nameof(EnhancedThroughputChannel), customUnits: null, defaultValue: 0, maximumValue: 7, minimumValue: 0, getParameter, setParameter)),
				(EnhancedThroughputCurrentClamp = new FloatParameter(ControllerContext.Axis, contextKey, 152, nameof(EnhancedThroughputCurrentClamp), customUnits: "amperes", defaultValue: 0.5f, maximumValue: 150, minimumValue: 0, getParameter, setParameter)),
				(EnhancedThroughputGain = new FloatParameter(ControllerContext.Axis, contextKey, 150, nameof(EnhancedThroughputGain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
			}.AsReadOnly();
		}

		/// <inheritdoc />
        public override string GroupName => "EnhancedThroughputModule";

		/// <inheritdoc />
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// Enhanced Throughput Channel.
		/// </summary>
		public IntegerParameter EnhancedThroughputChannel { get; } 

		/// <summary>
		/// Enhanced Throughput Current Clamping.
		/// </summary>
		public FloatParameter EnhancedThroughputCurrentClamp { get; } 

		/// <summary>
		/// Forward Scale used in Enhanced Throughput.
		/// </summary>
		public FloatParameter EnhancedThroughputGain { get; } 
	}
}
