#region

using System;

#endregion

namespace Garvaren.Automation1.Communication
{
    public partial class ExceptionResolver
    {
        #region Public Functions/Properties

        /// <summary>
        /// Error occurred during firmware load due to unsupported hardware.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_UnsupportedHardware()
        {
            // Error numbers follow a block scheme. The thousands part groups a category (31000
            // firmware load, 32000 galvo, 33000 galvo calibration and so on) and the remainder
            // indexes within it. 31017 is entry 17 of the firmware-load block.
            return new ControllerOperationException(31017, 0, string.Empty);
        }

        /// <summary>
        /// Firmware load drive image is unsupported.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_UnsupportedImageFamily()
        {
            // 31018 directly follows 31017. Within a block, each factory's number is one higher
            // than the previous factory's, and changing one number would collide with its
            // neighbour.
            return new ControllerOperationException(31018, 0, string.Empty);
        }

        /// <summary>
        /// Firmware load drive discovery error.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_DriveBasedController()
        {
            // This summary is identical to the one on the next factory. The two cases are told
            // apart only by their numbers, 31019 and 31020.
            return new ControllerInternalErrorException(31019, 0, string.Empty);
        }

        /// <summary>
        /// Firmware load drive discovery error.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_DuplicateDriveBasedController()
        {
            // 31020 is distinct from 31019 even though both share the same summary text. Code that
            // handles one of them should compare the number, not the message.
            return new ControllerInternalErrorException(31020, 0, string.Empty);
        }

        /// <summary>
        /// File IO Error
        /// </summary>
        /// <param name="stringToken">Variable informational error string</param>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_FileOperationError(string stringToken)
        {
            // The caller's text goes through unchanged as the third constructor argument, so this
            // is the only firmware-load factory whose exception carries a detail string. The
            // second argument stays 0, as in the other firmware-load factories. A null token
            // reaches the constructor as null, not as string.Empty, because nothing here replaces
            // it.
            return new ControllerInternalErrorException(31021, 0, stringToken);
        }

        /// <summary>
        /// Laser configuration non-zero while not on Galvo line.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_FeatureSpecificToGL4()
        {
            // The galvo block starts at 32000. Every galvo factory shown returns
            // ControllerOperationException with 0 detail and empty text.
            return new ControllerOperationException(32000, 0, string.Empty);
        }

        /// <summary>
        /// Laser On Delay 1 out of range.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidLaserOnDelay1K()
        {
            return new ControllerOperationException(32001, 0, string.Empty);
        }

        /// <summary>
        /// Laser On Delay 2 out of range.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidLaserOnDelay2K()
        {
            return new ControllerOperationException(32002, 0, string.Empty);
        }

        /// <summary>
        /// Laser on Delay IFOV not valid.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidLaserOnDelayIfov()
        {
            return new ControllerOperationException(32003, 0, string.Empty);
        }

        /// <summary>
        /// Laser control not Scan Mode Auto or Stream Mode Scan Region.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidLaserOnDelayNotAutoMode()
        {
            return new ControllerOperationException(32004, 0, string.Empty);
        }

        /// <summary>
        /// Motor type is not a galvo for a galvo-only operation.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidMotorTypeGalvo()
        {
            return new ControllerOperationException(32005, 0, string.Empty);
        }

        /// <summary>
        /// Motor type is galvo for non-galvo operation.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_InvalidMotorTypeNonGalvo()
        {
            return new ControllerOperationException(32006, 0, string.Empty);
        }

        /// <summary>
        /// Marking On the Fly has already been configured or is in use.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_MarkingOnTheFlyInUse()
        {
            return new ControllerOperationException(32007, 0, string.Empty);
        }

        /// <summary>
        /// Galvo only operation but no galvo axes in the context.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_NoGalvoAxis()
        {
            return new ControllerOperationException(32008, 0, string.Empty);
        }

        /// <summary>
        /// Wobble feature is not configured.
        /// </summary>
        public static ControllerOperationException OperationException_Galvo_WobbleNotConfigured()
        {
            return new ControllerOperationException(32009, 0, string.Empty);
        }

        /// <summary>
        /// Unable to successfully allocate one or more Galvo Coefficients.
        /// </summary>
        public static ControllerOperationException OperationException_GalvoCalibration_AllocationFailed()
        {
            // Galvo calibration has its own block, 33000, separate from the galvo block at 32000,
            // even though both concern galvo hardware.
            return new ControllerOperationException(33000, 0, string.Empty);
        }

        /// <summary>
        /// Calibration is already allocated.
        /// </summary>
        public static ControllerOperationException OperationException_GalvoCalibration_Full()
        {
            return new ControllerOperationException(33001, 0, string.Empty);
        }

        /// <summary>
        /// The specified calibration ID is the wrong type.
        /// </summary>
        public static ControllerOperationException OperationException_GalvoCalibration_IncorrectType()
        {
            return new ControllerOperationException(33002, 0, string.Empty);
        }

        /// <summary>
        /// Galvo Coefficients not allocated.
        /// </summary>
        public static ControllerOperationException OperationException_GalvoCalibration_NotAllocated()
        {
            return new ControllerOperationException(33003, 0, string.Empty);
        }

        /// <summary>
        /// Invalid type of HyperWire chain for design.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_InvalidHyperWireChain()
        {
            // The gantry configuration block starts at 34000 and runs through 34013. All of its
            // entries are operation exceptions without detail.
            return new ControllerOperationException(34000, 0, string.Empty);
        }

        /// <summary>
        /// Axis is already bound to a gantry.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_AxisConflict()
        {
            return new ControllerOperationException(34001, 0, string.Empty);
        }

        /// <summary>
        /// Drive type unsupported.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_DriveUnsupported()
        {
            return new ControllerOperationException(34002, 0, string.Empty);
        }

        /// <summary>
        /// Axis type must be linear and with a rotary or galvo axes.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_InvalidMotorType()
        {
            return new ControllerOperationException(34003, 0, string.Empty);
        }

        /// <summary>
        /// Must contain two or three bits.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_AxisMaskInvalidNumberOfAxes()
        {
            // The bit-count rule, two or three bits, is stated only in the summary. The exception
            // carries no count of how many bits were actually set.
            return new ControllerOperationException(34004, 0, string.Empty);
        }

        /// <summary>
        /// Axis mask includes invalid axes.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_AxisMaskInvalidAxis()
        {
            return new ControllerOperationException(34005, 0, string.Empty);
        }

