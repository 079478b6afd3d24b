namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contains all parameters in the 'Units' group for an axis.
    /// </summary>    
    public sealed class UnitsAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// Builds the 'Units' group for one axis. The same contextKey and the same get and set
        /// delegates go to every parameter, so each parameter reads and writes through the caller's
        /// accessors for this one axis. The group holds no values of its own.
        /// </summary>
        internal UnitsAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Items are added in the order they should appear in AllParameters. Each one is also
            // stored in its own property before it is added, so this group does not depend on list
            // positions the way the Optimization group does.
            var parameters = new List<Parameter>();

            // The numeric arguments after the units follow the same order as every other
            // DoubleParameter in this file. Keep that order when adding entries. Here the middle
            // argument is null where the frequency entries give 24000, so this value carries no
            // number in that place.
            this.CountsPerUnit = new DoubleParameter(ControllerContext.Axis, contextKey, 4, "CountsPerUnit", null, 1000, null, 0, getParameter, setParameter);
            parameters.Add(this.CountsPerUnit);

            // Unlike the numeric parameters, a StringParameter takes no range arguments, only the
            // two strings after its name. The "mm" here fits the linear-scale example in the
            // CountsPerUnit summary below.
            this.UnitsName = new StringParameter(ControllerContext.Axis, contextKey, 95, "UnitsName", "mm", "", getParameter, setParameter);
            parameters.Add(this.UnitsName);

            // AsReadOnly wraps the same list instead of copying it. That list never leaves this
            // constructor, so callers cannot add, remove or reorder entries through AllParameters.
            this.AllParameters = parameters.AsReadOnly();
        }

        /// <summary>
        /// Defines the group the parameters belong to.
        /// </summary>
        public override string GroupName => "Units";

        /// <summary>
        /// A list of all parameters in this group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// AxisCountsPerUnit describes the ratio of counts of position feedback to any other position unit,
        /// such as millimeters or radians.  Note that an Garvaren drive may have several different position sensor
        /// multiplier modes, which affect the counts observed via the Drive.FaultStatus command.  A CountsPerUnit value of
        /// 1,000 is equivalent to 1 micrometer resolution when the setting of the linear scale is mm. If the setting of linear scale is um,
        /// then CountsPerUnit of 1,000 would provide 1 nanometer of resolution.
        /// </summary>
        /// <remarks>
        /// Note that when data is logged, the number of decimal points reflects the resolution.
        /// For example, when this value is set to 1, no decimal points will be logged, and when
        /// this is set to 1,000, there will be 3 decimals logged.  The automation1 motion controller
        /// internally has 64 bits of floating point resolution.
        /// </remarks>
        public DoubleParameter CountsPerUnit { get; }

        /// <summary>
        /// UnitsName sets text for reporting on controller.
        /// </summary>
        public StringParameter UnitsName { get; }
    }

    /// <summary>
    /// Contains all parameters in the 'Optimization' group for an axis.
    /// </summary>    
    public sealed class OptimizationAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// Builds the 'Optimization' group for one axis. All 83 parameters share one contextKey and
        /// one pair of get and set delegates, so every read and write goes through the caller's
        /// accessors for this axis.
        /// </summary>
        internal OptimizationAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The position of each entry in this list is a contract. The property assignments
            // below read the entries back by index, from 0 to 82. If you insert, remove or reorder
            // an entry, every later assignment shifts. Where the types differ, the cast throws
            // InvalidCastException when the group is built. Where they match, for example two
            // DoubleParameters, a property quietly ends up bound to the wrong controller
            // identifier. Any change here must be matched by the same change to the indexes below.
            // The entries are sorted by name, not by identifier, so the identifier numbers are not
            // in order.
            var parameters = new List<Parameter>
                {
                    new DoubleParameter(ControllerContext.Axis, contextKey, 315, "CommandShaper0Damping", null, 0.1, 0.99, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 314, "CommandShaper0Frequency", "hz", 25, 24000, 1, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 313, "CommandShaper0Type", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 318, "CommandShaper1Damping", null, 0.1, 0.99, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 317, "CommandShaper1Frequency", "hz", 25, 24000, 1, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 316, "CommandShaper1Type", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 297, "CommandShaperCoeff00", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 298, "CommandShaperCoeff01", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 299, "CommandShaperCoeff02", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 300, "CommandShaperCoeff03", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 301, "CommandShaperCoeff04", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 302, "CommandShaperCoeff05", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 303, "CommandShaperCoeff06", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 304, "CommandShaperCoeff07", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 305, "CommandShaperCoeff08", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 306, "CommandShaperCoeff09", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 307, "CommandShaperCoeff10", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 308, "CommandShaperCoeff11", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 309, "CommandShaperCoeff12", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 310, "CommandShaperCoeff13", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 311, "CommandShaperCoeff14", null, 0, 2, -2, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 312, "CommandShaperCoeff15", null, 0, 2, -2, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 280, "CommandShaperSetup", null, 0, 1, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 281, "CommandShaperTime00", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 282, "CommandShaperTime01", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 283, "CommandShaperTime02", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 284, "CommandShaperTime03", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 285, "CommandShaperTime04", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 286, "CommandShaperTime05", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 287, "CommandShaperTime06", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 288, "CommandShaperTime07", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 289, "CommandShaperTime08", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 290, "CommandShaperTime09", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 291, "CommandShaperTime10", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 292, "CommandShaperTime11", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 293, "CommandShaperTime12", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 294, "CommandShaperTime13", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 295, "CommandShaperTime14", null, 0, 3, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 296, "CommandShaperTime15", null, 0, 3, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 334, "CrossAxisFeedforward00Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 340, "CrossAxisFeedforward00Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 335, "CrossAxisFeedforward01Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 341, "CrossAxisFeedforward01Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 336, "CrossAxisFeedforward02Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 342, "CrossAxisFeedforward02Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 337, "CrossAxisFeedforward03Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 343, "CrossAxisFeedforward03Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 338, "CrossAxisFeedforward04Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 344, "CrossAxisFeedforward04Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 339, "CrossAxisFeedforward05Axis", null, -1, 31, -1, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 345, "CrossAxisFeedforward05Gain", null, 0, null, null, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 149, "EnhancedThroughputChannel", null, 0, 7, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 152, "EnhancedThroughputCurrentClamp", "amperes", 0.5f, 150, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 150, "EnhancedThroughputGain", null, 0, null, null, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 374, "EnhancedTrackingBandwidth", null, 0, 1000, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 373, "EnhancedTrackingScale", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 379, "EnhancedTrackingSetup", null, 0, 3, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 125, "HarmonicCancellation0Gain", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 124, "HarmonicCancellation0Input", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 123, "HarmonicCancellation0Period", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 122, "HarmonicCancellation0Type", null, 0, 1, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 130, "HarmonicCancellation1Gain", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 129, "HarmonicCancellation1Input", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 128, "HarmonicCancellation1Period", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 127, "HarmonicCancellation1Type", null, 0, 1, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 135, "HarmonicCancellation2Gain", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 134, "HarmonicCancellation2Input", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 133, "HarmonicCancellation2Period", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 132, "HarmonicCancellation2Type", null, 0, 1, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 142, "HarmonicCancellation3Gain", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 141, "HarmonicCancellation3Input", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 140, "HarmonicCancellation3Period", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 139, "HarmonicCancellation3Type", null, 0, 1, 0, getParameter, setParameter),
                    new FloatParameter(ControllerContext.Axis, contextKey, 147, "HarmonicCancellation4Gain", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 146, "HarmonicCancellation4Input", null, 0, 2, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 145, "HarmonicCancellation4Period", null, 0, null, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 144, "HarmonicCancellation4Type", null, 0, 1, 0, getParameter, setParameter),
                    new IntegerParameter(ControllerContext.Axis, contextKey, 151, "HarmonicCancellationSetup", null, 0, 1, 0, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 542, "WorkpointCommandFirFilterCoeff0", null, 1, 500, -500, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 545, "WorkpointCommandFirFilterCoeffN1", null, 0, 500, -500, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 546, "WorkpointCommandFirFilterCoeffN2", null, 0, 500, -500, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 543, "WorkpointCommandFirFilterCoeffP1", null, 0, 500, -500, getParameter, setParameter),
                    new DoubleParameter(ControllerContext.Axis, contextKey, 544, "WorkpointCommandFirFilterCoeffP2", null, 0, 500, -500, getParameter, setParameter),
                };

            // Each cast must name the type built at the same position in the list above. Index 0
            // is the first shaper's damping entry, identifier 315.
            this.CommandShaper0Damping = (DoubleParameter)parameters[0];
            // Index 1 is a DoubleParameter with units "hz". It must stay next to its damping and
            // type entries so the shaper 0 triple stays at indexes 0 to 2.
            this.CommandShaper0Frequency = (DoubleParameter)parameters[1];
            this.CommandShaper0Type = (IntegerParameter)parameters[2];
            this.CommandShaper1Damping = (DoubleParameter)parameters[3];
            this.CommandShaper1Frequency = (DoubleParameter)parameters[4];
            this.CommandShaper1Type = (IntegerParameter)parameters[5];
            // Indexes 6 to 21 are the sixteen coefficient entries, 00 to 15, and they map to
            // identifiers 297 to 312 in order. Property CoeffNN sits at index 6 + NN. For example,
            // Coeff10 is at 6 + 10 = 16, identifier 297 + 10 = 307.
            this.CommandShaperCoeff00 = (DoubleParameter)parameters[6];
            this.CommandShaperCoeff01 = (DoubleParameter)parameters[7];
            this.CommandShaperCoeff02 = (DoubleParameter)parameters[8];
            this.CommandShaperCoeff03 = (DoubleParameter)parameters[9];
            this.CommandShaperCoeff04 = (DoubleParameter)parameters[10];
            this.CommandShaperCoeff05 = (DoubleParameter)parameters[11];
            this.CommandShaperCoeff06 = (DoubleParameter)parameters[12];
            this.CommandShaperCoeff07 = (DoubleParameter)parameters[13];
            this.CommandShaperCoeff08 = (DoubleParameter)parameters[14];
            this.CommandShaperCoeff09 = (DoubleParameter)parameters[15];
            this.CommandShaperCoeff10 = (DoubleParameter)parameters[16];
            this.CommandShaperCoeff11 = (DoubleParameter)parameters[17];
            this.CommandShaperCoeff12 = (DoubleParameter)parameters[18];
            this.CommandShaperCoeff13 = (DoubleParameter)parameters[19];
            this.CommandShaperCoeff14 = (DoubleParameter)parameters[20];
            this.CommandShaperCoeff15 = (DoubleParameter)parameters[21];
            // Setup sits between the coefficient and time blocks only because of the alphabetical
            // sort. Its identifier, 280, is lower than both blocks.
            this.CommandShaperSetup = (IntegerParameter)parameters[22];
            // Indexes 23 to 38 are the sixteen time entries, 00 to 15, with identifiers 281 to
            // 296. Property TimeNN sits at index 23 + NN, so Time15 is at 38.
            this.CommandShaperTime00 = (DoubleParameter)parameters[23];
            this.CommandShaperTime01 = (DoubleParameter)parameters[24];
            this.CommandShaperTime02 = (DoubleParameter)parameters[25];
            this.CommandShaperTime03 = (DoubleParameter)parameters[26];
            this.CommandShaperTime04 = (DoubleParameter)parameters[27];
            this.CommandShaperTime05 = (DoubleParameter)parameters[28];
            this.CommandShaperTime06 = (DoubleParameter)parameters[29];
            this.CommandShaperTime07 = (DoubleParameter)parameters[30];
            this.CommandShaperTime08 = (DoubleParameter)parameters[31];
            this.CommandShaperTime09 = (DoubleParameter)parameters[32];
            this.CommandShaperTime10 = (DoubleParameter)parameters[33];
            this.CommandShaperTime11 = (DoubleParameter)parameters[34];
            this.CommandShaperTime12 = (DoubleParameter)parameters[35];
            this.CommandShaperTime13 = (DoubleParameter)parameters[36];
            this.CommandShaperTime14 = (DoubleParameter)parameters[37];
            this.CommandShaperTime15 = (DoubleParameter)parameters[38];
            // Indexes 39 to 50 alternate Axis and Gain for feedforward slots 00 to 05. Slot k has
            // its axis at 39 + 2k and its gain at 40 + 2k. Axis identifiers run 334 to 339 and
            // gain identifiers run 340 to 345. For example, slot 03 is at indexes 45 and 46, with
            // identifiers 337 and 343. The axis entries use -1 in the same argument places that
            // the shaper entries use for their lower numbers, and their range tops out at 31.
            this.CrossAxisFeedforward00Axis = (IntegerParameter)parameters[39];
            // Gain entries are FloatParameter, not DoubleParameter. A cast to the wrong one of
            // these two types throws even though both hold numbers. The two arguments after 0 are
            // both null here.
            this.CrossAxisFeedforward00Gain = (FloatParameter)parameters[40];
            this.CrossAxisFeedforward01Axis = (IntegerParameter)parameters[41];
            this.CrossAxisFeedforward01Gain = (FloatParameter)parameters[42];
            this.CrossAxisFeedforward02Axis = (IntegerParameter)parameters[43];
            this.CrossAxisFeedforward02Gain = (FloatParameter)parameters[44];
            this.CrossAxisFeedforward03Axis = (IntegerParameter)parameters[45];
            this.CrossAxisFeedforward03Gain = (FloatParameter)parameters[46];
            this.CrossAxisFeedforward04Axis = (IntegerParameter)parameters[47];
            this.CrossAxisFeedforward04Gain = (FloatParameter)parameters[48];
            this.CrossAxisFeedforward05Axis = (IntegerParameter)parameters[49];
            this.CrossAxisFeedforward05Gain = (FloatParameter)parameters[50];
            // Indexes 51 to 56 cover the throughput and tracking entries. Channel, clamp and gain
            // are ordered by name, so their identifiers run 149, 152, 150. Their index does not
            // follow their identifier.
            this.EnhancedThroughputChannel = (IntegerParameter)parameters[51];
            // This is the only FloatParameter in the group with a float literal, 0.5f. It is also
            // the only one whose units are "amperes".
            this.EnhancedThroughputCurrentClamp = (FloatParameter)parameters[52];
            this.EnhancedThroughputGain = (FloatParameter)parameters[53];
            // Bandwidth and scale are DoubleParameter while the throughput gain just above is
            // FloatParameter. Check the type again when moving entries across this boundary.
            this.EnhancedTrackingBandwidth = (DoubleParameter)parameters[54];
            this.EnhancedTrackingScale = (DoubleParameter)parameters[55];
            this.EnhancedTrackingSetup = (IntegerParameter)parameters[56];
            // Indexes 57 to 76 hold five harmonic cancellation blocks of four entries each, in the
            // order Gain, Input, Period, Type. Block k starts at 57 + 4k. For example, block 3
            // runs from 69 to 72. The identifiers count down inside a block, for example 125, 124,
            // 123, 122, and the gaps between blocks are not regular: 122, 127, 132, 139, 144.
            // Neither the index nor the identifier can be worked out from the other.
            this.HarmonicCancellation0Gain = (FloatParameter)parameters[57];
            this.HarmonicCancellation0Input = (IntegerParameter)parameters[58];
            this.HarmonicCancellation0Period = (DoubleParameter)parameters[59];
            this.HarmonicCancellation0Type = (IntegerParameter)parameters[60];
            this.HarmonicCancellation1Gain = (FloatParameter)parameters[61];
            this.HarmonicCancellation1Input = (IntegerParameter)parameters[62];
            this.HarmonicCancellation1Period = (DoubleParameter)parameters[63];
            this.HarmonicCancellation1Type = (IntegerParameter)parameters[64];
            this.HarmonicCancellation2Gain = (FloatParameter)parameters[65];
            this.HarmonicCancellation2Input = (IntegerParameter)parameters[66];
            this.HarmonicCancellation2Period = (DoubleParameter)parameters[67];
            this.HarmonicCancellation2Type = (IntegerParameter)parameters[68];
            this.HarmonicCancellation3Gain = (FloatParameter)parameters[69];
            this.HarmonicCancellation3Input = (IntegerParameter)parameters[70];
            this.HarmonicCancellation3Period = (DoubleParameter)parameters[71];
            this.HarmonicCancellation3Type = (IntegerParameter)parameters[72];
            this.HarmonicCancellation4Gain = (FloatParameter)parameters[73];
            this.HarmonicCancellation4Input = (IntegerParameter)parameters[74];
            this.HarmonicCancellation4Period = (DoubleParameter)parameters[75];
            this.HarmonicCancellation4Type = (IntegerParameter)parameters[76];
            // The setup entry, identifier 151, comes after all five blocks by name, although its
            // identifier falls between the throughput identifiers.
            this.HarmonicCancellationSetup = (IntegerParameter)parameters[77];
            // Indexes 78 to 82 are the five workpoint FIR coefficients. The sort puts them in the
            // order 0, N1, N2, P1, P2, which does not match the identifiers 542, 545, 546, 543,
            // 544. Only Coeff0 has 1 in the place where the others have 0.
            this.WorkpointCommandFirFilterCoeff0 = (DoubleParameter)parameters[78];
            this.WorkpointCommandFirFilterCoeffN1 = (DoubleParameter)parameters[79];
            this.WorkpointCommandFirFilterCoeffN2 = (DoubleParameter)parameters[80];
            this.WorkpointCommandFirFilterCoeffP1 = (DoubleParameter)parameters[81];
            this.WorkpointCommandFirFilterCoeffP2 = (DoubleParameter)parameters[82];

            // The read-only wrapper keeps the list order, so AllParameters lists entries in the
            // same order as the indexes used above.
            this.AllParameters = parameters.AsReadOnly();
        }

        /// <summary>
        /// Defines the group the parameters belong to.
        /// </summary>
        public override string GroupName => "Optimization";

        /// <summary>
        /// A list of all parameters in this group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// AxisCommandShaper0Damping selects percent of critical damping for shaper one.
        /// </summary>
        /// <remarks>
        /// Controller parameter #315.
        /// </remarks>
        public DoubleParameter CommandShaper0Damping { get; }

        /// <summary>
        /// AxisCommandShaper0Frequency holds command shaping frequency (Hz).
        /// </summary>
        /// <remarks>
        /// Controller parameter #314.
        /// </remarks>
        public DoubleParameter CommandShaper0Frequency { get; }

        /// <summary>
        /// AxisCommandShaper0Type determines filter type for input shaping filter 0.
        /// </summary>
        /// <remarks>
        /// Controller parameter #313.
        /// </remarks>
        public IntegerParameter CommandShaper0Type { get; }

        /// <summary>
        /// AxisCommandShaper1Damping selects percent of critical damping for shaper two.
        /// </summary>
        /// <remarks>
        /// Controller parameter #318.
        /// </remarks>
        public DoubleParameter CommandShaper1Damping { get; }

        /// <summary>
        /// AxisCommandShaper1Frequency holds command shaper two frequency (Hz).
        /// </summary>
        /// <remarks>
        /// Controller parameter #317.
        /// </remarks>
        public DoubleParameter CommandShaper1Frequency { get; }

        /// <summary>
        /// AxisCommandShaper1Type determines filter type for input shaping filter two.
        /// </summary>
        /// <remarks>
        /// Controller parameter #316.
        /// </remarks>
        public IntegerParameter CommandShaper1Type { get; }

        /// <summary>
        /// AxisCommandShaperCoeff00 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #297.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff00 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff01 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #298.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff01 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff02 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #299.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff02 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff03 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #300.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff03 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff04 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #301.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff04 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff05 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #302.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff05 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff06 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #303.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff06 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff07 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #304.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff07 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff08 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #305.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff08 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff09 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #306.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff09 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff10 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #307.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff10 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff11 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #308.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff11 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff12 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #309.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff12 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff13 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #310.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff13 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff14 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #311.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff14 { get; }

        /// <summary>
        /// AxisCommandShaperCoeff15 holds the coefficients of the command FIR filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #312.
        /// </remarks>
        public DoubleParameter CommandShaperCoeff15 { get; }

        /// <summary>
        /// AxisCommandShaperSetup sets up command input shaping algorithms.
        /// </summary>
        /// <remarks>
        /// Controller parameter #280.
        /// </remarks>
        public IntegerParameter CommandShaperSetup { get; }

        /// <summary>
        /// AxisCommandShaperTime00 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #281.
        /// </remarks>
        public DoubleParameter CommandShaperTime00 { get; }

        /// <summary>
        /// AxisCommandShaperTime01 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #282.
        /// </remarks>
        public DoubleParameter CommandShaperTime01 { get; }

        /// <summary>
        /// AxisCommandShaperTime02 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #283.
        /// </remarks>
        public DoubleParameter CommandShaperTime02 { get; }

        /// <summary>
        /// AxisCommandShaperTime03 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #284.
        /// </remarks>
        public DoubleParameter CommandShaperTime03 { get; }

        /// <summary>
        /// AxisCommandShaperTime04 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #285.
        /// </remarks>
        public DoubleParameter CommandShaperTime04 { get; }

        /// <summary>
        /// AxisCommandShaperTime05 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #286.
        /// </remarks>
        public DoubleParameter CommandShaperTime05 { get; }

        /// <summary>
        /// AxisCommandShaperTime06 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #287.
        /// </remarks>
        public DoubleParameter CommandShaperTime06 { get; }

        /// <summary>
        /// AxisCommandShaperTime07 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #288.
        /// </remarks>
        public DoubleParameter CommandShaperTime07 { get; }

        /// <summary>
        /// AxisCommandShaperTime08 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #289.
        /// </remarks>
        public DoubleParameter CommandShaperTime08 { get; }

        /// <summary>
        /// AxisCommandShaperTime09 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #290.
        /// </remarks>
        public DoubleParameter CommandShaperTime09 { get; }

        /// <summary>
        /// AxisCommandShaperTime10 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #291.
        /// </remarks>
        public DoubleParameter CommandShaperTime10 { get; }

        /// <summary>
        /// AxisCommandShaperTime11 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #292.
        /// </remarks>
        public DoubleParameter CommandShaperTime11 { get; }

        /// <summary>
        /// AxisCommandShaperTime12 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #293.
        /// </remarks>
        public DoubleParameter CommandShaperTime12 { get; }

        /// <summary>
        /// AxisCommandShaperTime13 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #294.
        /// </remarks>
        public DoubleParameter CommandShaperTime13 { get; }

        /// <summary>
        /// AxisCommandShaperTime14 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #295.
        /// </remarks>
        public DoubleParameter CommandShaperTime14 { get; }

        /// <summary>
        /// AxisCommandShaperTime15 holds the times of the FIR command filters.
        /// </summary>
        /// <remarks>
        /// Controller parameter #296.
        /// </remarks>
        public DoubleParameter CommandShaperTime15 { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward00Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #334.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward00Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward00Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #340.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward00Gain { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward01Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #335.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward01Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward01Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #341.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward01Gain { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward02Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #336.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward02Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward02Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #342.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward02Gain { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward03Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #337.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward03Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward03Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #343.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward03Gain { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward04Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #338.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward04Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward04Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #344.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward04Gain { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward05Axis identifies axis to supply command for cross axis feedforward.
        /// </summary>
        /// <remarks>
        /// Controller parameter #339.
        /// </remarks>
        public IntegerParameter CrossAxisFeedforward05Axis { get; }

        /// <summary>
        /// AxisCrossAxisFeedforward05Gain scales cross axis feedforward command.
        /// </summary>
        /// <remarks>
        /// Controller parameter #345.
        /// </remarks>
        public FloatParameter CrossAxisFeedforward05Gain { get; }

        /// <summary>
        /// AxisEnhancedThroughputChannel selects channel number in gain table.
        /// </summary>
        /// <remarks>
        /// Controller parameter #149.
        /// </remarks>
        public IntegerParameter EnhancedThroughputChannel { get; }

        /// <summary>
        /// AxisEnhancedThroughputCurrentClamp limits the maximum allowed current.
        /// </summary>
        /// <remarks>
        /// Controller parameter #152.
        /// </remarks>
        public FloatParameter EnhancedThroughputCurrentClamp { get; }

        /// <summary>
        /// AxisEnhancedThroughputGain scales acceleration output of velocity.
        /// </summary>
        /// <remarks>
        /// Controller parameter #150.
        /// </remarks>
        public FloatParameter EnhancedThroughputGain { get; }

        /// <summary>
        /// AxisEnhancedTrackingBandwidth adjusts speed of enhanced tracking filter.
        /// </summary>
        /// <remarks>
        /// Controller parameter #374.
        /// </remarks>
        public DoubleParameter EnhancedTrackingBandwidth { get; }

        /// <summary>
        /// AxisEnhancedTrackingScale scales enhanced tracking control scale input.
        /// </summary>
        /// <remarks>
        /// Controller parameter #373.
        /// </remarks>
        public DoubleParameter EnhancedTrackingScale { get; }

        /// <summary>
        /// AxisEnhancedTrackingSetup selects enhanced tracking filter options.
        /// </summary>
        /// <remarks>
        /// Controller parameter #379.
        /// </remarks>
        public IntegerParameter EnhancedTrackingSetup { get; }

        /// <summary>
        /// AxisHarmonicCancellation0Gain scales frequency domain multiplier output.
        /// </summary>
        /// <remarks>
        /// Controller parameter #125.
        /// </remarks>
        public FloatParameter HarmonicCancellation0Gain { get; }

        /// <summary>
        /// AxisHarmonicCancellation0Input selects input for harmonic cancellation control.
        /// </summary>
        /// <remarks>
        /// Controller parameter #124.
        /// </remarks>
        public IntegerParameter HarmonicCancellation0Input { get; }

        /// <summary>
        /// AxisHarmonicCancellation0Period identifies period for cogging correction.
        /// </summary>
        /// <remarks>
        /// Controller parameter #123.
        /// </remarks>
        public DoubleParameter HarmonicCancellation0Period { get; }

        /// <summary>
        /// AxisHarmonicCancellation0Type identifies harmonic control algorithm type.
        /// </summary>
        /// <remarks>
        /// Controller parameter #122.
        /// </remarks>
        public IntegerParameter HarmonicCancellation0Type { get; }

        /// <summary>
        /// AxisHarmonicCancellation1Gain scales frequency domain multiplier output.
        /// </summary>
        /// <remarks>
        /// Controller parameter #130.
        /// </remarks>
        public FloatParameter HarmonicCancellation1Gain { get; }

        /// <summary>
        /// AxisHarmonicCancellation1Input selects input for harmonic cancellation control.
        /// </summary>
        /// <remarks>
        /// Controller parameter #129.
        /// </remarks>
        public IntegerParameter HarmonicCancellation1Input { get; }

        /// <summary>
        /// AxisHarmonicCancellation1Period identifies period for cogging correction.
        /// </summary>
        /// <remarks>
        /// Controller parameter #128.
        /// </remarks>
        public DoubleParameter HarmonicCancellation1Period { get; }

        /// <summary>
        /// AxisHarmonicCancellation1Type identifies harmonic control algorithm type.
        /// </summary>
        /// <remarks>
        /// Controller parameter #127.
        /// </remarks>
        public IntegerParameter HarmonicCancellation1Type { get; }

        /// <summary>
        /// AxisHarmonicCancellation2Gain scales frequency domain multiplier output.
        /// </summary>
        /// <remarks>
        /// Controller parameter #135.
        /// </remarks>
        public FloatParameter HarmonicCancellation2Gain { get; }

        /// <summary>
        /// AxisHarmonicCancellation2Input selects input for harmonic cancellation control.
        /// </summary>
        /// <remarks>
        /// Controller parameter #134.
        /// </remarks>
        public IntegerParameter HarmonicCancellation2Input { get; }

        /// <summary>
        /// AxisHarmonicCancellation2Period identifies period for cogging correction.
        /// </summary>
        /// <remarks>
        /// Controller parameter #133.
        /// </remarks>
        public DoubleParameter HarmonicCancellation2Period { get; }

        /// <summary>
        /// AxisHarmonicCancellation2Type identifies harmonic control algorithm type.
        /// </summary>
        /// <remarks>
        /// Controller parameter #132.
        /// </remarks>
        public IntegerParameter HarmonicCancellation2Type { get; }

        /// <summary>
        /// AxisHarmonicCancellation3Gain scales frequency domain multiplier output.
        /// </summary>
        /// <remarks>
        /// Controller parameter #142.
        /// </remarks>
        public FloatParameter HarmonicCancellation3Gain { get; }

        /// <summary>
        /// AxisHarmonicCancellation3Input selects input for harmonic cancellation control.
        /// </summary>
        /// <remarks>
        /// Controller parameter #141.
        /// </remarks>
        public IntegerParameter HarmonicCancellation3Input { get; }

        /// <summary>
        /// AxisHarmonicCancellation3Period identifies period for cogging correction.
        /// </summary>
        /// <remarks>
        /// Controller parameter #140.
        /// </remarks>
        public DoubleParameter HarmonicCancellation3Period { get; }

        /// <summary>
        /// AxisHarmonicCancellation3Type identifies harmonic control algorithm type.
        /// </summary>
        /// <remarks>
        /// Controller parameter #139.
        /// </remarks>
        public IntegerParameter HarmonicCancellation3Type { get; }

        /// <summary>
        /// AxisHarmonicCancellation4Gain scales frequency domain multiplier output.
        /// </summary>
        /// <remarks>
        /// Controller parameter #147.
        /// </remarks>
        public FloatParameter HarmonicCancellation4Gain { get; }

        /// <summary>
        /// AxisHarmonicCancellation4Input selects input for harmonic cancellation control.
        /// </summary>
        /// <remarks>
        /// Controller parameter #146.
        /// </remarks>
        public IntegerParameter HarmonicCancellation4Input { get; }

        /// <summary>
        /// AxisHarmonicCancellation4Period identifies period for cogging correction.
        /// </summary>
        /// <remarks>
        /// Controller parameter #145.
        /// </remarks>
        public DoubleParameter HarmonicCancellation4Period { get; }

        /// <summary>
        /// AxisHarmonicCancellation4Type identifies harmonic control algorithm type.
        /// </summary>
        /// <remarks>
        /// Controller parameter #144.
        /// </remarks>
        public IntegerParameter HarmonicCancellation4Type { get; }

        /// <summary>
        /// AxisHarmonicCancellationSetup selects harmonic cancellation options.
        /// </summary>
        /// <remarks>
        /// Controller parameter #151.
        /// </remarks>
        public IntegerParameter HarmonicCancellationSetup { get; }

        /// <summary>
        /// AxisWorkpointCommandFirFilterCoeff0 holds FIR coefficient zero.
        /// </summary>
        /// <remarks>
        /// Controller parameter #542.
        /// </remarks>
        public DoubleParameter WorkpointCommandFirFilterCoeff0 { get; }

        /// <summary>
        /// AxisWorkpointCommandFirFilterCoeffN1 holds FIR negative 1 coefficients.
        /// </summary>
        /// <remarks>
        /// Controller parameter #545.
        /// </remarks>
        public DoubleParameter WorkpointCommandFirFilterCoeffN1 { get; }

        /// <summary>
        /// AxisWorkpointCommandFirFilterCoeffN2 holds FIR negative 2 coefficients.
        /// </summary>
        /// <remarks>
        /// Controller parameter #546.
        /// </remarks>
        public DoubleParameter WorkpointCommandFirFilterCoeffN2 { get; }

        /// <summary>
        /// AxisWorkpointCommandFirFilterCoeffP1 holds FIR positive 1 coefficient.
        /// </summary>
        /// <remarks>
        /// Controller parameter #543.
        /// </remarks>
        public DoubleParameter WorkpointCommandFirFilterCoeffP1 { get; }

        /// <summary>
        /// AxisWorkpointCommandFirFilterCoeffP2 holds FIR positive 2 coefficients.
        /// </summary>
        /// <remarks>
        /// Controller parameter #544.
        /// </remarks>
        public DoubleParameter WorkpointCommandFirFilterCoeffP2 { get; }
    }

    /// <summary>
    /// Contains all parameters in the 'Deprecated' group for an axis.
    /// </summary>    
    public sealed class DeprecatedAxisParameterGroup : ParameterGroup
    {
        /// <summary>
        /// This constructor takes the same arguments as the other groups so every group can be
        /// built the same way. It never uses contextKey or the delegates.
        /// </summary>
        internal DeprecatedAxisParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The list is empty but not null, so code that walks AllParameters across all groups
            // needs no special case for this one.
            this.AllParameters = new List<Parameter>().AsReadOnly();
        }

        /// <summary>
        /// Defines the group the parameters belong to.
        /// </summary>
        public override string GroupName => "Deprecated";

        /// <summary>
        /// A list of all parameters in this group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }
    }
}
