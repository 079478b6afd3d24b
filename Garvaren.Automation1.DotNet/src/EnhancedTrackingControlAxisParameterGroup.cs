/*
 * Builds three enhanced tracking settings for one axis context. Each is created once and kept in
 * its named property and in a read-only list as the same object, and it is read or written only
 * through the caller's delegates.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Enhanced Tracking.
	/// </summary>
	public sealed class EnhancedTrackingControlAxisParameterGroup : ParameterGroup
	{
        /// <summary>
        /// The contextKey and both delegates go unchanged to every setting, along with
        /// ControllerContext.Axis.
        /// </summary>
        internal EnhancedTrackingControlAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
			// Bandwidth runs 0 to 1000, Scale has a floor of 0 but no ceiling, and Setup takes
			// integers 0 to 3; all three default to 0.
			AllParameters = new List<Parameter>
			{
				(EnhancedTrackingBandwidth = new DoubleParameter(ControllerContext.Axis, contextKey, 374, nameof(EnhancedTrackingBandwidth), customUnits: null, defaultValue: 0, maximumValue: 1000, minimumValue: 0, getParameter, setParameter)),
				(EnhancedTrackingScale = new DoubleParameter(ControllerContext.Axis, contextKey, 373, nameof(EnhancedTrackingScale), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: 0, getParameter, setParameter)),
				(EnhancedTrackingSetup = new IntegerParameter(ControllerContext.Axis, contextKey, 379, nameof(EnhancedTrackingSetup), customUnits: null, defaultValue: 0, maximumValue: 3, minimumValue: 0, getParameter, setParameter)),
			}.AsReadOnly();
		}

		/// <inheritdoc />
        public override string GroupName => "EnhancedTrackingControl";

		/// <inheritdoc />
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// Enhanced Tracking Bandwidth.
		/// </summary>
		public DoubleParameter EnhancedTrackingBandwidth { get; } 

		/// <summary>
		/// Gain.
		/// </summary>
		public DoubleParameter EnhancedTrackingScale { get; } 

		/// <summary>
		/// Enhanced Tracking Setup.
		/// </summary>
		public IntegerParameter EnhancedTrackingSetup { get; } 
	}
}