        /// <summary>
        /// Axis mask includes one or more axes that are part of another combination as well. 
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_AxisMaskConflict()
        {
            return new ControllerOperationException(34006, 0, string.Empty);
        }

        /// <summary>
        /// Gantry categorization must have at least one linear axis as the gantry and one or two rotary axes supporting it.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_LogicalTypeConflict()
        {
            return new ControllerOperationException(34007, 0, string.Empty);
        }

        /// <summary>
        /// Selected mechanical design cannot be done with these axes.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_MechanicalDesignConflict()
        {
            return new ControllerOperationException(34008, 0, string.Empty);
        }

        /// <summary>
        /// Feedback mix cannot have both rotary and linear feedback separated.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_FeedbackSeparationInvalid()
        {
            return new ControllerOperationException(34009, 0, string.Empty);
        }

        /// <summary>
        /// Misalignment threshold out of range (0,100]
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_MisalignmentThresholdInvalid()
        {
            // The summary gives the accepted range as (0,100], which excludes 0 and includes 100.
            // The exception records neither the rejected value nor the bounds.
            return new ControllerOperationException(34010, 0, string.Empty);
        }

        /// <summary>
        /// Gantry axes cannot be used in a switched filter.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_FilterConflict()
        {
            return new ControllerOperationException(34011, 0, string.Empty);
        }

        /// <summary>
        /// Non-AeroGantry home types cannot be assigned with an AeroGantry configuration. Home original active axis with other axes in the REACT configuration.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_HomeTypeConflict()
        {
            return new ControllerOperationException(34012, 0, string.Empty);
        }

        /// <summary>
        /// Cannot independently configure one or more gantry axis fault mask bits.
        /// </summary>
        public static ControllerOperationException OperationException_GantryConfiguration_FaultConfigurationConflict()
        {
            return new ControllerOperationException(34013, 0, string.Empty);
        }

        /// <summary>
        /// There has been an axis misalignment violation, a home on the entire axes pair required.
        /// </summary>
        public static ControllerOperationException OperationException_GantryMotion_MisalignmentHomeViolation()
        {
            // Gantry motion is a separate block, 35000, from gantry configuration at 34000. Its
            // only entry shown is 35000.
            return new ControllerOperationException(35000, 0, string.Empty);
        }

        /// <summary>
        /// There is an incomplete G-Code in the Axis Statement. Either fewer than three characters remain or G-Code is not one part of a two-part number (e.g. 9.1)
        /// </summary>
        public static ControllerArgumentException ArgumentException_GCode_IncompleteGCode()
        {
            // The G-code block at 36000 uses ControllerArgumentException. The G-code motion mode
            // block at 37000 uses ControllerOperationException, so the type depends on the block,
            // not on the word G-code.
            return new ControllerArgumentException(36000, 0, string.Empty);
        }

        /// <summary>
        /// The character in the G-Code isn't a recognized G-Code letter (N, G, X, Y, Z, F, P, A, I, J, K, V, R)
        /// </summary>
        public static ControllerArgumentException ArgumentException_GCode_InvalidGCodeLetter()
        {
            // The list of accepted letters exists only in the summary. This factory performs no
            // check and records no offending character.
            return new ControllerArgumentException(36001, 0, string.Empty);
        }

        /// <summary>
        /// Invalid combination of Rapid Move motion flags specified.
        /// </summary>
        public static ControllerOperationException OperationException_GCodeMotionMode_InvalidRapidMotionFlags()
        {
            // The G-code motion mode entries run from 37000 to 37004, all as operation exceptions
            // with no detail.
            return new ControllerOperationException(37000, 0, string.Empty);
        }

        /// <summary>
        /// The GCode motion mode must be explicitly set when multiple move commands are in the same statement.  This likely occurred because the G0, G1, G2, or G3 command was omitted. 
        /// </summary>
        public static ControllerOperationException OperationException_GCodeMotionMode_MultiMoveRequiresExplicitModeDefinition()
        {
            return new ControllerOperationException(37001, 0, string.Empty);
        }

        /// <summary>
        /// Circular statement only supported during linear moves.
        /// </summary>
        public static ControllerOperationException OperationException_GCodeMotionMode_RequiresCircularLinear()
        {
            return new ControllerOperationException(37002, 0, string.Empty);
        }

        /// <summary>
        /// Circular Rapid Move not supported.  The R-Motion flags must be selected to do a linear move.
        /// </summary>
        public static ControllerOperationException OperationException_GCodeMotionMode_RequiresCircularRapid()
        {
            return new ControllerOperationException(37003, 0, string.Empty);
        }

        /// <summary>
        /// Motion Profile in Fixed Tool Mode must be either Linear (G1) or a Rapid (G0).
        /// </summary>
        public static ControllerOperationException OperationException_GCodeMotionMode_RequiresLinearOrRapid()
        {
            return new ControllerOperationException(37004, 0, string.Empty);
        }

        /// <summary>
        /// The axes in an LTOR or RTOL relationship must be linear, and different axes.
        /// </summary>
        public static ControllerOperationException OperationException_Gearing_CircularAxisRelationship()
        {
            // The gearing block at 38000 mixes types. 38000 is an operation exception and 38001 is
            // an argument exception.
            return new ControllerOperationException(38000, 0, string.Empty);
        }

        /// <summary>
        /// The follower axis must be different from the lead axis and valid in this context.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Gearing_InvalidLeaderAxis()
        {
            // This is an argument exception even though its neighbour 38000 in the same block is
            // an operation exception.
            return new ControllerArgumentException(38001, 0, string.Empty);
        }

        /// <summary>
        /// Auto-detection of the communication card failed because there were multiple cards found.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_AutoDetectMultipleCards()
        {
            // The HyperWire card configuration block at 39000 mixes operation and internal-error
            // types. 39004, 39005, 39008 and 39009 are internal errors and the rest are operation
            // errors.
            return new ControllerOperationException(39000, 0, string.Empty);
        }

        /// <summary>
        /// A specific card to use was chosen for CardSelectionMode=Specific, but the specific PCI IDs were not a valid card.  Could possibly be caused by a bad number in the Automation1.xml file.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_InvalidSpecificCardSelection()
        {
            return new ControllerOperationException(39001, 0, string.Empty);
        }

        /// <summary>
        /// Attempted to auto-detect which communication card in the system to use, but no cards were found.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_NoAvailableCard()
        {
            return new ControllerOperationException(39002, 0, string.Empty);
        }

