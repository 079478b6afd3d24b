/*
 * Builds and holds one axis's harmonic cancellation settings as typed parameter objects: five
 * numbered sets, each with type, period, channel, gain and phase, plus one setup flag. The
 * constructor creates every object with the axis context, the caller's context key, a numeric id
 * and name, and the two delegates passed in, so reading or writing a parameter goes through those
 * delegates rather than through this class. Each object is stored twice, in its own get-only
 * property and in AllParameters, which lists the same instances in construction order under the
 * group name HarmonicCancellation.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A group of parameters for axis-specific HarmonicCancellation configuration.
    /// </summary>
    public sealed class HarmonicCancellationAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// Only code in this assembly can create the group; contextKey is passed unchanged into
        /// each of the 26 objects, and getParameter and setParameter are shared by all of them, so
        /// one pair of delegates serves the whole group. The last numeric argument of each entry
        /// equals the default stated in that property's doc comment, for example -1 for every
        /// Channel and 0 for every Type. Only the Phase entries pass a unit string, degrees, with
        /// 0f and 360f before the default; all the others pass null there.
        /// </summary>
        internal HarmonicCancellationAxisParameterGroup(int contextKey, Func<Parameter, object?> getParameter, Action<Parameter, object?> setParameter)
        {
            // Each element is an assignment expression, so one step both sets a get-only property,
            // which C# allows only inside a constructor, and yields the same object into the
            // array. Entries are ordered by name, not by id, and ids are not evenly spaced: sets 0
            // to 2 use 122–126, 127–131 and 132–136, set 3 jumps to 139–143, set 4 uses 144–148
            // and the setup flag is 151, so an id cannot be computed from the set number. Within a
            // set the Type id is lowest, then Period, Channel, Gain and Phase.
            var parameters = new List<Parameter>(new Parameter[] {
                    HarmonicCancellation0Channel = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        124,
                        "HarmonicCancellation0Channel",
                        null,
                        -1,
                        5,
                        -1,
                        getParameter,
                        setParameter),
                    HarmonicCancellation0Gain = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        125,
                        "HarmonicCancellation0Gain",
                        null,
                        0f,
                        null,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation0Period = new DoubleParameter(
                        ControllerContext.Axis,
                        contextKey,
                        123,
                        "HarmonicCancellation0Period",
                        null,
                        0,
                        null,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation0Phase = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        126,
                        "HarmonicCancellation0Phase",
                        "degrees",
                        0f,
                        360f,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation0Type = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        122,
                        "HarmonicCancellation0Type",
                        null,
                        0,
                        2,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation1Channel = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        129,
                        "HarmonicCancellation1Channel",
                        null,
                        -1,
                        5,
                        -1,
                        getParameter,
                        setParameter),
                    HarmonicCancellation1Gain = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        130,
                        "HarmonicCancellation1Gain",
                        null,
                        0f,
                        null,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation1Period = new DoubleParameter(
                        ControllerContext.Axis,
                        contextKey,
                        128,
                        "HarmonicCancellation1Period",
                        null,
                        0,
                        null,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation1Phase = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        131,
                        "HarmonicCancellation1Phase",
                        "degrees",
                        0f,
                        360f,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation1Type = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        127,
                        "HarmonicCancellation1Type",
                        null,
                        0,
                        2,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation2Channel = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        134,
                        "HarmonicCancellation2Channel",
                        null,
                        -1,
                        5,
                        -1,
                        getParameter,
                        setParameter),
                    HarmonicCancellation2Gain = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        135,
                        "HarmonicCancellation2Gain",
                        null,
                        0f,
                        null,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation2Period = new DoubleParameter(
                        ControllerContext.Axis,
                        contextKey,
                        133,
                        "HarmonicCancellation2Period",
                        null,
                        0,
                        null,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation2Phase = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        136,
                        "HarmonicCancellation2Phase",
                        "degrees",
                        0f,
                        360f,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation2Type = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        132,
                        "HarmonicCancellation2Type",
                        null,
                        0,
                        2,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation3Channel = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        141,
                        "HarmonicCancellation3Channel",
                        null,
                        -1,
                        5,
                        -1,
                        getParameter,
                        setParameter),
                    HarmonicCancellation3Gain = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        142,
                        "HarmonicCancellation3Gain",
                        null,
                        0f,
                        null,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation3Period = new DoubleParameter(
                        ControllerContext.Axis,
                        contextKey,
                        140,
                        "HarmonicCancellation3Period",
                        null,
                        0,
                        null,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation3Phase = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        143,
                        "HarmonicCancellation3Phase",
                        "degrees",
                        0f,
                        360f,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation3Type = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        139,
                        "HarmonicCancellation3Type",
                        null,
                        0,
                        2,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation4Channel = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        146,
                        "HarmonicCancellation4Channel",
                        null,
                        -1,
                        5,
                        -1,
                        getParameter,
                        setParameter),
                    HarmonicCancellation4Gain = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        147,
                        "HarmonicCancellation4Gain",
                        null,
                        0f,
                        null,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation4Period = new DoubleParameter(
                        ControllerContext.Axis,
                        contextKey,
                        145,
                        "HarmonicCancellation4Period",
                        null,
                        0,
                        null,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellation4Phase = new FloatParameter(
                        ControllerContext.Axis,
                        contextKey,
                        148,
                        "HarmonicCancellation4Phase",
                        "degrees",
                        0f,
                        360f,
                        0f,
                        getParameter,
                        setParameter),
                    HarmonicCancellation4Type = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        144,
                        "HarmonicCancellation4Type",
                        null,
                        0,
                        2,
                        0,
                        getParameter,
                        setParameter),
                    HarmonicCancellationSetup = new IntegerParameter(
                        ControllerContext.Axis,
                        contextKey,
                        151,
                        "HarmonicCancellationSetup",
                        null,
                        0,
                        1,
                        0,
                        getParameter,
                        setParameter)});

            // AsReadOnly wraps the list rather than copying it, and the list is referenced nowhere
            // else, so callers of AllParameters cannot add or remove entries; the items it exposes
            // are the very instances held by the individual properties, so the list and the
            // properties always refer to the same objects.
            this.AllParameters = parameters.AsReadOnly();
        }

        /// <inheritdoc/>
        public override string GroupName => "HarmonicCancellation";

        /// <inheritdoc/>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        // Parameters 

        /// <summary>
        /// [Default] -1: off
        /// </summary>
        public IntegerParameter HarmonicCancellation0Channel { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation0Gain { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public DoubleParameter HarmonicCancellation0Period { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation0Phase { get; }

        /// <summary>
        /// [Default] 0: Off
        /// </summary>
        public IntegerParameter HarmonicCancellation0Type { get; }

        /// <summary>
        /// [Default] -1: off
        /// </summary>
        public IntegerParameter HarmonicCancellation1Channel { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation1Gain { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public DoubleParameter HarmonicCancellation1Period { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation1Phase { get; }

        /// <summary>
        /// [Default] 0: Off
        /// </summary>
        public IntegerParameter HarmonicCancellation1Type { get; }

        /// <summary>
        /// [Default] -1: off
        /// </summary>
        public IntegerParameter HarmonicCancellation2Channel { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation2Gain { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public DoubleParameter HarmonicCancellation2Period { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation2Phase { get; }

        /// <summary>
        /// [Default] 0: Off
        /// </summary>
        public IntegerParameter HarmonicCancellation2Type { get; }

        /// <summary>
        /// [Default] -1: off
        /// </summary>
        public IntegerParameter HarmonicCancellation3Channel { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation3Gain { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public DoubleParameter HarmonicCancellation3Period { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation3Phase { get; }

        /// <summary>
        /// [Default] 0: Off
        /// </summary>
        public IntegerParameter HarmonicCancellation3Type { get; }

        /// <summary>
        /// [Default] -1: off
        /// </summary>
        public IntegerParameter HarmonicCancellation4Channel { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation4Gain { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public DoubleParameter HarmonicCancellation4Period { get; }

        /// <summary>
        /// [Default] 0
        /// </summary>
        public FloatParameter HarmonicCancellation4Phase { get; }

        /// <summary>
        /// [Default] 0: Off
        /// </summary>
        public IntegerParameter HarmonicCancellation4Type { get; }

        /// <summary>
        /// [Default] 0 disabled, 1 enabled
        /// </summary>
        public IntegerParameter HarmonicCancellationSetup { get; }
    }
}
