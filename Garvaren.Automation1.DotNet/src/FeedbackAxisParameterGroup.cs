using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A class representing a group of "Feedback" parameters for an axis.
    /// Use this class to get and set axis parameters with the Get and Set methods.
    /// </summary>
    public sealed class FeedbackAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The argument order is the same as in the other groups: unit, default, maximum, minimum.
        /// Auxiliary and primary settings mostly share limits. For example, both BiSS resolutions
        /// use default 32, maximum 56 and minimum 1, and both EnDat resolutions use default 13,
        /// maximum 48 and minimum 8.
        /// </summary>
        internal FeedbackAxisParameterGroup(Int32 contextKey, Func<Parameter, Object> getParameter, Action<Parameter, Object> setParameter)
        {
            // Entries are added in alphabetical order by name. AllParameters follows the same
            // order.
            List<Parameter> allParameters = new List<Parameter>();
            // Neither a maximum nor a minimum is given, so the offset may be negative. The default
            // is 0 counts. PrimaryAbsoluteFeedbackOffset is set up the same way.
            allParameters.Add((this.AuxiliaryAbsoluteFeedbackOffset = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryAbsoluteFeedbackOffset, "AuxiliaryAbsoluteFeedbackOffset", "counts", 0d, (Double?)null, (Double?)null, getParameter, setParameter)));
            // The range is 1 to 56 bits with a default of 32, which lies strictly inside the
            // range.
            allParameters.Add((this.AuxiliaryBissEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryBissEncoderResolution, "AuxiliaryBissEncoderResolution", "bit", 32, (Int32)56, (Int32)1, getParameter, setParameter)));
            // No limits are given, and the default is 1 rather than 0. The primary BiSS setup uses
            // the same default.
            allParameters.Add((this.AuxiliaryBissEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryBissEncoderSetup, "AuxiliaryBissEncoderSetup", null, 1, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The range is 1 to 4096 with a default of 1, so zero turns is outside the range.
            allParameters.Add((this.AuxiliaryBissEncoderTurns = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryBissEncoderTurns, "AuxiliaryBissEncoderTurns", "Turns", 1, (Int32)4096, (Int32)1, getParameter, setParameter)));
            // The range is 1 to 65536 with a default of 1, so the divider can never be 0. The
            // multiplication factors use the same range.
            allParameters.Add((this.AuxiliaryEmulatedQuadratureDivider = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEmulatedQuadratureDivider, "AuxiliaryEmulatedQuadratureDivider", null, 1f, 65536f, (Single)1, getParameter, setParameter)));
            // The gain range of 0.4 to 1.75 does not centre on the default of 1.0. The distance is
            // 0.6 below the default and 0.75 above it. All sine and cosine gains in this group use
            // these limits.
            allParameters.Add((this.AuxiliaryEncoderCosineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderCosineGain, "AuxiliaryEncoderCosineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            // The range is -625 to 625 with a default of 0. Every sine and cosine offset in this
            // group uses this range.
            allParameters.Add((this.AuxiliaryEncoderCosineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderCosineOffset, "AuxiliaryEncoderCosineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            // The range is 0 to 359 degrees, inclusive. A value of 360 is out of range even though
            // it lands on the same angle as 0.
            allParameters.Add((this.AuxiliaryEncoderMarkerAlignment = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderMarkerAlignment, "AuxiliaryEncoderMarkerAlignment", "degrees", 0, (Int32)359, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEncoderMultiplicationFactor = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderMultiplicationFactor, "AuxiliaryEncoderMultiplicationFactor", null, 1f, 65536f, (Single)1, getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEncoderMultiplierSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderMultiplierSetup, "AuxiliaryEncoderMultiplierSetup", null, 3, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The range is -30 to 30 degrees with a default of 0. The primary encoder phases use
            // the same range.
            allParameters.Add((this.AuxiliaryEncoderPhase = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderPhase, "AuxiliaryEncoderPhase", "degrees", 0f, 30f, (Single)(-30), getParameter, setParameter)));
            // The range is 0 to 125 percent with a default of 0. This range is not tied to the low
            // threshold on the next line.
            allParameters.Add((this.AuxiliaryEncoderRadiusThresholdHigh = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderRadiusThresholdHigh, "AuxiliaryEncoderRadiusThresholdHigh", "percent", 0, (Int32)125, (Int32)0, getParameter, setParameter)));
            // The range is 10 to 90 percent with a default of 10, which equals the minimum.
            allParameters.Add((this.AuxiliaryEncoderRadiusThresholdLow = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderRadiusThresholdLow, "AuxiliaryEncoderRadiusThresholdLow", "percent", 10, (Int32)90, (Int32)10, getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEncoderSineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderSineGain, "AuxiliaryEncoderSineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEncoderSineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEncoderSineOffset, "AuxiliaryEncoderSineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEnDatEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEnDatEncoderResolution, "AuxiliaryEnDatEncoderResolution", "bit", 13, (Int32)48, (Int32)8, getParameter, setParameter)));
            // No limits are given, and the default is 32.
            allParameters.Add((this.AuxiliaryEnDatEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEnDatEncoderSetup, "AuxiliaryEnDatEncoderSetup", null, 32, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            allParameters.Add((this.AuxiliaryEnDatEncoderTurns = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryEnDatEncoderTurns, "AuxiliaryEnDatEncoderTurns", "Turns", 1, (Int32)4096, (Int32)1, getParameter, setParameter)));
            // The default of 0 equals the minimum, and no maximum is given.
            allParameters.Add((this.AuxiliaryFeedbackResolution = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryFeedbackResolution, "AuxiliaryFeedbackResolution", null, 0d, (Double?)null, 0d, getParameter, setParameter)));
            // The range is 0 to 9. PrimaryFeedbackType allows up to 11, so the two types do not
            // share a range.
            allParameters.Add((this.AuxiliaryFeedbackType = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliaryFeedbackType, "AuxiliaryFeedbackType", null, 0, (Int32)9, (Int32)0, getParameter, setParameter)));
            // Default, maximum and minimum are 32, 32 and 1, so the default is already the highest
            // value allowed.
            allParameters.Add((this.AuxiliarySsiEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliarySsiEncoderResolution, "AuxiliarySsiEncoderResolution", "bit", 32, (Int32)32, (Int32)1, getParameter, setParameter)));
            allParameters.Add((this.AuxiliarySsiEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.AuxiliarySsiEncoderSetup, "AuxiliarySsiEncoderSetup", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The range is 0 to 4096 with a default of 220.
            allParameters.Add((this.CapSensorFilterLength = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CapSensorFilterLength, "CapSensorFilterLength", null, 220, (Int32)4096, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.CapSensorSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CapSensorSetup, "CapSensorSetup", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            // The default is 500 with a minimum of 0 and no maximum. No relation to
            // CapSensorThresholdLow, whose default is 0, is enforced here.
            allParameters.Add((this.CapSensorThresholdHigh = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CapSensorThresholdHigh, "CapSensorThresholdHigh", "distance", 500d, (Double?)null, 0d, getParameter, setParameter)));
            allParameters.Add((this.CapSensorThresholdLow = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.CapSensorThresholdLow, "CapSensorThresholdLow", "distance", 0d, (Double?)null, 0d, getParameter, setParameter)));
            // The range is 0 to 6 with a default of 0. FeedbackInput1 uses the same range.
            allParameters.Add((this.FeedbackInput0 = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.FeedbackInput0, "FeedbackInput0", null, 0, (Int32)6, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.FeedbackInput1 = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.FeedbackInput1, "FeedbackInput1", null, 0, (Int32)6, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.FeedbackSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.FeedbackSetup, "FeedbackSetup", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            allParameters.Add((this.PrimaryAbsoluteFeedbackOffset = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryAbsoluteFeedbackOffset, "PrimaryAbsoluteFeedbackOffset", "counts", 0d, (Double?)null, (Double?)null, getParameter, setParameter)));
            // There is no maximum, a minimum of 16 and a default of 512.
            // PrimaryEnDatEncoderIncrementalResolution uses the same values.
            allParameters.Add((this.PrimaryBissEncoderIncrementalResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryBissEncoderIncrementalResolution, "PrimaryBissEncoderIncrementalResolution", null, 512, (Int32?)null, (Int32)16, getParameter, setParameter)));
            allParameters.Add((this.PrimaryBissEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryBissEncoderResolution, "PrimaryBissEncoderResolution", "bit", 32, (Int32)56, (Int32)1, getParameter, setParameter)));
            allParameters.Add((this.PrimaryBissEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryBissEncoderSetup, "PrimaryBissEncoderSetup", null, 1, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            allParameters.Add((this.PrimaryBissEncoderTurns = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryBissEncoderTurns, "PrimaryBissEncoderTurns", "Turns", 1, (Int32)4096, (Int32)1, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEmulatedQuadratureDivider = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEmulatedQuadratureDivider, "PrimaryEmulatedQuadratureDivider", null, 1f, 65536f, (Single)1, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder0CosineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder0CosineGain, "PrimaryEncoder0CosineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder0CosineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder0CosineOffset, "PrimaryEncoder0CosineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder0Phase = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder0Phase, "PrimaryEncoder0Phase", "degrees", 0f, 30f, (Single)(-30), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder0SineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder0SineGain, "PrimaryEncoder0SineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder0SineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder0SineOffset, "PrimaryEncoder0SineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder1CosineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder1CosineGain, "PrimaryEncoder1CosineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder1CosineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder1CosineOffset, "PrimaryEncoder1CosineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder1Phase = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder1Phase, "PrimaryEncoder1Phase", "degrees", 0f, 30f, (Single)(-30), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder1SineGain = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder1SineGain, "PrimaryEncoder1SineGain", null, 1f, 1.75f, 0.4f, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoder1SineOffset = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoder1SineOffset, "PrimaryEncoder1SineOffset", "volts millivolts", 0f, 625f, (Single)(-625), getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoderMarkerAlignment = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoderMarkerAlignment, "PrimaryEncoderMarkerAlignment", "degrees", 0, (Int32)359, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoderMultiplicationFactor = new FloatParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoderMultiplicationFactor, "PrimaryEncoderMultiplicationFactor", null, 1f, 65536f, (Single)1, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoderMultiplierSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoderMultiplierSetup, "PrimaryEncoderMultiplierSetup", null, 3, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoderRadiusThresholdHigh = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoderRadiusThresholdHigh, "PrimaryEncoderRadiusThresholdHigh", "percent", 0, (Int32)125, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEncoderRadiusThresholdLow = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEncoderRadiusThresholdLow, "PrimaryEncoderRadiusThresholdLow", "percent", 10, (Int32)90, (Int32)10, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEnDatEncoderIncrementalResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEnDatEncoderIncrementalResolution, "PrimaryEnDatEncoderIncrementalResolution", null, 512, (Int32?)null, (Int32)16, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEnDatEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEnDatEncoderResolution, "PrimaryEnDatEncoderResolution", "bit", 13, (Int32)48, (Int32)8, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEnDatEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEnDatEncoderSetup, "PrimaryEnDatEncoderSetup", null, 32, (Int32?)null, (Int32?)null, getParameter, setParameter)));
            allParameters.Add((this.PrimaryEnDatEncoderTurns = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryEnDatEncoderTurns, "PrimaryEnDatEncoderTurns", "Turns", 1, (Int32)4096, (Int32)1, getParameter, setParameter)));
            // The default of 0 equals the minimum, and no maximum is given.
            allParameters.Add((this.PrimaryFeedbackResolution = new DoubleParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryFeedbackResolution, "PrimaryFeedbackResolution", null, 0d, (Double?)null, 0d, getParameter, setParameter)));
            allParameters.Add((this.PrimaryFeedbackType = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimaryFeedbackType, "PrimaryFeedbackType", null, 0, (Int32)11, (Int32)0, getParameter, setParameter)));
            allParameters.Add((this.PrimarySsiEncoderResolution = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimarySsiEncoderResolution, "PrimarySsiEncoderResolution", "bit", 32, (Int32)32, (Int32)1, getParameter, setParameter)));
            allParameters.Add((this.PrimarySsiEncoderSetup = new IntegerParameter(ControllerContext.Axis, contextKey, (Int32)AxisParameterId.PrimarySsiEncoderSetup, "PrimarySsiEncoderSetup", null, 0, (Int32?)null, (Int32?)null, getParameter, setParameter)));

            // The result is exposed read-only, in the same order as the entries were added above.
            this.AllParameters = allParameters.AsReadOnly();
        }

        /// <summary>
        /// The name of the parameter group.
        /// </summary>
        public override string GroupName => "Feedback";

        /// <summary>
        /// Returns all of the parameters that are a part of this parameter group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Parameter that sets the auxiliary feedback absolute offset.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter AuxiliaryAbsoluteFeedbackOffset { get; }

        /// <summary>
        /// Parameter that sets the BiSS auxiliary encoder resolution.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryBissEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets BiSS encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryBissEncoderSetup { get; }

        /// <summary>
        /// Parameter that sets BiSS turns bit length.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryBissEncoderTurns { get; }

        /// <summary>
        /// Parameter that is the divider used to emulate quadrature from an encoder.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEmulatedQuadratureDivider { get; }

        /// <summary>
        /// Parameter that sets the cosine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderCosineGain { get; }

        /// <summary>
        /// Parameter that sets the cosine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderCosineOffset { get; }

        /// <summary>
        /// Parameter that sets the encoder marker alignment.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEncoderMarkerAlignment { get; }

        /// <summary>
        /// Parameter that sets the encoder multiplication factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderMultiplicationFactor { get; }

        /// <summary>
        /// Parameter that sets encoder multiplication mode.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEncoderMultiplierSetup { get; }

        /// <summary>
        /// Parameter that sets the encoder phasing value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderPhase { get; }

        /// <summary>
        /// Parameter that sets encoder radius threshold high value.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEncoderRadiusThresholdHigh { get; }

        /// <summary>
        /// Parameter that sets encoder radius threshold low value.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEncoderRadiusThresholdLow { get; }

        /// <summary>
        /// Parameter that sets the sine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderSineGain { get; }

        /// <summary>
        /// Parameter that sets the sine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter AuxiliaryEncoderSineOffset { get; }

        /// <summary>
        /// Parameter that sets the EnDat auxiliary encoder resolution.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEnDatEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets EnDat 2.2 encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEnDatEncoderSetup { get; }

        /// <summary>
        /// Parameter that sets turns register bit length.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryEnDatEncoderTurns { get; }

        /// <summary>
        /// Parameter that sets counts per meter for linear or counts per rev for rotary.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter AuxiliaryFeedbackResolution { get; }

        /// <summary>
        /// Parameter that sets the default auxiliary feedback for calculating position.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliaryFeedbackType { get; }

        /// <summary>
        /// Parameter that sets the resolution of the SSI encoder.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliarySsiEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets SSI encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter AuxiliarySsiEncoderSetup { get; }

        /// <summary>
        /// Parameter that sets the digital cap sensor data filter length.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter CapSensorFilterLength { get; }

        /// <summary>
        /// Parameter that sets the cap sensor setup bitfield.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter CapSensorSetup { get; }

        /// <summary>
        /// Parameter that sets the non-contact threshold for the digital cap sensor.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter CapSensorThresholdHigh { get; }

        /// <summary>
        /// Parameter that sets the contact threshold for the digital cap sensor.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter CapSensorThresholdLow { get; }

        /// <summary>
        /// Parameter that sets the default auxiliary feedback channel 0.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter FeedbackInput0 { get; }

        /// <summary>
        /// Parameter that sets the default auxiliary feedback channel 1.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter FeedbackInput1 { get; }

        /// <summary>
        /// Parameter that sets optional feedback setup bitfield.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter FeedbackSetup { get; }

        /// <summary>
        /// Parameter that sets the primary feedback absolute offset.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter PrimaryAbsoluteFeedbackOffset { get; }

        /// <summary>
        /// Parameter that defines the incremental output resolution of BiSS slave modules.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryBissEncoderIncrementalResolution { get; }

        /// <summary>
        /// Parameter that sets the BiSS primary encoder resolution.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryBissEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets BiSS encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryBissEncoderSetup { get; }

        /// <summary>
        /// Parameter that sets BiSS turns bit length.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryBissEncoderTurns { get; }

        /// <summary>
        /// Parameter that is the divider used to emulate quadrature from an encoder.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEmulatedQuadratureDivider { get; }

        /// <summary>
        /// Parameter that sets the cosine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder0CosineGain { get; }

        /// <summary>
        /// Parameter that sets the cosine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder0CosineOffset { get; }

        /// <summary>
        /// Parameter that sets the encoder phasing value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder0Phase { get; }

        /// <summary>
        /// Parameter that sets the sine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder0SineGain { get; }

        /// <summary>
        /// Parameter that sets the sine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder0SineOffset { get; }

        /// <summary>
        /// Parameter that sets the cosine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder1CosineGain { get; }

        /// <summary>
        /// Parameter that sets the cosine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder1CosineOffset { get; }

        /// <summary>
        /// Parameter that sets the encoder phasing value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder1Phase { get; }

        /// <summary>
        /// Parameter that sets the sine scale factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder1SineGain { get; }

        /// <summary>
        /// Parameter that sets the sine DC offset value.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoder1SineOffset { get; }

        /// <summary>
        /// Parameter that sets the encoder marker alignment.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEncoderMarkerAlignment { get; }

        /// <summary>
        /// Parameter that sets the encoder multiplication factor.
        /// Visible in all product interfaces.
        /// </summary>
        public FloatParameter PrimaryEncoderMultiplicationFactor { get; }

        /// <summary>
        /// Parameter that sets encoder multiplication mode.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEncoderMultiplierSetup { get; }

        /// <summary>
        /// Parameter that sets encoder radius threshold high value.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEncoderRadiusThresholdHigh { get; }

        /// <summary>
        /// Parameter that sets encoder radius threshold low value.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEncoderRadiusThresholdLow { get; }

        /// <summary>
        /// Parameter that defines the incremental output resolution of EnDat 2.2 slave modules.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEnDatEncoderIncrementalResolution { get; }

        /// <summary>
        /// Parameter that sets the EnDat primary encoder resolution.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEnDatEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets EnDat 2.2 encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEnDatEncoderSetup { get; }

        /// <summary>
        /// Parameter that sets turns register bit length.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryEnDatEncoderTurns { get; }

        /// <summary>
        /// Parameter that sets counts per meter for linear or counts per rev for rotary.
        /// Visible in all product interfaces.
        /// </summary>
        public DoubleParameter PrimaryFeedbackResolution { get; }

        /// <summary>
        /// Parameter that sets the primary feedback for calculating position.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimaryFeedbackType { get; }

        /// <summary>
        /// Parameter that sets the resolution of the SSI encoder.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimarySsiEncoderResolution { get; }

        /// <summary>
        /// Parameter that sets SSI encoder data format.
        /// Visible in all product interfaces.
        /// </summary>
        public IntegerParameter PrimarySsiEncoderSetup { get; }
    }
}