        /// <summary>
        /// Current HyperWire configuration requires real-time card support and no real-time capable card was installed.  Check the Automation1.xml file in the Service folder, and ensure the Hyperwire Communication Configuration Mode is set appropriately.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_NoRealTimeCardSupport()
        {
            return new ControllerOperationException(39003, 0, string.Empty);
        }

        /// <summary>
        /// Invalid CardSelectionMode.Specific configuration for HyperWire communication.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCardConfiguration_SpecificConfigurationInvalid()
        {
            // This is an internal-error type, unlike the neighbouring 39003 and 39006, which are
            // operation exceptions.
            return new ControllerInternalErrorException(39004, 0, string.Empty);
        }

        /// <summary>
        /// Specific card selection configuration for HyperWire communication not found.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCardConfiguration_SpecificConfigurationMissing()
        {
            return new ControllerInternalErrorException(39005, 0, string.Empty);
        }

        /// <summary>
        /// The PCI Bus and Device ID combination of the Specific Card Selection is not found.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_SpecificConfigurationNoMatch()
        {
            return new ControllerOperationException(39006, 0, string.Empty);
        }

        /// <summary>
        /// The PCI Bus and Device ID combination of the Specific Card Selection has a device providing a device ID, but HASDK could not find it.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCardConfiguration_SpecifiedCardNotFound()
        {
            return new ControllerOperationException(39007, 0, string.Empty);
        }

        /// <summary>
        /// HyperWire Card Selection Mode is not a recognized enumeration.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCardConfiguration_SelectionModeInvalid()
        {
            // 39008 and 39009 both concern the selection mode setting. One covers an unrecognized
            // value and the other covers an absent setting, and both are internal errors.
            return new ControllerInternalErrorException(39008, 0, string.Empty);
        }

        /// <summary>
        /// HyperWireCommunicationConfigurationMode is not found in the Automation1.xml file.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCardConfiguration_SelectionModeMissing()
        {
            return new ControllerInternalErrorException(39009, 0, string.Empty);
        }

        /// <summary>
        /// Too many retries attempted when sending asynchronous command over HyperWire.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_AsyncBusRetries()
        {
            // The HyperWire communication block at 40000 is mostly internal errors. 40006 and
            // 40007 are the operation-exception exceptions to that pattern.
            return new ControllerInternalErrorException(40000, 0, string.Empty);
        }

        /// <summary>
        /// Asynchronous command response is too long when asynchronous communications is selected.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_AsyncResponseTooLarge()
        {
            return new ControllerInternalErrorException(40001, 0, string.Empty);
        }

        /// <summary>
        /// Asynchronous command is too long to fit within the send buffer size when asynchronous communications is selected.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_AsyncSendTooLarge()
        {
            return new ControllerInternalErrorException(40002, 0, string.Empty);
        }

        /// <summary>
        /// HyperWire bus reset took too long.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_BusResetTimeout()
        {
            return new ControllerInternalErrorException(40003, 0, string.Empty);
        }

        /// <summary>
        /// Slave provided no response when asynchronous communications is selected.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_EmptyAsyncResponse()
        {
            return new ControllerInternalErrorException(40004, 0, string.Empty);
        }

        /// <summary>
        /// Failed to process a HyperWire asynchronous command. This command is likely configured to be a synchronous command (NonBlocking="false").
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_InvalidAsynchronousCommand()
        {
            return new ControllerInternalErrorException(40005, 0, string.Empty);
        }

        /// <summary>
        /// Node not found when sending a message asynchronously.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCommunication_InvalidAsynchronousNode()
        {
            // This entry returns an operation exception while its neighbours 40005 and 40008
            // return internal-error exceptions.
            return new ControllerOperationException(40006, 0, string.Empty);
        }

        /// <summary>
        /// HyperWire Communication packet specified an invalid communication channel.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCommunication_InvalidCommunicationChannel()
        {
            // This is the second operation-type entry in the 40000 block, next to 40006.
            return new ControllerOperationException(40007, 0, string.Empty);
        }

        /// <summary>
        /// Invalid communication state.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_InvalidCommunicationState()
        {
            return new ControllerInternalErrorException(40008, 0, string.Empty);
        }

        /// <summary>
        /// Slave provided no response to enumerate request when asynchronous communications is selected.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_NoEnumerateResponse()
        {
            return new ControllerInternalErrorException(40009, 0, string.Empty);
        }

        /// <summary>
        /// The package sent is allowed only at the beginning of the transmission.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunication_NotFirstNode()
        {
            return new ControllerInternalErrorException(40010, 0, string.Empty);
        }

        /// <summary>
        /// The HyperWire Channel is not configured.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireCommunicationConfiguration_CommunicationConfigurationNotSet()
        {
            // The HyperWire communication configuration block at 41000 has three entries. 41000 is
            // an operation exception, and 41001 and 41002 are internal errors.
            return new ControllerOperationException(41000, 0, string.Empty);
        }

        /// <summary>
        /// Invalid HyperWire Mode Configuration
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunicationConfiguration_InvalidCommunicationMode()
        {
            return new ControllerInternalErrorException(41001, 0, string.Empty);
        }

        /// <summary>
        /// Missing HyperWire Mode Configuration
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_HyperWireCommunicationConfiguration_MissingCommunicationMode()
        {
            return new ControllerInternalErrorException(41002, 0, string.Empty);
        }

        /// <summary>
        /// The backplane configuration is invalid. The system includes at least one drive with both Aux data ports in use.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireNodeConfiguration_InvalidBackplaneConfig()
        {
            // The node configuration block at 42000 covers backplane, channel and physical chain
            // ordering, all as operation exceptions.
            return new ControllerOperationException(42000, 0, string.Empty);
        }

        /// <summary>
        /// Drive type not supported on the configured communication channel.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireNodeConfiguration_InvalidChannelConfig()
        {
            return new ControllerOperationException(42001, 0, string.Empty);
        }

        /// <summary>
        /// The communication chain order is invalid. One or more drives must move before the device is configured.
        /// </summary>
        public static ControllerOperationException OperationException_HyperWireNodeConfiguration_InvalidPhysicalChain()
        {
            return new ControllerOperationException(42002, 0, string.Empty);
        }

        /// <summary>
        /// IFOV requested while an existing JogIfov, ContourIfov, CtConvert or InterruptMove already active in context.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_AlreadyActive()
        {
            // The IFOV block at 43000 is the largest shown, with entries 43000 through 43023. It
            // mixes operation, argument and internal-error types.
            return new ControllerOperationException(43000, 0, string.Empty);
        }

