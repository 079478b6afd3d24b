/*
 * Builds the cross-axis feedforward settings for one axis context. There are six numbered sets, 00
 * to 05, each pairing an integer Axis setting with a float Gain setting, twelve in all. Each
 * setting is created once in the constructor, stored in its named property and added to a
 * read-only list at the same time, so both routes reach the same object. All settings share one
 * context key and one pair of read and write delegates from the caller, and the group keeps no
 * values itself.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Cross-Axis Feedforward.
	/// </summary>
	public sealed class CrossAxisFeedforwardAxisParameterGroup : ParameterGroup
	{
        /// <summary>
        /// The internal constructor passes contextKey, getParameter and setParameter unchanged to
        /// all twelve settings, along with ControllerContext.Axis, and does not check them here.
        /// Each setting's name comes from nameof, so renaming a property changes the name string
        /// its setting receives.
        /// </summary>
        internal CrossAxisFeedforwardAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
			// Entries are listed set by set, Axis before Gain, while the numeric third argument is
			// grouped by kind, so list order does not follow it; for example, set 00 pairs 334
			// with 340 and set 05 pairs 339 with 345. Each Axis setting takes integers from -1 to
			// 31 and defaults to -1, which is also its minimum. Each Gain passes null for both
			// bounds and defaults to 0, so the group gives gains no range. AsReadOnly wraps the
			// list and no other reference to it is kept, so its twelve entries are fixed after
			// construction.
			AllParameters = new List<Parameter>
			{
				(CrossAxisFeedforward00Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 334, nameof(CrossAxisFeedforward00Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward00Gain = new FloatParameter(ControllerContext.Axis, contextKey, 340, nameof(CrossAxisFeedforward00Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
				(CrossAxisFeedforward01Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 335, nameof(CrossAxisFeedforward01Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward01Gain = new FloatParameter(ControllerContext.Axis, contextKey, 341, nameof(CrossAxisFeedforward01Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
				(CrossAxisFeedforward02Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 336, nameof(CrossAxisFeedforward02Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward02Gain = new FloatParameter(ControllerContext.Axis, contextKey, 342, nameof(CrossAxisFeedforward02Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
				(CrossAxisFeedforward03Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 337, nameof(CrossAxisFeedforward03Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward03Gain = new FloatParameter(ControllerContext.Axis, contextKey, 343, nameof(CrossAxisFeedforward03Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
				(CrossAxisFeedforward04Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 338, nameof(CrossAxisFeedforward04Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward04Gain = new FloatParameter(ControllerContext.Axis, contextKey, 344, nameof(CrossAxisFeedforward04Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
				(CrossAxisFeedforward05Axis = new IntegerParameter(ControllerContext.Axis, contextKey, 339, nameof(CrossAxisFeedforward05Axis), customUnits: null, defaultValue: -1, maximumValue: 31, minimumValue: -1, getParameter, setParameter)),
				(CrossAxisFeedforward05Gain = new FloatParameter(ControllerContext.Axis, contextKey, 345, nameof(CrossAxisFeedforward05Gain), customUnits: null, defaultValue: 0, maximumValue: null, minimumValue: null, getParameter, setParameter)),
			}.AsReadOnly();
		}

		/// <inheritdoc />
        public override string GroupName => "CrossAxisFeedforward";

		/// <inheritdoc />
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// Cross-Axis Feedforward Set 0 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward00Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 0 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward00Gain { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 1 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward01Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 1 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward01Gain { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 2 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward02Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 2 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward02Gain { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 3 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward03Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 3 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward03Gain { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 4 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward04Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 4 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward04Gain { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 5 Axis.
		/// </summary>
		public IntegerParameter CrossAxisFeedforward05Axis { get; } 

		/// <summary>
		/// Cross-Axis Feedforward Set 5 Gain.
		/// </summary>
		public FloatParameter CrossAxisFeedforward05Gain { get; } 
	}
}