        /// <summary>
        /// The axis index in the IFOV configuration was not found.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredAxisIndex()
        {
            // The configured-value checks, 43001 through 43006, are operation exceptions. The
            // matching invalid-argument checks, 43009 through 43018, are argument exceptions, so
            // the same quantity can surface as either type.
            return new ControllerOperationException(43001, 0, string.Empty);
        }

        /// <summary>
        /// The IFOV vision scale factor must be a positive decimal value.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredEncoderScaleFactor()
        {
            return new ControllerOperationException(43002, 0, string.Empty);
        }

        /// <summary>
        /// The IFOV configured field of view size must be a positive decimal value.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredFovSize()
        {
            return new ControllerOperationException(43003, 0, string.Empty);
        }

        /// <summary>
        /// Configured search time must be a positive decimal value.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredSearchTime()
        {
            return new ControllerOperationException(43004, 0, string.Empty);
        }

        /// <summary>
        /// Configured tracking acceleration must be a positive decimal value.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredTrackingAccel()
        {
            return new ControllerOperationException(43005, 0, string.Empty);
        }

        /// <summary>
        /// Configured tracking speed must be a positive decimal value.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ConfiguredTrackingSpeed()
        {
            return new ControllerOperationException(43006, 0, string.Empty);
        }

        /// <summary>
        /// IFOV timing value is not a multiple of 400 nanoseconds.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_GranularityTime()
        {
            // Per the summary, accepted timings are multiples of 400 ns. For example 1200 ns
            // passes and 1000 ns fails. The exception records no value.
            return new ControllerOperationException(43007, 0, string.Empty);
        }

        /// <summary>
        /// Internally cached IFOV configuration not valid.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Ifov_InternalConfiguration()
        {
            // This is the only internal-error entry in the IFOV block.
            return new ControllerInternalErrorException(43008, 0, string.Empty);
        }

        /// <summary>
        /// Invalid axis specified for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidAxisIndex()
        {
            return new ControllerArgumentException(43009, 0, string.Empty);
        }

        /// <summary>
        /// Invalid combination of command axes.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_InvalidAxisPairCombination()
        {
            return new ControllerOperationException(43010, 0, string.Empty);
        }

        /// <summary>
        /// Invalid number of axes pairs for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidAxisPairNumber()
        {
            return new ControllerArgumentException(43011, 0, string.Empty);
        }

        /// <summary>
        /// Invalid value of the vision scale factor parameter for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidEncoderScaleFactor()
        {
            // This argument-type counterpart of 43002 concerns the same scale factor. Callers
            // distinguish configured from passed values by number and type.
            return new ControllerArgumentException(43012, 0, string.Empty);
        }

        /// <summary>
        /// Invalid value of the field of view parameter for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidFovSize()
        {
            return new ControllerArgumentException(43013, 0, string.Empty);
        }

        /// <summary>
        /// Invalid galvo axis specified for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidGalvoAxis()
        {
            return new ControllerArgumentException(43014, 0, string.Empty);
        }

        /// <summary>
        /// Invalid value of the search time parameter for the FOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidSearchTime()
        {
            return new ControllerArgumentException(43015, 0, string.Empty);
        }

        /// <summary>
        /// Invalid servo axis specified for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidServoAxis()
        {
            return new ControllerArgumentException(43016, 0, string.Empty);
        }

        /// <summary>
        /// Invalid value of the value of the tracking acceleration parameter for the FOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidTrackingAccel()
        {
            return new ControllerArgumentException(43017, 0, string.Empty);
        }

        /// <summary>
        /// Invalid value of the tracking speed parameter for the IFOV configuration.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_InvalidTrackingSpeed()
        {
            return new ControllerArgumentException(43018, 0, string.Empty);
        }

        /// <summary>
        /// Axes traveling beyond limits of field of view while IFOV active.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_MovingTooFast()
        {
            return new ControllerOperationException(43019, 0, string.Empty);
        }

        /// <summary>
        /// There are not enough IFOV buffers for this operation.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_NoBuffers()
        {
            return new ControllerOperationException(43020, 0, string.Empty);
        }

        /// <summary>
        /// One or more of the programmed axes is not configured for IFOV.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_ProgrammedAxesNotConfigured()
        {
            return new ControllerOperationException(43021, 0, string.Empty);
        }

        /// <summary>
        /// Number of axes exceeds targeting system capacity.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Ifov_TooManyAxes()
        {
            // 43022 is an argument exception about too many axes. 43023 is an operation exception
            // about servo axes outnumbering galvo axes in the configuration.
            return new ControllerArgumentException(43022, 0, string.Empty);
        }

        /// <summary>
        /// IFOV configured with more servo axes than galvo axes.
        /// </summary>
        public static ControllerOperationException OperationException_Ifov_TooManyAxesConfigured()
        {
            return new ControllerOperationException(43023, 0, string.Empty);
        }

        /// <summary>
        /// Immediate command encountered a programming loop.
        /// </summary>
        public static ControllerOperationException OperationException_Immediate_InvalidConcurrentFunction()
        {
            // The immediate block at 44000 has a single entry.
            return new ControllerOperationException(44000, 0, string.Empty);
        }

        /// <summary>
        /// Internal enumeration argument has an invalid value.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_InternalArgument_InvalidInternalEnumValue()
        {
            // The internal argument block at 45000 has a single entry, an internal error.
            return new ControllerInternalErrorException(45000, 0, string.Empty);
        }

        /// <summary>
        /// Invalid Enum return type for InterruptMotion.
        /// </summary>
        public static ControllerOperationException OperationException_InterruptMotion_InvalidReturnType()
        {
            // The InterruptMotion block at 46000 has a single entry.
            return new ControllerOperationException(46000, 0, string.Empty);
        }

        /// <summary>
        /// IO input number is not valid.
        /// </summary>
        public static ControllerArgumentException ArgumentException_IO_InvalidInputNumber()
        {
            // The IO block at 47000 uses argument exceptions throughout, and none of them carry
            // the offending input or output number.
            return new ControllerArgumentException(47000, 0, string.Empty);
        }

        /// <summary>
        /// Digital input type not specified.
        /// </summary>
        public static ControllerArgumentException ArgumentException_IO_InvalidInputType()
        {
            return new ControllerArgumentException(47001, 0, string.Empty);
        }

        /// <summary>
        /// IO output number is not valid.
        /// </summary>
        public static ControllerArgumentException ArgumentException_IO_InvalidOutputNumber()
        {
            return new ControllerArgumentException(47002, 0, string.Empty);
        }

        /// <summary>
        /// IO value specified is outside allowable range.
        /// </summary>
        public static ControllerArgumentException ArgumentException_IO_InvalidValue()
        {
            return new ControllerArgumentException(47003, 0, string.Empty);
        }

        /// <summary>
        /// Digital output type not specified.
        /// </summary>
        public static ControllerArgumentException ArgumentException_IO_NoOutputType()
        {
            return new ControllerArgumentException(47004, 0, string.Empty);
        }

        /// <summary>
        /// The number of axis in the axis group must be between 2 and 3 inclusive.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Joystick_AxesOutOfRange()
        {
            // Per the summary, valid group sizes are 2 and 3 axes inclusive. 1 or 4 axes would
            // fail. The joystick block at 48000 mixes argument and operation types.
            return new ControllerArgumentException(48000, 0, string.Empty);
        }

        /// <summary>
        /// ActivateJoystick failed because the HW interlock is open.
        /// </summary>
        public static ControllerOperationException OperationException_Joystick_InterlockOpen()
        {
            // The interlock and no-group cases are operation exceptions. The axis count and
            // unknown group cases are argument exceptions.
            return new ControllerOperationException(48001, 0, string.Empty);
        }

        /// <summary>
        /// The axis group specified by the parameter is unknown.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Joystick_InvalidAxisGroup()
        {
            return new ControllerArgumentException(48002, 0, string.Empty);
        }

        /// <summary>
        /// ActivateJoystick failed because there are no axis groups configured for this joystick.
        /// </summary>
        public static ControllerOperationException OperationException_Joystick_NoAxisGroups()
        {
            return new ControllerOperationException(48003, 0, string.Empty);
        }

        /// <summary>
        /// Unknown axis parameter ID specified.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_LegacyParameterIdConversion_UnknownAxisParameterId()
        {
            // The legacy parameter id conversion block at 49000 is all internal errors. The
            // unknown id itself is not stored on the exception.
            return new ControllerInternalErrorException(49000, 0, string.Empty);
        }

        /// <summary>
        /// Unknown parameter category ID specified.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_LegacyParameterIdConversion_UnknownParameterCategoryId()
        {
            return new ControllerInternalErrorException(49001, 0, string.Empty);
        }

        /// <summary>
        /// Unknown parameter ID specified.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_LegacyParameterIdConversion_UnknownParameterId()
        {
            return new ControllerInternalErrorException(49002, 0, string.Empty);
        }

        /// <summary>
        /// Unknown system parameter ID specified.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_LegacyParameterIdConversion_UnknownSystemParameterId()
        {
            return new ControllerInternalErrorException(49003, 0, string.Empty);
        }

        /// <summary>
        /// Unknown task parameter ID specified.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_LegacyParameterIdConversion_UnknownTaskParameterId()
        {
            return new ControllerInternalErrorException(49004, 0, string.Empty);
        }

        /// <summary>
        /// License does not include Line, Circle, or transformation motion commands when too many axes/rails are installed on the controller.
        /// </summary>
        public static ControllerOperationException OperationException_Licensing_ContouredMotionRestricted()
        {
            // The licensing block at 50000 mixes operation exceptions (50000, 50002, 50003) and
            // internal errors (50001, 50004).
            return new ControllerOperationException(50000, 0, string.Empty);
        }

        /// <summary>
        /// Licensing information is invalid or missing.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Licensing_CouldNotDetermine()
        {
            // This is an internal error, unlike the neighbouring activation-required and
            // axis-count cases, which are operation exceptions.
            return new ControllerInternalErrorException(50001, 0, string.Empty);
        }

        /// <summary>
        /// Licensing is required.  Please submit the signed activation file.
        /// </summary>
        public static ControllerOperationException OperationException_Licensing_NotActivated()
        {
            return new ControllerOperationException(50002, 0, string.Empty);
        }

        /// <summary>
        /// License file activation code does not match the number of axes and rails on the controller.
        /// </summary>
        public static ControllerOperationException OperationException_Licensing_TooManyAxesConnected()
        {
            return new ControllerOperationException(50003, 0, string.Empty);
        }

        /// <summary>
        /// Activation operation for controller failed.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Licensing_ControllerActivationOperationFailed()
        {
            return new ControllerInternalErrorException(50004, 0, string.Empty);
        }

        /// <summary>
        /// The number of contoured moves in a single program exceeds the number of lookahead moves supported.
        /// </summary>
        /// <param name="lineNumber">Line number</param>
        public static ControllerOperationException OperationException_Lookahead_MaxLookaheadMovesExceeded(int lineNumber)
        {
            // The line number goes in the second constructor slot, the one every parameterless
            // factory fills with 0. A caller that passes 0 therefore produces an exception that
            // cannot be told apart from one carrying no line number.
            return new ControllerOperationException(51000, lineNumber, string.Empty);
        }

        /// <summary>
        /// Divide by zero of an integer ($-functions).
        /// </summary>
        public static ControllerArgumentException ArgumentException_Math_DivideByZero()
        {
            // The math block at 52000 is all argument exceptions. 52003 is the catch-all for
            // causes not covered by 52000 through 52002.
            return new ControllerArgumentException(52000, 0, string.Empty);
        }

        /// <summary>
        /// Parameter to a math function ($-functions) is outside the function's domain.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Math_Domain()
        {
            return new ControllerArgumentException(52001, 0, string.Empty);
        }

        /// <summary>
        /// Result of a math function ($-functions) is out of range.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Math_Range()
        {
            return new ControllerArgumentException(52002, 0, string.Empty);
        }

        /// <summary>
        /// Math exception; cause unknown ($-functions).
        /// </summary>
        public static ControllerArgumentException ArgumentException_Math_Unknown()
        {
            return new ControllerArgumentException(52003, 0, string.Empty);
        }

        /// <summary>
        /// Matrix transformation is already enabled.
        /// </summary>
        public static ControllerOperationException OperationException_MatrixTransformation_AlreadyEnabled()
        {
            // The matrix transformation block at 53000 uses argument exceptions for bad handle,
            // index and axis count, and operation exceptions for state and limit problems.
            return new ControllerOperationException(53000, 0, string.Empty);
        }

        /// <summary>
        /// The Matrix Transformation handle argument specified is not valid (out of range or not configured).
        /// </summary>
        public static ControllerArgumentException ArgumentException_MatrixTransformation_InvalidHandle()
        {
            return new ControllerArgumentException(53001, 0, string.Empty);
        }

        /// <summary>
        /// The Matrix Transformation index argument specified is not valid (out of range or not configured).
        /// </summary>
        public static ControllerArgumentException ArgumentException_MatrixTransformation_InvalidIndex()
        {
            return new ControllerArgumentException(53002, 0, string.Empty);
        }

        /// <summary>
        /// MatrixTransformation only supports 3x3 and 4x4 matrices.
        /// </summary>
        public static ControllerArgumentException ArgumentException_MatrixTransformation_InvalidNumberOfAxes()
        {
            // Per the summary, only 3x3 and 4x4 are accepted. For example, a 2x2 or 5x5 matrix
            // would fail.
            return new ControllerArgumentException(53003, 0, string.Empty);
        }

        /// <summary>
        /// Matrix limit exceeded.
        /// </summary>
        public static ControllerOperationException OperationException_MatrixTransformation_MatrixLimitExceeded()
        {
            return new ControllerOperationException(53004, 0, string.Empty);
        }

        /// <summary>
        /// The Matrix Transformation is not configured.
        /// </summary>
        public static ControllerOperationException OperationException_MatrixTransformation_NotConfigured()
        {
            return new ControllerOperationException(53005, 0, string.Empty);
        }

        /// <summary>
        /// Axis already aborting; abort request ignored.
        /// </summary>
        public static ControllerAxisAbortException AxisAbortException_MotionAborted_AxisIsAborting()
        {
            // This is the only factory shown that returns ControllerAxisAbortException. The other
            // entry in its 54000 block, 54001, is an ordinary operation exception.
            return new ControllerAxisAbortException(54000, 0, string.Empty);
        }

        /// <summary>
        /// Failed to perform an alignment move at enable.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAborted_EnableAlignmentMoveFailed()
        {
            return new ControllerOperationException(54001, 0, string.Empty);
        }

        /// <summary>
        /// Axis driving already to position; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadyDriving()
        {
            // The MotionAlreadyActive block at 55000 runs through 55015, all as operation
            // exceptions. Some summaries say the move was ignored and one says it was aborted, but
            // the exception is built the same way either way.
            return new ControllerOperationException(55000, 0, string.Empty);
        }

        /// <summary>
        /// Axis already in an Enabling command; move aborted.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadyEnabling()
        {
            // Per the summary, this case aborts the move, unlike the neighbouring already-driving
            // and already-homing cases, where the move is ignored.
            return new ControllerOperationException(55001, 0, string.Empty);
        }

        /// <summary>
        /// Axis already executing Home command; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadyHoming()
        {
            return new ControllerOperationException(55002, 0, string.Empty);
        }

        /// <summary>
        /// Cannot perform motion, axis already moving.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadyInMotion()
        {
            return new ControllerOperationException(55003, 0, string.Empty);
        }

        /// <summary>
        /// Axis already executing a profile command; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadyProfiling()
        {
            return new ControllerOperationException(55004, 0, string.Empty);
        }

        /// <summary>
        /// Axis already executing an SMC Jog command; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadySmcJogging()
        {
            return new ControllerOperationException(55005, 0, string.Empty);
        }

        /// <summary>
        /// Axis already executing a Sync() command; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisAlreadySynced()
        {
            return new ControllerOperationException(55006, 0, string.Empty);
        }

        /// <summary>
        /// Axis is still feedholding for a previous motion command task command; move ignored.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_AxisFeedholdActive()
        {
            return new ControllerOperationException(55007, 0, string.Empty);
        }

        /// <summary>
        /// Cannot configure the OverrideCorner axis to a different axis using both Radial overrides and CornerRounding.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_CornerRoundingActive()
        {
            return new ControllerOperationException(55008, 0, string.Empty);
        }

        /// <summary>
        /// Cutter already active in context; new motion cannot be initiated.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_CutterActive()
        {
            return new ControllerOperationException(55009, 0, string.Empty);
        }

        /// <summary>
        /// Duplicate Axis in motion command.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_DuplicateMotionAxis()
        {
            // A duplicate axis is filed under the MotionAlreadyActive block even though it
            // describes a command-argument problem. The number is what identifies it.
            return new ControllerOperationException(55010, 0, string.Empty);
        }

        /// <summary>
        /// Cannot configure either axis to any setting if any axis is in RadialRef.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_NormalcyActive()
        {
            return new ControllerOperationException(55011, 0, string.Empty);
        }

        /// <summary>
        /// Spindle already active in context; new motion cannot be initiated.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_SpindleActive()
        {
            return new ControllerOperationException(55012, 0, string.Empty);
        }

        /// <summary>
        /// Motion already running: Transformations enable is not supported while motion is running
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_TransformationEnabled()
        {
            return new ControllerOperationException(55013, 0, string.Empty);
        }

        /// <summary>
        /// A motion command was called with an axis which belongs to a gantry.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_GantryConflict()
        {
            return new ControllerOperationException(55014, 0, string.Empty);
        }

        /// <summary>
        /// A gantry is already performing drive control alignment.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAlreadyActive_GantryDriveControlAlignment()
        {
            return new ControllerOperationException(55015, 0, string.Empty);
        }

        /// <summary>
        /// Both a trajectory delay filter and motion delay buffer are active on the axis.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAndIODelay_BufferActive()
        {
            // The motion and IO delay block at 56000 has four operation-type entries.
            return new ControllerOperationException(56000, 0, string.Empty);
        }

        /// <summary>
        /// All IO/Motion delay buffers are in use.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAndIODelay_BufferInUse()
        {
            return new ControllerOperationException(56001, 0, string.Empty);
        }

        /// <summary>
        /// There are not enough larger IO/Motion delay buffers for this operation.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAndIODelay_TooManyBuffers()
        {
            return new ControllerOperationException(56002, 0, string.Empty);
        }

        /// <summary>
        /// MTD filters are not supported on this number of servo loops.  Reduce the number of servo loops the axis driver is running.
        /// </summary>
        public static ControllerOperationException OperationException_MotionAndIODelay_TooManyTrajectoryDelayFiltersRequested()
        {
            return new ControllerOperationException(56003, 0, string.Empty);
        }

        /// <summary>
        /// Axis is not enabled.
        /// </summary>
        public static ControllerOperationException OperationException_MotionState_AxisNotEnabled()
        {
            // The motion state block at 57000 puts AxisNotEnabled first at 57000 and
            // AxisNotDisabled last at 57004.
            return new ControllerOperationException(57000, 0, string.Empty);
        }

        /// <summary>
        /// Invalid motion rate: zero or motion direction changed. Only fixed nonzero motion rates allowed during move delay.
        /// </summary>
        public static ControllerOperationException OperationException_MotionState_InvalidMotionRateForMoveDelay()
        {
            // Per the summary, a rate of zero or a change of direction is rejected during move
            // delay. A constant nonzero rate is accepted.
            return new ControllerOperationException(57001, 0, string.Empty);
        }

        /// <summary>
        /// Unable to change motion rate.
        /// </summary>
        public static ControllerOperationException OperationException_MotionState_UnableToChangeMotionRate()
        {
            return new ControllerOperationException(57002, 0, string.Empty);
        }

        /// <summary>
        /// Simultaneous control only allowed with a single axis in PT mode.
        /// </summary>
        public static ControllerOperationException OperationException_MotionState_WrongInterpolationModeForPT()
        {
            return new ControllerOperationException(57003, 0, string.Empty);
        }

        /// <summary>
        /// Axis is not disabled.
        /// </summary>
        public static ControllerOperationException OperationException_MotionState_AxisNotDisabled()
        {
            return new ControllerOperationException(57004, 0, string.Empty);
        }

        /// <summary>
        ///  Received an invalid TCP data stream.  The TCP stream is first verified to be a valid message coming from the communication library, and then verified to have the correct data length contained within the message.  If something in that data stream does not match what the controller is expecting to receive, this error occurs.
        /// </summary>
        public static ControllerDisconnectedException DisconnectedException_NetworkLayer_InvalidTcpDataStream()
        {
            // The network layer block at 58000 starts with three ControllerDisconnectedException
            // entries. Those three carry no error code, while 58003 through 58006 are internal
            // errors that do carry one.
            return new ControllerDisconnectedException(58000, 0, string.Empty);
        }

        /// <summary>
        /// Cannot receive from a non-connected socket
        /// </summary>
        public static ControllerDisconnectedException DisconnectedException_NetworkLayer_NotConnectedCantReceive()
        {
            // The receive side has no socket here, and the exception type signals a lost
            // connection rather than an internal fault.
            return new ControllerDisconnectedException(58001, 0, string.Empty);
        }

        /// <summary>
        /// Cannot send on a non-connected socket
        /// </summary>
        public static ControllerDisconnectedException DisconnectedException_NetworkLayer_NotConnectedCantSend()
        {
            return new ControllerDisconnectedException(58002, 0, string.Empty);
        }

        /// <summary>
        /// Failed to initialize the socket.
        /// </summary>
        /// <param name="error">Initialization error code</param>
        public static ControllerInternalErrorException InternalErrorException_NetworkLayer_SocketInitializeFailed(int error)
        {
            // The socket initialization error code goes in the second slot without being checked
            // or mapped. Whatever integer the socket layer returned, including 0 or a negative
            // value, is what the exception holds.
            return new ControllerInternalErrorException(58003, error, string.Empty);
        }

        /// <summary>
        /// Failed to listen to the socket.
        /// </summary>
        /// <param name="error">Listen error code</param>
        public static ControllerInternalErrorException InternalErrorException_NetworkLayer_SocketListeningFailed(int error)
        {
            // Same shape as the initialize factory. Only the error number differs (58004 rather
            // than 58003), so the two failures stay apart even when the passed error code is the
            // same.
            return new ControllerInternalErrorException(58004, error, string.Empty);
        }

        /// <summary>
        /// Receive failure.
        /// </summary>
        /// <param name="tcpError">TCP error code</param>
        public static ControllerInternalErrorException InternalErrorException_NetworkLayer_TcpReceiveError(int tcpError)
        {
            // The TCP receive error code is stored in the second slot as given. It is paired with
            // 58005, and the send factory pairs the same kind of code with 58006, so direction
            // comes from the error number, not from the code value.
            return new ControllerInternalErrorException(58005, tcpError, string.Empty);
        }

        /// <summary>
        /// Send failure.
        /// </summary>
        /// <param name="tcpError">TCP error code</param>
        public static ControllerInternalErrorException InternalErrorException_NetworkLayer_TcpSendError(int tcpError)
        {
            // The send-side twin of the receive factory. The caller's TCP error code goes in the
            // second slot and the error number is 58006.
            return new ControllerInternalErrorException(58006, tcpError, string.Empty);
        }

        /// <summary>
        /// Normalcy axis not on the correct coordinate plane.
        /// </summary>
        public static ControllerOperationException OperationException_Normalcy_CircularAndNormalcyCoordinatePlaneMismatch()
        {
            // The normalcy block at 59000 mixes operation and argument types.
            return new ControllerOperationException(59000, 0, string.Empty);
        }

        /// <summary>
        /// The axis specified by the parameter is invalid or unknown.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Normalcy_InvalidAxis()
        {
            return new ControllerArgumentException(59001, 0, string.Empty);
        }

        /// <summary>
        /// RolloverCounts must not be zero. Rollover will not function!
        /// </summary>
        public static ControllerOperationException OperationException_Normalcy_RolloverCountsZero()
        {
            // Per the summary, zero rollover counts make rollover stop working, so zero is the one
            // rejected value.
            return new ControllerOperationException(59002, 0, string.Empty);
        }

        /// <summary>
        /// OnError handler cannot be modified while one or more handlers are active.
        /// </summary>
        public static ControllerOperationException OperationException_OnErrorHandler_CannotModify()
        {
            // The OnError handler block at 60000 has two operation-type entries.
            return new ControllerOperationException(60000, 0, string.Empty);
        }

        /// <summary>
        /// No error is currently set.
        /// </summary>
        public static ControllerOperationException OperationException_OnErrorHandler_ErrorMissing()
        {
            return new ControllerOperationException(60001, 0, string.Empty);
        }

        /// <summary>
        /// This factory has no summary. All it fixes is error number 61000, the first entry of the
        /// ParameterConfiguration block, with no detail value and no text.
        /// </summary>
        public static ControllerOperationException OperationException_ParameterConfiguration_NotConfigured()
        {
            // 61000 is the lowest number in the 61000 block, followed by 61001 through 61003
            // below. Inserting a new entry between them would shift the meaning callers attach to
            // each number.
            return new ControllerOperationException(61000, 0, string.Empty);
        }

        /// <summary>
        /// The index used for the parameter is out of range.
        /// </summary>
        public static ControllerOperationException OperationException_ParameterConfiguration_ParameterNotFound()
        {
            return new ControllerOperationException(61001, 0, string.Empty);
        }

        /// <summary>
        /// A parameter was found using an unknown data type.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ParameterConfiguration_UnknownParameterDataType()
        {
            return new ControllerInternalErrorException(61002, 0, string.Empty);
        }

        /// <summary>
        /// The value for parameter [parameter name] is outside of the accepted bounds.
        /// </summary>
        /// <param name="parameterName">Parameter Name</param>
        public static ControllerOperationException OperationException_ParameterConfiguration_ValueOutOfBounds(string parameterName)
        {
            // The parameter name is passed as the third argument, so the exception can name the
            // parameter whose value was rejected. The second slot stays 0. A null name is not
            // replaced with string.Empty.
            return new ControllerOperationException(61003, 0, parameterName);
        }

        /// <summary>
        /// The value for the parameter is outside of the accepted bounds.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Parameters_ValueOutOfBounds()
        {
            // The no-context variant in the 62000 block. It returns ControllerArgumentException,
            // whereas its named-parameter sibling 62001 returns ControllerOperationException.
            // Catch sites that filter by type see these two as different kinds of failure.
            return new ControllerArgumentException(62000, 0, string.Empty);
        }

        /// <summary>
        /// The value for parameter [parameter name] is outside of the accepted bounds.
        /// </summary>
        /// <param name="parameterName">Parameter Name</param>
        public static ControllerOperationException OperationException_Parameters_ValueOutOfBoundsWithContext(string parameterName)
        {
            // Same detail layout as 61003, with the name in the third slot. This one belongs to
            // the 62000 Parameters block, while 61003 belongs to ParameterConfiguration. The two
            // factories return the same exception type but different error numbers.
            return new ControllerOperationException(62001, 0, parameterName);
        }

        /// <summary>
        /// Specified registers are read-only.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RegReadOnly()
        {
            // The PC Modbus block at 63000 runs through 63016 and is all operation exceptions
            // except 63002, which is an internal error.
            return new ControllerOperationException(63000, 0, string.Empty);
        }

        /// <summary>
        /// Target buffer is too small for register configuration.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetBufferTooSmall()
        {
            return new ControllerOperationException(63001, 0, string.Empty);
        }

        /// <summary>
        /// Internal mutex lock failed.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_PcModbus_RTEnetCreateMutex()
        {
            // This is the only internal-error entry in the PC Modbus block. The separate mutex
            // timeout case, 63009, is an operation exception.
            return new ControllerInternalErrorException(63002, 0, string.Empty);
        }

        /// <summary>
        /// Error initializing modbus listener.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetInitReceive()
        {
            return new ControllerOperationException(63003, 0, string.Empty);
        }

        /// <summary>
        /// Invalid register mapping.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetInvalidAddress()
        {
            return new ControllerOperationException(63004, 0, string.Empty);
        }

        /// <summary>
        /// No modbus connections.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetInvalidConnection()
        {
            return new ControllerOperationException(63005, 0, string.Empty);
        }

        /// <summary>
        /// Invalid pointer to register mapping.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetInvalidPointer()
        {
            return new ControllerOperationException(63006, 0, string.Empty);
        }

        /// <summary>
        /// Specified registers are invalid.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetInvalidRegister()
        {
            return new ControllerOperationException(63007, 0, string.Empty);
        }

        /// <summary>
        /// Internal memory error.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetMalloc()
        {
            return new ControllerOperationException(63008, 0, string.Empty);
        }

        /// <summary>
        /// Mutex timeout.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetMutexTimeout()
        {
            return new ControllerOperationException(63009, 0, string.Empty);
        }

        /// <summary>
        /// No response from modbus slave.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetNoRegs()
        {
            return new ControllerOperationException(63010, 0, string.Empty);
        }

        /// <summary>
        /// TCP connections for packet not established.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetNotInitialized()
        {
            return new ControllerOperationException(63011, 0, string.Empty);
        }

        /// <summary>
        /// Error executing modbus receive.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetReceive()
        {
            return new ControllerOperationException(63012, 0, string.Empty);
        }

        /// <summary>
        /// Target data table size is invalid.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetRegSizeInvalid()
        {
            return new ControllerOperationException(63013, 0, string.Empty);
        }

        /// <summary>
        /// Error executing modbus send.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_RTEnetSend()
        {
            return new ControllerOperationException(63014, 0, string.Empty);
        }

        /// <summary>
        /// Too many master connections.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_TooManyMasters()
        {
            // The master and slave connection limits have separate numbers, 63015 and 63016. The
            // exceptions carry no count.
            return new ControllerOperationException(63015, 0, string.Empty);
        }

        /// <summary>
        /// Too many slave connections.
        /// </summary>
        public static ControllerOperationException OperationException_PcModbus_TooManySlaves()
        {
            return new ControllerOperationException(63016, 0, string.Empty);
        }

        /// <summary>
        /// ProgramAutomation Automation Mode is not a recognized enumerated value.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_AutomationModeInvalid()
        {
            // The ProgramAutomation configuration block at 64000 is all internal errors, and each
            // entry identifies a missing or invalid configuration element by number alone.
            return new ControllerInternalErrorException(64000, 0, string.Empty);
        }

        /// <summary>
        /// LibrariesSection element invalid in configuration XML file.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_LibrariesSectionInvalid()
        {
            return new ControllerInternalErrorException(64001, 0, string.Empty);
        }

        /// <summary>
        /// ProgramAutomation Libraries Section Configuration Missing
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_LibrariesSectionMissing()
        {
            return new ControllerInternalErrorException(64002, 0, string.Empty);
        }

        /// <summary>
        /// Path for ProgramAutomation Path Mode not found.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_PathMissing()
        {
            // No path text is attached. The second and third arguments stay 0 and string.Empty, as
            // in the rest of this block.
            return new ControllerInternalErrorException(64003, 0, string.Empty);
        }

        /// <summary>
        /// ProgramAutomation Automation Configuration Missing
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ProgramAutomationConfiguration_ProgramAutomationSectionMissing()
        {
            return new ControllerInternalErrorException(64004, 0, string.Empty);
        }

        #endregion
    }
}
