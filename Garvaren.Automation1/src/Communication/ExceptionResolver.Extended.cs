/*
 * Turns a numeric controller status code and two optional detail values into a thrown exception,
 * so a caller can check a native result with a single call. ResolveAndThrow returns normally only
 * when the code is 0. Each other listed code throws one of several Controller*Exception types,
 * built from that same code plus the integer or string token when that code uses one. Codes the
 * switch does not list go to the default branch, which throws whatever exception
 * CommunicationException_ResolveError_UnknownErrorId returns. The method keeps no state, so calls
 * need no set-up and may come in any order.
 */
namespace Garvaren.Automation1.Communication
{
    public partial class ExceptionResolver
    {
        /// <summary>
        /// Call this right after an operation yields a status code: a normal return means success,
        /// and any other outcome is an exception. The three parameters form one contract. error
        /// picks the case. integerToken0 and stringToken0 are optional details, and each case
        /// decides on its own whether to forward them. When a case does not forward a token, it
        /// passes 0 or string.Empty in that slot. For example, ResolveAndThrow(18, 42, "x") throws
        /// ControllerCommunicationException(18, 42, string.Empty), so the "x" is discarded.
        /// </summary>
        public static void ResolveAndThrow(int error, int integerToken0, string stringToken0)
        {
            // C# forbids fall-through between case sections and rejects duplicate labels, so each
            // listed code maps to exactly one exception. Each section ends in return or throw, so
            // no code can fall into the next case. Codes are grouped into blocks that start at
            // multiples of 1000 (1 to 18, 1000 to 1003, 2000 to 2018, and so on up to 102000). A
            // value that falls in a gap, such as 19, 999 or 2019, or a negative value, reaches the
            // default branch.
            switch(error)
            {
                // Zero is the success value and the only case that does not throw.
                case 0:
                    // Returning here lets a caller wrap every native call unconditionally. For
                    // example, ResolveAndThrow(0, 99, "ignored") returns and both tokens are
                    // ignored.
                    return;
                // The lowest block runs from 1 to 18. It mixes ControllerInternalErrorException
                // and ControllerCommunicationException, so a catch for only one of those types
                // misses part of this range. Neither token is forwarded here; the 0 and
                // string.Empty are placeholders.
                case 1: //C++ AutomationError::Code::CommunicationMessageElementNotSpecified
                    throw new ControllerInternalErrorException(1, 0, string.Empty);
                // This is the first case in the block that passes stringToken0 through.
                case 2: //C++ AutomationError::Code::CommunicationUnknownEvent
                    // stringToken0 goes to the constructor exactly as received. A null passed here
                    // reaches the exception as null, while cases that do not forward the token
                    // always supply string.Empty.
                    throw new ControllerInternalErrorException(2, 0, stringToken0);
                case 3: //C++ AutomationError::Code::CommunicationIncompleteTokenInMessage
                    throw new ControllerInternalErrorException(3, 0, string.Empty);
                case 4: //C++ AutomationError::Code::CommunicationConnectionError
                    throw new ControllerInternalErrorException(4, 0, string.Empty);
                // From code 5 on, several codes in this block throw
                // ControllerCommunicationException rather than ControllerInternalErrorException.
                // Codes 5, 8, 9, 10, 11, 13, 14 and 18 take that path.
                case 5: //C++ AutomationError::Code::CommunicationControllerUnsupported
                    throw new ControllerCommunicationException(5, 0, string.Empty);
                // Codes 6 and 7 sit among the ControllerInternalErrorException cases, with no
                // detail forwarded.
                case 6: //C++ AutomationError::Code::CommunicationBufferTooSmall
                    throw new ControllerInternalErrorException(6, 0, string.Empty);
                case 7: //C++ AutomationError::Code::CommunicationArrayTooSmall
                    throw new ControllerInternalErrorException(7, 0, string.Empty);
                // Codes 8 through 11 form a run that all throw ControllerCommunicationException
                // with placeholder details.
                case 8: //C++ AutomationError::Code::CommunicationNotSupported
                    throw new ControllerCommunicationException(8, 0, string.Empty);
                case 9: //C++ AutomationError::Code::CommunicationDeviceNotSupported
                    throw new ControllerCommunicationException(9, 0, string.Empty);
                case 10: //C++ AutomationError::Code::CommunicationNoAxesFound
                    throw new ControllerCommunicationException(10, 0, string.Empty);
                case 11: //C++ AutomationError::Code::CommunicationNoCommandResponse
                    throw new ControllerCommunicationException(11, 0, string.Empty);
                // Code 12 switches back to ControllerInternalErrorException before codes 13 and 14
                // return to the communication type.
                case 12: //C++ AutomationError::Code::CommunicationInvalidChecksum
                    throw new ControllerInternalErrorException(12, 0, string.Empty);
                case 13: //C++ AutomationError::Code::CommunicationMessageBufferFull
                    throw new ControllerCommunicationException(13, 0, string.Empty);
                case 14: //C++ AutomationError::Code::CommunicationCommandResponseCrcMismatch
                    throw new ControllerCommunicationException(14, 0, string.Empty);
                // Codes 15 through 17 throw ControllerInternalErrorException with no detail
                // forwarded.
                case 15: //C++ AutomationError::Code::ProgrammingCallStackUnderflow
                    throw new ControllerInternalErrorException(15, 0, string.Empty);
                case 16: //C++ AutomationError::Code::ProgrammingCallStackOverflow
                    throw new ControllerInternalErrorException(16, 0, string.Empty);
                case 17: //C++ AutomationError::Code::CommunicationReadTimeout
                    throw new ControllerInternalErrorException(17, 0, string.Empty);
                // Code 18 is the one case in this block that forwards integerToken0. For example,
                // ResolveAndThrow(18, 500, null) throws ControllerCommunicationException(18, 500,
                // string.Empty).
                case 18: //C++ AutomationError::Code::CommunicationWriteTimeout
                    throw new ControllerCommunicationException(18, integerToken0, string.Empty);
                // The 1000 block holds four codes and mixes ControllerOperationException with
                // ControllerInternalErrorException.
                case 1000: //C++ AutomationError::Code::ProgrammingProgramAlreadyRunning
                    throw new ControllerOperationException(1000, 0, string.Empty);
                case 1001: //C++ AutomationError::Code::ProgrammingProgramNotAssigned
                    throw new ControllerInternalErrorException(1001, 0, string.Empty);
                // Code 1002 passes integerToken0 through, so ResolveAndThrow(1002, 3, "") yields
                // ControllerInternalErrorException(1002, 3, string.Empty). The sibling codes 1001
                // and 1003 pass 0.
                case 1002: //C++ AutomationError::Code::CommunicationMessageConversionError
                    throw new ControllerInternalErrorException(1002, integerToken0, string.Empty);
                case 1003: //C++ AutomationError::Code::ProgrammingProgramBufferNotSet
                    throw new ControllerOperationException(1003, 0, string.Empty);
                // Every code from 2000 to 2018 throws ControllerArgumentException, so one catch of
                // that type covers the whole block. All of them pass placeholders except 2012.
                case 2000: //C++ AutomationError::Code::ConfigurationAxisOutOfRange
                    throw new ControllerArgumentException(2000, 0, string.Empty);
                case 2001: //C++ AutomationError::Code::ConfigurationAxisAlreadyDefined
                    throw new ControllerArgumentException(2001, 0, string.Empty);
                case 2002: //C++ AutomationError::Code::ConfigurationInvalidFaultMask
                    throw new ControllerArgumentException(2002, 0, string.Empty);
                case 2003: //C++ AutomationError::Code::ConfigurationMotorPhasingNotSupported
                    throw new ControllerArgumentException(2003, 0, string.Empty);
                case 2004: //C++ AutomationError::Code::ConfigurationModeOutOfRange
                    throw new ControllerArgumentException(2004, 0, string.Empty);
                case 2005: //C++ AutomationError::Code::ConfigurationModeIllegalSelection
                    throw new ControllerArgumentException(2005, 0, string.Empty);
                case 2006: //C++ AutomationError::Code::ConfigurationOutputOutOfRange
                    throw new ControllerArgumentException(2006, 0, string.Empty);
                case 2007: //C++ AutomationError::Code::ConfigurationInputOutOfRange
                    throw new ControllerArgumentException(2007, 0, string.Empty);
                case 2008: //C++ AutomationError::Code::ConfigurationMotionModeOutputIllegal
                    throw new ControllerArgumentException(2008, 0, string.Empty);
                case 2009: //C++ AutomationError::Code::ConfigurationModeIllegalUndefinedAxis
                    throw new ControllerArgumentException(2009, 0, string.Empty);
                case 2010: //C++ AutomationError::Code::ConfigurationResolverOutOfRange
                    throw new ControllerArgumentException(2010, 0, string.Empty);
                case 2011: //C++ AutomationError::Code::ConfigurationAxisNotSpecified
                    throw new ControllerArgumentException(2011, 0, string.Empty);
                // Code 2012 is the one code in the 2000 block that forwards integerToken0. For
                // example, ResolveAndThrow(2012, 4, "a") throws ControllerArgumentException(2012,
                // 4, string.Empty).
                case 2012: //C++ AutomationError::Code::ConfigurationOutputNotAvailable
                    throw new ControllerArgumentException(2012, integerToken0, string.Empty);
                // Codes 2013 through 2018 continue the argument-exception block with no detail
                // forwarded.
                case 2013: //C++ AutomationError::Code::ConfigurationInvalidConfigSet
                    throw new ControllerArgumentException(2013, 0, string.Empty);
                case 2014: //C++ AutomationError::Code::ConfigurationInvalidAxisGroupConfig
                    throw new ControllerArgumentException(2014, 0, string.Empty);
                case 2015: //C++ AutomationError::Code::ConfigurationMultipleAxisReference
                    throw new ControllerArgumentException(2015, 0, string.Empty);
                case 2016: //C++ AutomationError::Code::ConfigurationInvalidAxisConfig
                    throw new ControllerArgumentException(2016, 0, string.Empty);
                case 2017: //C++ AutomationError::Code::ConfigurationConstantVelocityAxisGroupMultipleLoads
                    throw new ControllerArgumentException(2017, 0, string.Empty);
                case 2018: //C++ AutomationError::Code::ConfigurationConstantVelocityAxisGroupLoadAndIrregular
                    throw new ControllerArgumentException(2018, 0, string.Empty);
                // Code 3000 stands alone in its block and throws ControllerArgumentException with
                // placeholder details.
                case 3000: //C++ AutomationError::Code::ConfigurationAxisNotConfigured
                    throw new ControllerArgumentException(3000, 0, string.Empty);
                // Code 4000 stands alone in its block and throws ControllerOperationException
                // rather than the argument type used by the blocks on either side.
                case 4000: //C++ AutomationError::Code::ConfigurationModeNotConfigured
                    throw new ControllerOperationException(4000, 0, string.Empty);
                // Code 5000 throws ControllerOperationException, while its neighbour 5001 throws a
                // different exception type.
                case 5000: //C++ AutomationError::Code::MotionCommandedWhenFaulted
                    throw new ControllerOperationException(5000, 0, string.Empty);
                // Code 5001 throws ControllerAxisFaultException. A caller that catches
                // ControllerOperationException for the 5000 block would not catch this sibling
                // unless the two types share a base.
                case 5001: //C++ AutomationError::Code::TaskCommandedWhenCanceled
                    throw new ControllerAxisFaultException(5001, 0, string.Empty);
                // Code 6000 stands alone in its block and throws ControllerInternalErrorException.
                case 6000: //C++ AutomationError::Code::MotionInvalidFaultMask
                    throw new ControllerInternalErrorException(6000, 0, string.Empty);
                // Codes 7000 through 7010 throw ControllerOperationException with placeholder
                // details. Code 7011, at the end of the block, throws a different type.
                case 7000: //C++ AutomationError::Code::MotionNoFaultsEnabled
                    throw new ControllerOperationException(7000, 0, string.Empty);
                case 7001: //C++ AutomationError::Code::MotionPositionErrorFaultEnabled
                    throw new ControllerOperationException(7001, 0, string.Empty);
                case 7002: //C++ AutomationError::Code::MotionVelocityErrorFaultEnabled
                    throw new ControllerOperationException(7002, 0, string.Empty);
                case 7003: //C++ AutomationError::Code::MotionCurrentFaultEnabled
                    throw new ControllerOperationException(7003, 0, string.Empty);
                case 7004: //C++ AutomationError::Code::MotionAmplifierFaultEnabled
                    throw new ControllerOperationException(7004, 0, string.Empty);
                case 7005: //C++ AutomationError::Code::MotionForwardHardwareLimitFaultEnabled
                    throw new ControllerOperationException(7005, 0, string.Empty);
                case 7006: //C++ AutomationError::Code::MotionForwardSoftwareLimitFaultEnabled
                    throw new ControllerOperationException(7006, 0, string.Empty);
                case 7007: //C++ AutomationError::Code::MotionReverseHardwareLimitFaultEnabled
                    throw new ControllerOperationException(7007, 0, string.Empty);
                case 7008: //C++ AutomationError::Code::MotionReverseSoftwareLimitFaultEnabled
                    throw new ControllerOperationException(7008, 0, string.Empty);
                case 7009: //C++ AutomationError::Code::MotionEStopInputFaultEnabled
                    throw new ControllerOperationException(7009, 0, string.Empty);
                case 7010: //C++ AutomationError::Code::MotionPowerFaultEnabled
                    throw new ControllerOperationException(7010, 0, string.Empty);
                // Code 7011 throws ControllerInternalErrorException, unlike the operation
                // exceptions in the rest of the 7000 block.
                case 7011: //C++ AutomationError::Code::MotionSafeTorqueOffFaultEnabled
                    throw new ControllerInternalErrorException(7011, 0, string.Empty);
                // The 8000 block is the largest run in this region, from 8000 to 8045. Codes 8004,
                // 8022, 8044 and 8045 throw ControllerInternalErrorException; every other code in
                // the block throws ControllerOperationException. None of these cases forwards
                // either token.
                case 8000: //C++ AutomationError::Code::MotionSoftwareForwardLimitExceeded
                    throw new ControllerOperationException(8000, 0, string.Empty);
                case 8001: //C++ AutomationError::Code::MotionSoftwareReverseLimitExceeded
                    throw new ControllerOperationException(8001, 0, string.Empty);
                case 8002: //C++ AutomationError::Code::MotionHardwareForwardLimitActive
                    throw new ControllerOperationException(8002, 0, string.Empty);
                case 8003: //C++ AutomationError::Code::MotionHardwareReverseLimitActive
                    throw new ControllerOperationException(8003, 0, string.Empty);
                // Code 8004 breaks the run of operation exceptions with
                // ControllerInternalErrorException. Code 8005 right after it returns to
                // ControllerOperationException.
                case 8004: //C++ AutomationError::Code::MotionInvalidScalingFactor
                    throw new ControllerInternalErrorException(8004, 0, string.Empty);
                case 8005: //C++ AutomationError::Code::MotionZeroScalingFactorSpecified
                    throw new ControllerOperationException(8005, 0, string.Empty);
                // Codes 8006 through 8021 form an unbroken run of ControllerOperationException
                // cases with placeholder details.
                case 8006: //C++ AutomationError::Code::MotionInvalidMove
                    throw new ControllerOperationException(8006, 0, string.Empty);
                case 8007: //C++ AutomationError::Code::MotionTaskCancel
                    throw new ControllerOperationException(8007, 0, string.Empty);
                case 8008: //C++ AutomationError::Code::MotionEStopInputActive
                    throw new ControllerOperationException(8008, 0, string.Empty);
                case 8009: //C++ AutomationError::Code::MotionPositionErrorLimitExceeded
                    throw new ControllerOperationException(8009, 0, string.Empty);
                case 8010: //C++ AutomationError::Code::MotionVelocityErrorLimitExceeded
                    throw new ControllerOperationException(8010, 0, string.Empty);
                case 8011: //C++ AutomationError::Code::MotionUnderVoltage
                    throw new ControllerOperationException(8011, 0, string.Empty);
                case 8012: //C++ AutomationError::Code::MotionOverVoltage
                    throw new ControllerOperationException(8012, 0, string.Empty);
                case 8013: //C++ AutomationError::Code::MotionCurrentLimitExceeded
                    throw new ControllerOperationException(8013, 0, string.Empty);
                case 8014: //C++ AutomationError::Code::MotionCurrentInterlockError
                    throw new ControllerOperationException(8014, 0, string.Empty);
                case 8015: //C++ AutomationError::Code::MotionCurrentShortCircuitError
                    throw new ControllerOperationException(8015, 0, string.Empty);
                case 8016: //C++ AutomationError::Code::MotionCurrentTransformerError
                    throw new ControllerOperationException(8016, 0, string.Empty);
                case 8017: //C++ AutomationError::Code::MotionOverTemperature
                    throw new ControllerOperationException(8017, 0, string.Empty);
                case 8018: //C++ AutomationError::Code::MotionEncoderError
                    throw new ControllerOperationException(8018, 0, string.Empty);
                case 8019: //C++ AutomationError::Code::MotionProtocolError
                    throw new ControllerOperationException(8019, 0, string.Empty);
                case 8020: //C++ AutomationError::Code::MotionCommunicationError
                    throw new ControllerOperationException(8020, 0, string.Empty);
                case 8021: //C++ AutomationError::Code::MotionHallsError
                    throw new ControllerOperationException(8021, 0, string.Empty);
                // Code 8022 throws ControllerInternalErrorException in the middle of the
                // operation-exception run.
                case 8022: //C++ AutomationError::Code::MotionOverLap
                    throw new ControllerInternalErrorException(8022, 0, string.Empty);
                // Codes 8023 through 8043 return to ControllerOperationException with no detail
                // forwarded.
                case 8023: //C++ AutomationError::Code::MotionIndexError
                    throw new ControllerOperationException(8023, 0, string.Empty);
                case 8024: //C++ AutomationError::Code::MotionOverFrequency
                    throw new ControllerOperationException(8024, 0, string.Empty);
                case 8025: //C++ AutomationError::Code::MotionBrushLifeReached
                    throw new ControllerOperationException(8025, 0, string.Empty);
                case 8026: //C++ AutomationError::Code::MotionVelocityLimitExceeded
                    throw new ControllerOperationException(8026, 0, string.Empty);
                case 8027: //C++ AutomationError::Code::MotionAmplifierOutputShortCircuit
                    throw new ControllerOperationException(8027, 0, string.Empty);
                case 8028: //C++ AutomationError::Code::MotionAmplifierSupplyOverVoltage
                    throw new ControllerOperationException(8028, 0, string.Empty);
                case 8029: //C++ AutomationError::Code::MotionUnknown
                    throw new ControllerOperationException(8029, 0, string.Empty);
                case 8030: //C++ AutomationError::Code::MotionEStopInput
                    throw new ControllerOperationException(8030, 0, string.Empty);
                case 8031: //C++ AutomationError::Code::MotionForwardHardwareLimit
                    throw new ControllerOperationException(8031, 0, string.Empty);
                case 8032: //C++ AutomationError::Code::MotionForwardSoftwareLimit
                    throw new ControllerOperationException(8032, 0, string.Empty);
                case 8033: //C++ AutomationError::Code::MotionReverseHardwareLimit
                    throw new ControllerOperationException(8033, 0, string.Empty);
                case 8034: //C++ AutomationError::Code::MotionReverseSoftwareLimit
                    throw new ControllerOperationException(8034, 0, string.Empty);
                case 8035: //C++ AutomationError::Code::MotionBrakeInputFailure
                    throw new ControllerOperationException(8035, 0, string.Empty);
                case 8036: //C++ AutomationError::Code::MotionLineCommunicationError
                    throw new ControllerOperationException(8036, 0, string.Empty);
                case 8037: //C++ AutomationError::Code::MotionBusCommunicationError
                    throw new ControllerOperationException(8037, 0, string.Empty);
                case 8038: //C++ AutomationError::Code::MotionSoftwareError
                    throw new ControllerOperationException(8038, 0, string.Empty);
                case 8039: //C++ AutomationError::Code::MotionWarningFatalFollowingError
                    throw new ControllerOperationException(8039, 0, string.Empty);
                case 8040: //C++ AutomationError::Code::MotionFatalFollowingError
                    throw new ControllerOperationException(8040, 0, string.Empty);
                case 8041: //C++ AutomationError::Code::MotionBrakeInputFailureFaultEnabled
                    throw new ControllerOperationException(8041, 0, string.Empty);
                case 8042: //C++ AutomationError::Code::MotionBusCommunicationErrorFaultEnabled
                    throw new ControllerOperationException(8042, 0, string.Empty);
                case 8043: //C++ AutomationError::Code::MotionPositiveDirectionOverTravel
                    throw new ControllerOperationException(8043, 0, string.Empty);
                // Codes 8044 and 8045 close the 8000 block with ControllerInternalErrorException,
                // even though 8043 just above throws the operation type.
                case 8044: //C++ AutomationError::Code::MotionNegativeDirectionOverTravel
                    throw new ControllerInternalErrorException(8044, 0, string.Empty);
                case 8045: //C++ AutomationError::Code::MotionPowerFault
                    throw new ControllerInternalErrorException(8045, 0, string.Empty);
                // The 9000 block alternates between ControllerOperationException and
                // ControllerArgumentException. Code 9000 is the one entry in this block that
                // forwards stringToken0.
                case 9000: //C++ AutomationError::Code::VariableElementOutOfRange
                    // stringToken0 is forwarded here. For example, ResolveAndThrow(9000, 7, "idx")
                    // throws ControllerOperationException(9000, 0, "idx"), and the 7 is dropped.
                    throw new ControllerOperationException(9000, 0, stringToken0);
                // Code 9001 throws ControllerArgumentException with placeholders, in the same
                // block as operation exceptions.
                case 9001: //C++ AutomationError::Code::VariableAxesSizeMismatch
                    throw new ControllerArgumentException(9001, 0, string.Empty);
                case 9002: //C++ AutomationError::Code::VariableNameAlreadyDefined
                    throw new ControllerOperationException(9002, 0, string.Empty);
                case 9003: //C++ AutomationError::Code::VariableNameNotDefined
                    throw new ControllerOperationException(9003, 0, string.Empty);
                // Codes 9004 and 9006 throw ControllerArgumentException, while 9005 and 9007 to
                // 9009 throw ControllerOperationException.
                case 9004: //C++ AutomationError::Code::VariableModifyingConstant
                    throw new ControllerArgumentException(9004, 0, string.Empty);
                case 9005: //C++ AutomationError::Code::VariableFunctionNotDefined
                    throw new ControllerOperationException(9005, 0, string.Empty);
                case 9006: //C++ AutomationError::Code::VariableFunctionAlreadyDefined
                    throw new ControllerArgumentException(9006, 0, string.Empty);
                case 9007: //C++ AutomationError::Code::VariableArrayAlreadyDefined
                    throw new ControllerOperationException(9007, 0, string.Empty);
                case 9008: //C++ AutomationError::Code::VariableBufferNotDefined
                    throw new ControllerOperationException(9008, 0, string.Empty);
                case 9009: //C++ AutomationError::Code::VariableArrayNotDefined
                    throw new ControllerOperationException(9009, 0, string.Empty);
                // The 10000 block throws ControllerOperationException for every code except 10002.
                case 10000: //C++ AutomationError::Code::SystemStorageInvalidMemory
                    throw new ControllerOperationException(10000, 0, string.Empty);
                case 10001: //C++ AutomationError::Code::SystemSettingsStorageFault
                    throw new ControllerOperationException(10001, 0, string.Empty);
                // Code 10002 throws ControllerArgumentException. It is the one argument case in
                // the 10000 block.
                case 10002: //C++ AutomationError::Code::SystemSettingsStorageInvalidType
                    throw new ControllerArgumentException(10002, 0, string.Empty);
                case 10003: //C++ AutomationError::Code::SystemVersionMismatch
                    throw new ControllerOperationException(10003, 0, string.Empty);
                case 10004: //C++ AutomationError::Code::SystemConfigurationLoadFailed
                    throw new ControllerOperationException(10004, 0, string.Empty);
                case 10005: //C++ AutomationError::Code::SystemFactoryDefaultLoad
                    throw new ControllerOperationException(10005, 0, string.Empty);
                case 10006: //C++ AutomationError::Code::SystemControllerBusy
                    throw new ControllerOperationException(10006, 0, string.Empty);
                case 10007: //C++ AutomationError::Code::SystemConfigurationNotLoaded
                    throw new ControllerOperationException(10007, 0, string.Empty);
                case 10008: //C++ AutomationError::Code::SystemFirmwareNotRunning
                    throw new ControllerOperationException(10008, 0, string.Empty);
                // Every code from 11000 to 11004 throws ControllerArgumentException with
                // placeholder details.
                case 11000: //C++ AutomationError::Code::MotionInvalidAccelerationRate
                    throw new ControllerArgumentException(11000, 0, string.Empty);
                case 11001: //C++ AutomationError::Code::MotionInvalidDecelerationRate
                    throw new ControllerArgumentException(11001, 0, string.Empty);
                case 11002: //C++ AutomationError::Code::MotionInvalidForwardHardwareLimit
                    throw new ControllerArgumentException(11002, 0, string.Empty);
                case 11003: //C++ AutomationError::Code::MotionInvalidReverseHardwareLimit
                    throw new ControllerArgumentException(11003, 0, string.Empty);
                case 11004: //C++ AutomationError::Code::MotionInvalidVelocity
                    throw new ControllerArgumentException(11004, 0, string.Empty);
                // In the 12000 block, 12000 and 12011 throw ControllerOperationException and the
                // remaining codes throw ControllerInternalErrorException. Code 12006 is the one
                // entry in this block that forwards a token.
                case 12000: //C++ AutomationError::Code::ProgrammingInvalidString
                    throw new ControllerOperationException(12000, 0, string.Empty);
                // Codes 12001 through 12005 throw ControllerInternalErrorException with no detail
                // forwarded.
                case 12001: //C++ AutomationError::Code::ProgrammingCommandQueueFull
                    throw new ControllerInternalErrorException(12001, 0, string.Empty);
                case 12002: //C++ AutomationError::Code::CommunicationMessageBufferOverflow
                    throw new ControllerInternalErrorException(12002, 0, string.Empty);
                case 12003: //C++ AutomationError::Code::CommunicationMessageInProgress
                    throw new ControllerInternalErrorException(12003, 0, string.Empty);
                case 12004: //C++ AutomationError::Code::CommunicationNotConnected
                    throw new ControllerInternalErrorException(12004, 0, string.Empty);
                case 12005: //C++ AutomationError::Code::ProgrammingInvalidTokenData
                    throw new ControllerInternalErrorException(12005, 0, string.Empty);
                // Code 12006 forwards stringToken0. ResolveAndThrow(12006, 0, "reply") yields
                // ControllerInternalErrorException(12006, 0, "reply").
                case 12006: //C++ AutomationError::Code::CommunicationEmptyResponse
                    throw new ControllerInternalErrorException(12006, 0, stringToken0);
                // Codes 12007 through 12010 go back to placeholder details.
                case 12007: //C++ AutomationError::Code::CommunicationNegativeResponse
                    throw new ControllerInternalErrorException(12007, 0, string.Empty);
                case 12008: //C++ AutomationError::Code::CommunicationClosedResponse
                    throw new ControllerInternalErrorException(12008, 0, string.Empty);
                case 12009: //C++ AutomationError::Code::CommunicationInvalidResponseSize
                    throw new ControllerInternalErrorException(12009, 0, string.Empty);
                case 12010: //C++ AutomationError::Code::CommunicationDllNotFound
                    throw new ControllerInternalErrorException(12010, 0, string.Empty);
                // Code 12011 throws ControllerOperationException inside an otherwise
                // internal-error run.
                case 12011: //C++ AutomationError::Code::ConfigurationSlotAlreadyDefined
                    throw new ControllerOperationException(12011, 0, string.Empty);
                // Codes 12012 and 12013 close the block with ControllerInternalErrorException.
                case 12012: //C++ AutomationError::Code::CommunicationFunctionNotAvailable
                    throw new ControllerInternalErrorException(12012, 0, string.Empty);
                case 12013: //C++ AutomationError::Code::CommunicationCommandCrcMismatch
                    throw new ControllerInternalErrorException(12013, 0, string.Empty);
                // Codes 13000, 13001 and 13003 through 13009 throw ControllerArgumentException.
                // Code 13002 throws ControllerOperationException.
                case 13000: //C++ AutomationError::Code::TaskStatusBusy
                    throw new ControllerArgumentException(13000, 0, string.Empty);
                case 13001: //C++ AutomationError::Code::TaskInvalidSelection
                    throw new ControllerArgumentException(13001, 0, string.Empty);
                // Code 13002 is the one operation case in the 13000 block.
                case 13002: //C++ AutomationError::Code::TaskNotRunning
                    throw new ControllerOperationException(13002, 0, string.Empty);
                // Codes 13003 through 13009 return to ControllerArgumentException with no detail
                // forwarded.
                case 13003: //C++ AutomationError::Code::TaskIdentifierAlreadyDefined
                    throw new ControllerArgumentException(13003, 0, string.Empty);
                case 13004: //C++ AutomationError::Code::TaskNotSetup
                    throw new ControllerArgumentException(13004, 0, string.Empty);
                case 13005: //C++ AutomationError::Code::TaskIndexOutOfRange
                    throw new ControllerArgumentException(13005, 0, string.Empty);
                case 13006: //C++ AutomationError::Code::TaskSignalOutputNotDefined
                    throw new ControllerArgumentException(13006, 0, string.Empty);
                case 13007: //C++ AutomationError::Code::TaskSignalInputNotDefined
                    throw new ControllerArgumentException(13007, 0, string.Empty);
                case 13008: //C++ AutomationError::Code::TaskInvalidType
                    throw new ControllerArgumentException(13008, 0, string.Empty);
                case 13009: //C++ AutomationError::Code::TaskModeIllegalSelection
                    throw new ControllerArgumentException(13009, 0, string.Empty);
                // Codes 14000 through 14005 each forward stringToken0 and put 0 in the integer
                // slot. They alternate between ControllerInternalErrorException and
                // ControllerCommunicationException.
                case 14000: //C++ AutomationError::Code::CommunicationMessageBufferCorruption
                    throw new ControllerInternalErrorException(14000, 0, stringToken0);
                // Codes 14001 and 14002 throw ControllerCommunicationException and carry
                // stringToken0. For example, (14001, 5, "e") becomes
                // ControllerCommunicationException(14001, 0, "e").
                case 14001: //C++ AutomationError::Code::CommunicationReadError
                    throw new ControllerCommunicationException(14001, 0, stringToken0);
                case 14002: //C++ AutomationError::Code::CommunicationInvalidHandle
                    throw new ControllerCommunicationException(14002, 0, stringToken0);
                // Codes 14003 and 14004 switch back to ControllerInternalErrorException and still
                // forward stringToken0.
                case 14003: //C++ AutomationError::Code::CommunicationWriteError
                    throw new ControllerInternalErrorException(14003, 0, stringToken0);
                case 14004: //C++ AutomationError::Code::CommunicationHandshakeFailure
                    throw new ControllerInternalErrorException(14004, 0, stringToken0);
                // Code 14005 throws ControllerCommunicationException with stringToken0.
                case 14005: //C++ AutomationError::Code::CommunicationConnectionClosed
                    throw new ControllerCommunicationException(14005, 0, stringToken0);
                // Code 14006 throws ControllerDisconnectedException with placeholders, so a catch
                // written for communication exceptions in this block would miss it unless the
                // types are related.
                case 14006: //C++ AutomationError::Code::CommunicationDisconnected
                    throw new ControllerDisconnectedException(14006, 0, string.Empty);
                // Code 14007 switches from the string token to integerToken0.
                // ResolveAndThrow(14007, 2, "s") throws ControllerCommunicationException(14007, 2,
                // string.Empty).
                case 14007: //C++ AutomationError::Code::CommunicationFailedToGetValidResponse
                    throw new ControllerCommunicationException(14007, integerToken0, string.Empty);
                // The 15000 block, from 15000 to 15016, forwards no details and splits between
                // ControllerInternalErrorException and ControllerOperationException. A handler
                // must therefore catch both types to cover every code in it.
                case 15000: //C++ AutomationError::Code::CommunicationFloatResponseMismatch
                    throw new ControllerInternalErrorException(15000, 0, string.Empty);
                case 15001: //C++ AutomationError::Code::CommunicationTask1ResponseMismatch
                    throw new ControllerInternalErrorException(15001, 0, string.Empty);
                // Code 15002 throws ControllerOperationException, while 15001 and 15003 on either
                // side throw the internal-error type.
                case 15002: //C++ AutomationError::Code::CommunicationTask2ResponseMismatch
                    throw new ControllerOperationException(15002, 0, string.Empty);
                // Codes 15003 through 15005 throw ControllerInternalErrorException.
                case 15003: //C++ AutomationError::Code::CommunicationAxis1ResponseMismatch
                    throw new ControllerInternalErrorException(15003, 0, string.Empty);
                case 15004: //C++ AutomationError::Code::CommunicationAxis2ResponseMismatch
                    throw new ControllerInternalErrorException(15004, 0, string.Empty);
                case 15005: //C++ AutomationError::Code::CommunicationAxis3ResponseMismatch
                    throw new ControllerInternalErrorException(15005, 0, string.Empty);
                // Codes 15006 through 15009 throw ControllerOperationException.
                case 15006: //C++ AutomationError::Code::CommunicationIntegerResponseMismatch
                    throw new ControllerOperationException(15006, 0, string.Empty);
                case 15007: //C++ AutomationError::Code::CommunicationArrayTypeResponseMismatch
                    throw new ControllerOperationException(15007, 0, string.Empty);
                case 15008: //C++ AutomationError::Code::CommunicationArrayIndexResponseMismatch
                    throw new ControllerOperationException(15008, 0, string.Empty);
                case 15009: //C++ AutomationError::Code::CommunicationVariableNameResponseMismatch
                    throw new ControllerOperationException(15009, 0, string.Empty);
                // From 15010 to 15016 the exception type alternates, with internal errors at
                // 15010, 15012 and 15014 and operation exceptions at the others.
                case 15010: //C++ AutomationError::Code::CommunicationAxisMaskResponseMismatch
                    throw new ControllerInternalErrorException(15010, 0, string.Empty);
                case 15011: //C++ AutomationError::Code::CommunicationModeResponseMismatch
                    throw new ControllerOperationException(15011, 0, string.Empty);
                case 15012: //C++ AutomationError::Code::CommunicationVariableModeResponseMismatch
                    throw new ControllerInternalErrorException(15012, 0, string.Empty);
                case 15013: //C++ AutomationError::Code::CommunicationTaskModeResponseMismatch
                    throw new ControllerOperationException(15013, 0, string.Empty);
                case 15014: //C++ AutomationError::Code::CommunicationTaskStateResponseMismatch
                    throw new ControllerInternalErrorException(15014, 0, string.Empty);
                case 15015: //C++ AutomationError::Code::CommunicationSlotIndexResponseMismatch
                    throw new ControllerOperationException(15015, 0, string.Empty);
                case 15016: //C++ AutomationError::Code::CommunicationStringResponseMismatch
                    throw new ControllerOperationException(15016, 0, string.Empty);
                // The 16000 block, from 16000 to 16031, forwards no details. It uses three
                // exception types: ControllerOperationException, ControllerInternalErrorException
                // and ControllerArgumentException.
                case 16000: //C++ AutomationError::Code::ProgrammingInvalidIntToken
                    throw new ControllerOperationException(16000, 0, string.Empty);
                case 16001: //C++ AutomationError::Code::ProgrammingInvalidFloatToken
                    throw new ControllerOperationException(16001, 0, string.Empty);
                case 16002: //C++ AutomationError::Code::ProgrammingInvalidCharToken
                    throw new ControllerOperationException(16002, 0, string.Empty);
                case 16003: //C++ AutomationError::Code::ProgrammingInvalidStringToken
                    throw new ControllerOperationException(16003, 0, string.Empty);
                case 16004: //C++ AutomationError::Code::ProgrammingInvalidAxisMaskToken
                    throw new ControllerOperationException(16004, 0, string.Empty);
                case 16005: //C++ AutomationError::Code::ProgrammingInvalidModeGroupMaskToken
                    throw new ControllerOperationException(16005, 0, string.Empty);
                // Code 16006 throws ControllerInternalErrorException in a run of operation
                // exceptions.
                case 16006: //C++ AutomationError::Code::ProgrammingInvalidVariableTypeToken
                    throw new ControllerInternalErrorException(16006, 0, string.Empty);
                case 16007: //C++ AutomationError::Code::ProgrammingInvalidTaskStateToken
                    throw new ControllerOperationException(16007, 0, string.Empty);
                // Code 16008 throws ControllerArgumentException, and 16009 switches back to the
                // operation type.
                case 16008: //C++ AutomationError::Code::ProgrammingInvalidOutputPortToken
                    throw new ControllerArgumentException(16008, 0, string.Empty);
                case 16009: //C++ AutomationError::Code::ProgrammingInvalidInputPortToken
                    throw new ControllerOperationException(16009, 0, string.Empty);
                // Code 16010 throws ControllerArgumentException, with 16011 to 16013 returning to
                // the operation type.
                case 16010: //C++ AutomationError::Code::ProgrammingInvalidAxisToken
                    throw new ControllerArgumentException(16010, 0, string.Empty);
                case 16011: //C++ AutomationError::Code::ProgrammingInvalidConfigurationToken
                    throw new ControllerOperationException(16011, 0, string.Empty);
                case 16012: //C++ AutomationError::Code::ProgrammingInvalidTaskModeToken
                    throw new ControllerOperationException(16012, 0, string.Empty);
                case 16013: //C++ AutomationError::Code::ProgrammingInvalidModeToken
                    throw new ControllerOperationException(16013, 0, string.Empty);
                // Code 16014 throws ControllerArgumentException; 16015 to 16017 throw operation
                // exceptions.
                case 16014: //C++ AutomationError::Code::ProgrammingInvalidNegationToken
                    throw new ControllerArgumentException(16014, 0, string.Empty);
                case 16015: //C++ AutomationError::Code::ProgrammingInvalidUintToken
                    throw new ControllerOperationException(16015, 0, string.Empty);
                case 16016: //C++ AutomationError::Code::ProgrammingInvalidInt64Token
                    throw new ControllerOperationException(16016, 0, string.Empty);
                case 16017: //C++ AutomationError::Code::ProgrammingInvalidUint64Token
                    throw new ControllerOperationException(16017, 0, string.Empty);
                // Code 16018 throws ControllerArgumentException, followed by internal errors at
                // 16019 and 16020.
                case 16018: //C++ AutomationError::Code::ProgrammingInvalidSlotIndexToken
                    throw new ControllerArgumentException(16018, 0, string.Empty);
                case 16019: //C++ AutomationError::Code::ProgrammingInvalidInt64ArrayToken
                    throw new ControllerInternalErrorException(16019, 0, string.Empty);
                case 16020: //C++ AutomationError::Code::ProgrammingInvalidDoubleArrayToken
                    throw new ControllerInternalErrorException(16020, 0, string.Empty);
                // Codes 16021 to 16023 throw ControllerArgumentException.
                case 16021: //C++ AutomationError::Code::ProgrammingInvalidTcpIPAddressToken
                    throw new ControllerArgumentException(16021, 0, string.Empty);
                case 16022: //C++ AutomationError::Code::ProgrammingInvalidFlagToken
                    throw new ControllerArgumentException(16022, 0, string.Empty);
                case 16023: //C++ AutomationError::Code::ProgrammingInvalidByteToken
                    throw new ControllerArgumentException(16023, 0, string.Empty);
                // Codes 16024 and 16025 throw ControllerInternalErrorException.
                case 16024: //C++ AutomationError::Code::ProgrammingInvalidClassToken
                    throw new ControllerInternalErrorException(16024, 0, string.Empty);
                case 16025: //C++ AutomationError::Code::ProgrammingInvalidMultiValueToken
                    throw new ControllerInternalErrorException(16025, 0, string.Empty);
                // Codes 16026 to 16028 throw ControllerArgumentException.
                case 16026: //C++ AutomationError::Code::ProgrammingInvalidDiagnosticArgumentToken
                    throw new ControllerArgumentException(16026, 0, string.Empty);
                case 16027: //C++ AutomationError::Code::ProgrammingInvalidVariableReferenceToken
                    throw new ControllerArgumentException(16027, 0, string.Empty);
                case 16028: //C++ AutomationError::Code::ProgrammingInvalidX64TokenProgram
                    throw new ControllerArgumentException(16028, 0, string.Empty);
                // Code 16029 throws ControllerInternalErrorException, 16030 throws the argument
                // type, and 16031 closes the block with an operation exception.
                case 16029: //C++ AutomationError::Code::ProgrammingInvalidTokenType
                    throw new ControllerInternalErrorException(16029, 0, string.Empty);
                case 16030: //C++ AutomationError::Code::ProgrammingInvalidToken
                    throw new ControllerArgumentException(16030, 0, string.Empty);
                case 16031: //C++ AutomationError::Code::ProgrammingModePriorityTokenConflict
                    throw new ControllerOperationException(16031, 0, string.Empty);
                // The 17000 block throws ControllerInternalErrorException for every code except
                // 17006 and 17007. Code 17013 is the one code in this block that forwards
                // integerToken0.
                case 17000: //C++ AutomationError::Code::CommunicationOpenPortFailed
                    throw new ControllerInternalErrorException(17000, 0, string.Empty);
                case 17001: //C++ AutomationError::Code::CommunicationOpenPortFailedResourceBusy
                    throw new ControllerInternalErrorException(17001, 0, string.Empty);
                case 17002: //C++ AutomationError::Code::CommunicationOpenPortFailedFunctionError
                    throw new ControllerInternalErrorException(17002, 0, string.Empty);
                case 17003: //C++ AutomationError::Code::CommunicationOpenPortFailedInvalidSettings
                    throw new ControllerInternalErrorException(17003, 0, string.Empty);
                case 17004: //C++ AutomationError::Code::CommunicationOpenPortFailedHardwareError
                    throw new ControllerInternalErrorException(17004, 0, string.Empty);
                case 17005: //C++ AutomationError::Code::CommunicationOpenPortFailedAlreadyOpen
                    throw new ControllerInternalErrorException(17005, 0, string.Empty);
                // Codes 17006 and 17007 throw ControllerOperationException rather than the
                // internal-error type used by the rest of the block.
                case 17006: //C++ AutomationError::Code::CommunicationClosePortSuccess
                    throw new ControllerOperationException(17006, 0, string.Empty);
                case 17007: //C++ AutomationError::Code::CommunicationClosePortFailedHardwareAccess
                    throw new ControllerOperationException(17007, 0, string.Empty);
                // Codes 17008 through 17012 return to ControllerInternalErrorException with
                // placeholders.
                case 17008: //C++ AutomationError::Code::CommunicationClosePortFailedUndocumentedError
                    throw new ControllerInternalErrorException(17008, 0, string.Empty);
                case 17009: //C++ AutomationError::Code::CommunicationWritePortFailed
                    throw new ControllerInternalErrorException(17009, 0, string.Empty);
                case 17010: //C++ AutomationError::Code::CommunicationWritePortFailedGeneralError
                    throw new ControllerInternalErrorException(17010, 0, string.Empty);
                case 17011: //C++ AutomationError::Code::CommunicationWritePortFailedInvalidPortLocation
                    throw new ControllerInternalErrorException(17011, 0, string.Empty);
                case 17012: //C++ AutomationError::Code::CommunicationWritePortFailedInvalidHandle
                    throw new ControllerInternalErrorException(17012, 0, string.Empty);
                // Code 17013 forwards integerToken0. For example, ResolveAndThrow(17013, 1024, "")
                // throws ControllerInternalErrorException(17013, 1024, string.Empty).
                case 17013: //C++ AutomationError::Code::CommunicationWritePortFailedInsufficientMemory
                    throw new ControllerInternalErrorException(17013, integerToken0, string.Empty);
                // Codes 17014 through 17026 all throw ControllerInternalErrorException with 0 and
                // string.Empty.
                case 17014: //C++ AutomationError::Code::CommunicationWritePortFailedWriteError
                    throw new ControllerInternalErrorException(17014, 0, string.Empty);
                case 17015: //C++ AutomationError::Code::CommunicationReadPortFailed
                    throw new ControllerInternalErrorException(17015, 0, string.Empty);
                case 17016: //C++ AutomationError::Code::CommunicationReadPortFailedGeneralError
                    throw new ControllerInternalErrorException(17016, 0, string.Empty);
                case 17017: //C++ AutomationError::Code::CommunicationReadPortFailedInvalidPortLocation
                    throw new ControllerInternalErrorException(17017, 0, string.Empty);
                case 17018: //C++ AutomationError::Code::CommunicationReadPortFailedInvalidHandle
                    throw new ControllerInternalErrorException(17018, 0, string.Empty);
                case 17019: //C++ AutomationError::Code::CommunicationReadPortFailedInsufficientMemory
                    throw new ControllerInternalErrorException(17019, 0, string.Empty);
                case 17020: //C++ AutomationError::Code::CommunicationReadPortFailedReadError
                    throw new ControllerInternalErrorException(17020, 0, string.Empty);
                case 17021: //C++ AutomationError::Code::CommunicationReadPortFailedBuffersExceeded
                    throw new ControllerInternalErrorException(17021, 0, string.Empty);
                case 17022: //C++ AutomationError::Code::CommunicationReadPortFailedInsufficientBuffer
                    throw new ControllerInternalErrorException(17022, 0, string.Empty);
                case 17023: //C++ AutomationError::Code::CommunicationReadPortBadLength
                    throw new ControllerInternalErrorException(17023, 0, string.Empty);
                case 17024: //C++ AutomationError::Code::CommunicationReadPortBadFraming
                    throw new ControllerInternalErrorException(17024, 0, string.Empty);
                case 17025: //C++ AutomationError::Code::CommunicationReadPortMalformed
                    throw new ControllerInternalErrorException(17025, 0, string.Empty);
                case 17026: //C++ AutomationError::Code::CommunicationReadPortBadCRC
                    throw new ControllerInternalErrorException(17026, 0, string.Empty);
                // Every code from 18000 to 18003 throws ControllerOperationException with
                // placeholder details.
                case 18000: //C++ AutomationError::Code::CommunicationTCPConnectFailed
                    throw new ControllerOperationException(18000, 0, string.Empty);
                case 18001: //C++ AutomationError::Code::CommunicationTCPDisonnectFailed
                    throw new ControllerOperationException(18001, 0, string.Empty);
                case 18002: //C++ AutomationError::Code::CommunicationTCPSendFailed
                    throw new ControllerOperationException(18002, 0, string.Empty);
                case 18003: //C++ AutomationError::Code::CommunicationTCPReceiveFailed
                    throw new ControllerOperationException(18003, 0, string.Empty);
                // Code 19000 throws ControllerInternalErrorException. The rest of the 19000 block
                // uses ControllerStateException, except 19002.
                case 19000: //C++ AutomationError::Code::ProgrammingParameterMissing
                    throw new ControllerInternalErrorException(19000, 0, string.Empty);
                // Code 19001 throws ControllerStateException, which the blocks above do not use.
                case 19001: //C++ AutomationError::Code::ProgrammingConditionalNotSatisfied
                    throw new ControllerStateException(19001, 0, string.Empty);
                // Code 19002 throws ControllerOperationException between state-exception cases.
                case 19002: //C++ AutomationError::Code::ProgrammingExecutionTimeout
                    throw new ControllerOperationException(19002, 0, string.Empty);
                // Codes 19003 through 19006 each throw ControllerStateException with placeholder
                // details.
                case 19003: //C++ AutomationError::Code::ProgrammingCallStackNotEmpty
                    throw new ControllerStateException(19003, 0, string.Empty);
                case 19004: //C++ AutomationError::Code::ProgrammingVariableStackNotEmpty
                    throw new ControllerStateException(19004, 0, string.Empty);
                case 19005: //C++ AutomationError::Code::ProgrammingCommandQueueNotEmpty
                    throw new ControllerStateException(19005, 0, string.Empty);
                case 19006: //C++ AutomationError::Code::ProgrammingResponseQueueNotEmpty
                    throw new ControllerStateException(19006, 0, string.Empty);
                // The 20000 block mixes ControllerOperationException and
                // ControllerArgumentException. Code 20004 is the one entry in this block that
                // forwards a token.
                case 20000: //C++ AutomationError::Code::ProgrammingVariableUnderflow
                    throw new ControllerOperationException(20000, 0, string.Empty);
                case 20001: //C++ AutomationError::Code::ProgrammingInvalidTaskState
                    throw new ControllerOperationException(20001, 0, string.Empty);
                case 20002: //C++ AutomationError::Code::ProgrammingInvalidToggleState
                    throw new ControllerOperationException(20002, 0, string.Empty);
                // Code 20003 throws ControllerArgumentException between operation cases.
                case 20003: //C++ AutomationError::Code::ProgrammingInvalidTaskMode
                    throw new ControllerArgumentException(20003, 0, string.Empty);
                // Code 20004 forwards integerToken0. ResolveAndThrow(20004, 9, "m") throws
                // ControllerOperationException(20004, 9, string.Empty).
                case 20004: //C++ AutomationError::Code::CommunicationInvalidTaskMode
                    throw new ControllerOperationException(20004, integerToken0, string.Empty);
                // Codes 20005 and 20006 close the block with ControllerArgumentException.
                case 20005: //C++ AutomationError::Code::ProgrammingInvalidAxisMask
                    throw new ControllerArgumentException(20005, 0, string.Empty);
                case 20006: //C++ AutomationError::Code::MotionInvalidVelocityMode
                    throw new ControllerArgumentException(20006, 0, string.Empty);
                // The 21000 block, from 21000 to 21023, uses three exception types and forwards no
                // tokens.
                case 21000: //C++ AutomationError::Code::ProgrammingInvalidSelectIndex
                    throw new ControllerOperationException(21000, 0, string.Empty);
                case 21001: //C++ AutomationError::Code::ConfigurationInvalidOutput
                    throw new ControllerOperationException(21001, 0, string.Empty);
                // Code 21002 throws ControllerInternalErrorException between operation cases 21001
                // and 21003.
                case 21002: //C++ AutomationError::Code::ConfigurationInvalidInput
                    throw new ControllerInternalErrorException(21002, 0, string.Empty);
                case 21003: //C++ AutomationError::Code::ConfigurationInvalidPortLevel
                    throw new ControllerOperationException(21003, 0, string.Empty);
                case 21004: //C++ AutomationError::Code::ConfigurationInvalidChecksum
                    throw new ControllerOperationException(21004, 0, string.Empty);
                // Codes 21005 through 21007 throw ControllerInternalErrorException.
                case 21005: //C++ AutomationError::Code::ConfigurationNoTaskEntries
                    throw new ControllerInternalErrorException(21005, 0, string.Empty);
                case 21006: //C++ AutomationError::Code::ConfigurationNoAxisEntries
                    throw new ControllerInternalErrorException(21006, 0, string.Empty);
                case 21007: //C++ AutomationError::Code::ConfigurationNoVariableEntries
                    throw new ControllerInternalErrorException(21007, 0, string.Empty);
                // Codes 21008 and 21009 throw ControllerArgumentException.
                case 21008: //C++ AutomationError::Code::ConfigurationInvalidFirmwareVersion
                    throw new ControllerArgumentException(21008, 0, string.Empty);
                case 21009: //C++ AutomationError::Code::ConfigurationNoResolverEntries
                    throw new ControllerArgumentException(21009, 0, string.Empty);
                // Code 21010 throws ControllerOperationException, and 21011 throws the argument
                // type.
                case 21010: //C++ AutomationError::Code::ConfigurationIllegalAmplifierAssignment
                    throw new ControllerOperationException(21010, 0, string.Empty);
                case 21011: //C++ AutomationError::Code::ConfigurationInvalidAxisMapping
                    throw new ControllerArgumentException(21011, 0, string.Empty);
                // Codes 21012 through 21022 throw ControllerOperationException.
                case 21012: //C++ AutomationError::Code::TaskObjectNotDefined
                    throw new ControllerOperationException(21012, 0, string.Empty);
                case 21013: //C++ AutomationError::Code::ModeObjectNotDefined
                    throw new ControllerOperationException(21013, 0, string.Empty);
                case 21014: //C++ AutomationError::Code::VariableObjectNotDefined
                    throw new ControllerOperationException(21014, 0, string.Empty);
                case 21015: //C++ AutomationError::Code::AxisGroupObjectNotDefined
                    throw new ControllerOperationException(21015, 0, string.Empty);
                case 21016: //C++ AutomationError::Code::TaskMappingAlreadyDefined
                    throw new ControllerOperationException(21016, 0, string.Empty);
                case 21017: //C++ AutomationError::Code::ModeMappingAlreadyDefined
                    throw new ControllerOperationException(21017, 0, string.Empty);
                case 21018: //C++ AutomationError::Code::VariableMappingAlreadyDefined
                    throw new ControllerOperationException(21018, 0, string.Empty);
                case 21019: //C++ AutomationError::Code::AxisGroupMappingAlreadyDefined
                    throw new ControllerOperationException(21019, 0, string.Empty);
                case 21020: //C++ AutomationError::Code::TaskObjectAlreadyDefined
                    throw new ControllerOperationException(21020, 0, string.Empty);
                case 21021: //C++ AutomationError::Code::ModeObjectAlreadyDefined
                    throw new ControllerOperationException(21021, 0, string.Empty);
                case 21022: //C++ AutomationError::Code::VariableObjectAlreadyDefined
                    throw new ControllerOperationException(21022, 0, string.Empty);
                // Code 21023 closes the block with ControllerInternalErrorException, unlike 21020
                // to 21022 above it.
                case 21023: //C++ AutomationError::Code::AxisGroupObjectAlreadyDefined
                    throw new ControllerInternalErrorException(21023, 0, string.Empty);
                // The 22000 block forwards stringToken0 at 22002, 22007 and 22010, and
                // integerToken0 at 22006 and 22012; the other codes pass placeholders. Codes
                // 22000, 22001, 22011 and 22013 throw ControllerInternalErrorException and the
                // rest throw ControllerOperationException.
                case 22000: //C++ AutomationError::Code::ConfigurationTableOverwriteDenied
                    throw new ControllerInternalErrorException(22000, 0, string.Empty);
                case 22001: //C++ AutomationError::Code::ConfigurationTableInvalidData
                    throw new ControllerInternalErrorException(22001, 0, string.Empty);
                // Code 22002 forwards stringToken0. For example, (22002, 1, "t") becomes
                // ControllerOperationException(22002, 0, "t").
                case 22002: //C++ AutomationError::Code::ConfigurationTableDoesNotExist
                    throw new ControllerOperationException(22002, 0, stringToken0);
                // Codes 22003 to 22005 pass placeholders.
                case 22003: //C++ AutomationError::Code::ConfigurationTableStringTooLarge
                    throw new ControllerOperationException(22003, 0, string.Empty);
                case 22004: //C++ AutomationError::Code::ConfigurationTableMapToIDDoesNotExist
                    throw new ControllerOperationException(22004, 0, string.Empty);
                case 22005: //C++ AutomationError::Code::ConfigurationTableTypeMismatch
                    throw new ControllerOperationException(22005, 0, string.Empty);
                // Code 22006 forwards integerToken0 rather than the string. For example, (22006,
                // 12, "x") becomes ControllerOperationException(22006, 12, string.Empty).
                case 22006: //C++ AutomationError::Code::ConfigurationTableRowIndexOutOfRange
                    throw new ControllerOperationException(22006, integerToken0, string.Empty);
                // Code 22007 sits right after 22006 yet forwards stringToken0 instead, so the
                // token a caller fills in depends on the exact code.
                case 22007: //C++ AutomationError::Code::ConfigurationTableColumnIndexOutOfRange
                    throw new ControllerOperationException(22007, 0, stringToken0);
                case 22008: //C++ AutomationError::Code::ConfigurationTableColumnNameNotUnqiue
                    throw new ControllerOperationException(22008, 0, string.Empty);
                case 22009: //C++ AutomationError::Code::ConfigurationTableRowNameNotUnqiue
                    throw new ControllerOperationException(22009, 0, string.Empty);
                // Code 22010 forwards stringToken0, like 22002 and 22007.
                case 22010: //C++ AutomationError::Code::ConfigurationTableInvalidColumnWidth
                    throw new ControllerOperationException(22010, 0, stringToken0);
                // Code 22011 throws ControllerInternalErrorException with placeholders.
                case 22011: //C++ AutomationError::Code::ConfigurationTableFileIntegrityCheckFailed
                    throw new ControllerInternalErrorException(22011, 0, string.Empty);
                // Code 22012 forwards integerToken0, like 22006.
                case 22012: //C++ AutomationError::Code::ConfigurationTableInvalidRowForColumn
                    throw new ControllerOperationException(22012, integerToken0, string.Empty);
                case 22013: //C++ AutomationError::Code::ConfigurationTableInvalidEngineeringUnit
                    throw new ControllerInternalErrorException(22013, 0, string.Empty);
                // The 23000 block mixes internal, argument and operation exceptions. Codes 23007
                // and 23008 forward integerToken0.
                case 23000: //C++ AutomationError::Code::ConfigurationAxisNotAvailable
                    throw new ControllerInternalErrorException(23000, 0, string.Empty);
                case 23001: //C++ AutomationError::Code::ConfigurationControlLoopNotAssigned
                    throw new ControllerInternalErrorException(23001, 0, string.Empty);
                case 23002: //C++ AutomationError::Code::ConfigurationControlLoopMultipleAssignments
                    throw new ControllerInternalErrorException(23002, 0, string.Empty);
                // Code 23003 throws ControllerArgumentException.
                case 23003: //C++ AutomationError::Code::ConfigurationAxisOperationNotSupported
                    throw new ControllerArgumentException(23003, 0, string.Empty);
                // Codes 23004 and 23005 throw ControllerOperationException, and 23006 switches
                // back to the internal-error type.
                case 23004: //C++ AutomationError::Code::ConfigurationAxisAlreadyAssigned
                    throw new ControllerOperationException(23004, 0, string.Empty);
                case 23005: //C++ AutomationError::Code::ConfigurationAxisMappingNotDefined
                    throw new ControllerOperationException(23005, 0, string.Empty);
                case 23006: //C++ AutomationError::Code::ConfigurationAxisMappingAxisIndexRollOver
                    throw new ControllerInternalErrorException(23006, 0, string.Empty);
                // Codes 23007 and 23008 each pass integerToken0 through. For example, (23008, 2,
                // "") becomes ControllerOperationException(23008, 2, string.Empty).
                case 23007: //C++ AutomationError::Code::ConfigurationPulmoNotAvailable
                    throw new ControllerOperationException(23007, integerToken0, string.Empty);
                case 23008: //C++ AutomationError::Code::ConfigurationPulmoAlreadyAssigned
                    throw new ControllerOperationException(23008, integerToken0, string.Empty);
                // Codes 24000 through 24009 throw ControllerOperationException with placeholders.
                // The rest of the block mixes internal-error and argument exceptions.
                case 24000: //C++ AutomationError::Code::ControlLoopStop
                    throw new ControllerOperationException(24000, 0, string.Empty);
                case 24001: //C++ AutomationError::Code::ControlLoopInterlockedOn
                    throw new ControllerOperationException(24001, 0, string.Empty);
                case 24002: //C++ AutomationError::Code::ControlLoopInterlockedOff
                    throw new ControllerOperationException(24002, 0, string.Empty);
                case 24003: //C++ AutomationError::Code::ControlLoopInitializeAngleSearch
                    throw new ControllerOperationException(24003, 0, string.Empty);
                case 24004: //C++ AutomationError::Code::ControlLoopIllegalParameter
                    throw new ControllerOperationException(24004, 0, string.Empty);
                case 24005: //C++ AutomationError::Code::ControlLoopCaptureParameters
                    throw new ControllerOperationException(24005, 0, string.Empty);
                case 24006: //C++ AutomationError::Code::ControlLoopStart
                    throw new ControllerOperationException(24006, 0, string.Empty);
                case 24007: //C++ AutomationError::Code::ControlLoopIllegalMode
                    throw new ControllerOperationException(24007, 0, string.Empty);
                case 24008: //C++ AutomationError::Code::ControlLoopParametersNotAvailable
                    throw new ControllerOperationException(24008, 0, string.Empty);
                case 24009: //C++ AutomationError::Code::ControlLoopRemoveAngleSearch
                    throw new ControllerOperationException(24009, 0, string.Empty);
                // Code 24010 throws ControllerInternalErrorException and 24011 throws
                // ControllerArgumentException.
                case 24010: //C++ AutomationError::Code::ControlLoopUnassigned
                    throw new ControllerInternalErrorException(24010, 0, string.Empty);
                case 24011: //C++ AutomationError::Code::ControlLoopAlreadyAssigned
                    throw new ControllerArgumentException(24011, 0, string.Empty);
                // Codes 24012 to 24014 throw ControllerInternalErrorException.
                case 24012: //C++ AutomationError::Code::ControlLoopOutOfRange
                    throw new ControllerInternalErrorException(24012, 0, string.Empty);
                case 24013: //C++ AutomationError::Code::ControlLoopLimitExceeded
                    throw new ControllerInternalErrorException(24013, 0, string.Empty);
                case 24014: //C++ AutomationError::Code::ControlLoopAssignmentMismatch
                    throw new ControllerInternalErrorException(24014, 0, string.Empty);
                // Codes 24015 to 24018 throw ControllerArgumentException.
                case 24015: //C++ AutomationError::Code::ControlLoopProportionalPolarity
                    throw new ControllerArgumentException(24015, 0, string.Empty);
                case 24016: //C++ AutomationError::Code::ControlLoopConfigurationMismatch
                    throw new ControllerArgumentException(24016, 0, string.Empty);
                case 24017: //C++ AutomationError::Code::ControlLoopAxisAlreadyAssigned
                    throw new ControllerArgumentException(24017, 0, string.Empty);
                case 24018: //C++ AutomationError::Code::ControlLoopNotAssigned
                    throw new ControllerArgumentException(24018, 0, string.Empty);
                // Code 24019 closes the block with ControllerOperationException.
                case 24019: //C++ AutomationError::Code::ControlLoopAdaptiveResetFault
                    throw new ControllerOperationException(24019, 0, string.Empty);
                // Both codes in the 25000 block throw ControllerOperationException with
                // placeholders.
                case 25000: //C++ AutomationError::Code::ConfigurationAxisAssignedToRemoteSlot
                    throw new ControllerOperationException(25000, 0, string.Empty);
                case 25001: //C++ AutomationError::Code::ConfigurationAxisAssignedToLocalSlot
                    throw new ControllerOperationException(25001, 0, string.Empty);
                // The 26000 block, from 26000 to 26018, uses operation, internal-error and stopped
                // exceptions and forwards no tokens.
                case 26000: //C++ AutomationError::Code::MotionVectorInvalidAxisGroup
                    throw new ControllerOperationException(26000, 0, string.Empty);
                case 26001: //C++ AutomationError::Code::MotionVectorInvalidState
                    throw new ControllerOperationException(26001, 0, string.Empty);
                // Code 26002 throws ControllerInternalErrorException between operation cases.
                case 26002: //C++ AutomationError::Code::MotionVectorInvalidType
                    throw new ControllerInternalErrorException(26002, 0, string.Empty);
                case 26003: //C++ AutomationError::Code::MotionVectorIllegalMoveLocation
                    throw new ControllerOperationException(26003, 0, string.Empty);
                case 26004: //C++ AutomationError::Code::MotionVectorInvalidSegmentLength
                    throw new ControllerOperationException(26004, 0, string.Empty);
                case 26005: //C++ AutomationError::Code::MotionVectorInvalidEvent
                    throw new ControllerOperationException(26005, 0, string.Empty);
                case 26006: //C++ AutomationError::Code::MotionVectorEmptyQueueExit
                    throw new ControllerOperationException(26006, 0, string.Empty);
                // Code 26007 throws ControllerInternalErrorException; 26008 to 26010 return to the
                // operation type.
                case 26007: //C++ AutomationError::Code::MotionVectorInvalidModeSetup
                    throw new ControllerInternalErrorException(26007, 0, string.Empty);
                case 26008: //C++ AutomationError::Code::MotionVectorAxisGroupInMotion
                    throw new ControllerOperationException(26008, 0, string.Empty);
                case 26009: //C++ AutomationError::Code::MotionVectorInvalidParameter
                    throw new ControllerOperationException(26009, 0, string.Empty);
                case 26010: //C++ AutomationError::Code::MotionVectorForcedEnable
                    throw new ControllerOperationException(26010, 0, string.Empty);
                // Codes 26011 and 26012 throw ControllerInternalErrorException.
                case 26011: //C++ AutomationError::Code::MotionVectorSequenceComplete
                    throw new ControllerInternalErrorException(26011, 0, string.Empty);
                case 26012: //C++ AutomationError::Code::MotionVectorStopped
                    throw new ControllerInternalErrorException(26012, 0, string.Empty);
                // Code 26013 throws ControllerStoppedException, a type the earlier blocks do not
                // use. A handler that catches only operation exceptions for this block would not
                // see it unless the types are related.
                case 26013: //C++ AutomationError::Code::MotionVectorCanceled
                    throw new ControllerStoppedException(26013, 0, string.Empty);
                // Codes 26014 and 26015 return to ControllerOperationException.
                case 26014: //C++ AutomationError::Code::MotionVectorReinitializationNeeded
                    throw new ControllerOperationException(26014, 0, string.Empty);
                case 26015: //C++ AutomationError::Code::MotionVectorZeroVelocityDenied
                    throw new ControllerOperationException(26015, 0, string.Empty);
                // Codes 26016 and 26017 throw ControllerInternalErrorException, and 26018 closes
                // the block with the operation type.
                case 26016: //C++ AutomationError::Code::MotionVectorUnexpectedIdle
                    throw new ControllerInternalErrorException(26016, 0, string.Empty);
                case 26017: //C++ AutomationError::Code::MotionVectorInvalidInFault
                    throw new ControllerInternalErrorException(26017, 0, string.Empty);
                case 26018: //C++ AutomationError::Code::MotionVectorInvalidStopSetting
                    throw new ControllerOperationException(26018, 0, string.Empty);
                // Code 27000 throws ControllerOperationException and 27001 throws
                // ControllerInternalErrorException.
                case 27000: //C++ AutomationError::Code::ConfigurationGenerationCorrupt
                    throw new ControllerOperationException(27000, 0, string.Empty);
                case 27001: //C++ AutomationError::Code::ConfigurationGenerationInvalidZip
                    throw new ControllerInternalErrorException(27001, 0, string.Empty);
                // Every code in the 28000 block throws ControllerOperationException.
                case 28000: //C++ AutomationError::Code::MrimFeatureIllegalOperation
                    throw new ControllerOperationException(28000, 0, string.Empty);
                case 28001: //C++ AutomationError::Code::MrimVersionMismatch
                    throw new ControllerOperationException(28001, 0, string.Empty);
                case 28002: //C++ AutomationError::Code::MrimProductMismatch
                    throw new ControllerOperationException(28002, 0, string.Empty);
                // The 29000 block forwards integerToken0 at 29000, 29009, 29010 and 29012, always
                // with ControllerInternalErrorException. Other codes pass 0. For example, (29000,
                // 3, "p") becomes ControllerInternalErrorException(29000, 3, string.Empty).
                case 29000: //C++ AutomationError::Code::InvalidParameter
                    throw new ControllerInternalErrorException(29000, integerToken0, string.Empty);
                // Code 29001 throws ControllerOperationException and 29002 throws the
                // internal-error type.
                case 29001: //C++ AutomationError::Code::AlarmLogCleared
                    throw new ControllerOperationException(29001, 0, string.Empty);
                case 29002: //C++ AutomationError::Code::InvalidFeatureEnum
                    throw new ControllerInternalErrorException(29002, 0, string.Empty);
                // Codes 29003 and 29004 throw ControllerOperationException.
                case 29003: //C++ AutomationError::Code::InvalidFeatureOption
                    throw new ControllerOperationException(29003, 0, string.Empty);
                case 29004: //C++ AutomationError::Code::UserFaulted
                    throw new ControllerOperationException(29004, 0, string.Empty);
                // Code 29005 throws ControllerInternalErrorException, then 29006 switches to the
                // operation type.
                case 29005: //C++ AutomationError::Code::InstructionKeyMismatch
                    throw new ControllerInternalErrorException(29005, 0, string.Empty);
                case 29006: //C++ AutomationError::Code::ActivityBufferStateCommandCancelled
                    throw new ControllerOperationException(29006, 0, string.Empty);
                // Codes 29007 and 29008 throw ControllerInternalErrorException with placeholders.
                case 29007: //C++ AutomationError::Code::TaskBuilderBlockOverwrite
                    throw new ControllerInternalErrorException(29007, 0, string.Empty);
                case 29008: //C++ AutomationError::Code::InRetentiveChecksumMismatch
                    throw new ControllerInternalErrorException(29008, 0, string.Empty);
                // Codes 29009 and 29010 forward integerToken0.
                case 29009: //C++ AutomationError::Code::CriticalTasksQueueFull
                    throw new ControllerInternalErrorException(29009, integerToken0, string.Empty);
                case 29010: //C++ AutomationError::Code::CriticalTasksTokenDependent
                    throw new ControllerInternalErrorException(29010, integerToken0, string.Empty);
                // Code 29011 passes 0, between codes that do forward the integer token.
                case 29011: //C++ AutomationError::Code::CriticalTasksSystemFault
                    throw new ControllerInternalErrorException(29011, 0, string.Empty);
                // Code 29012 forwards integerToken0, while 29013 passes 0.
                case 29012: //C++ AutomationError::Code::CriticalTasksControllerAbort
                    throw new ControllerInternalErrorException(29012, integerToken0, string.Empty);
                case 29013: //C++ AutomationError::Code::CriticalTasksBrownout
                    throw new ControllerInternalErrorException(29013, 0, string.Empty);
                // Code 29014 throws ControllerOperationException; 29015 to 29018 throw the
                // internal-error type.
                case 29014: //C++ AutomationError::Code::DriveControlClientInitialized
                    throw new ControllerOperationException(29014, 0, string.Empty);
                case 29015: //C++ AutomationError::Code::TaskConfigurationLoadFailure
                    throw new ControllerInternalErrorException(29015, 0, string.Empty);
                case 29016: //C++ AutomationError::Code::PlatformConfigurationLoadFailure
                    throw new ControllerInternalErrorException(29016, 0, string.Empty);
                case 29017: //C++ AutomationError::Code::AcsLinkConfigLoadFailure
                    throw new ControllerInternalErrorException(29017, 0, string.Empty);
                case 29018: //C++ AutomationError::Code::ApplicationBrowserConfigLoadFailure
                    throw new ControllerInternalErrorException(29018, 0, string.Empty);
                // The 30000 block mixes argument, internal-error and operation exceptions and
                // forwards no tokens.
                case 30000: //C++ AutomationError::Code::VariablesInvalidState
                    throw new ControllerArgumentException(30000, 0, string.Empty);
                // Code 30001 throws ControllerInternalErrorException and 30002 throws the argument
                // type.
                case 30001: //C++ AutomationError::Code::RegionMapAlreadyDefined
                    throw new ControllerInternalErrorException(30001, 0, string.Empty);
                case 30002: //C++ AutomationError::Code::VariablesMatrixQueueTooLarge
                    throw new ControllerArgumentException(30002, 0, string.Empty);
                // Codes 30003 to 30005 throw ControllerOperationException.
                case 30003: //C++ AutomationError::Code::VariablesImageTopLeftConfigInvalid
                    throw new ControllerOperationException(30003, 0, string.Empty);
                case 30004: //C++ AutomationError::Code::VariablesOutOfBandLengthExceeded
                    throw new ControllerOperationException(30004, 0, string.Empty);
                case 30005: //C++ AutomationError::Code::VariablesOutOfBandUnavailable
                    throw new ControllerOperationException(30005, 0, string.Empty);
                // Code 31000 throws ControllerOperationException. Codes 31001 to 31011 and 31019
                // to 31021 throw ControllerInternalErrorException. Codes 31012 to 31018 throw
                // ControllerOperationException.
                case 31000: //C++ AutomationError::Code::ConfigurationPhysicalConnectionFailure
                    throw new ControllerOperationException(31000, 0, string.Empty);
                case 31001: //C++ AutomationError::Code::TransformNoPositionSlot
                    throw new ControllerInternalErrorException(31001, 0, string.Empty);
                case 31002: //C++ AutomationError::Code::TransformAxesNotAssigned
                    throw new ControllerInternalErrorException(31002, 0, string.Empty);
                case 31003: //C++ AutomationError::Code::TransformAxesAssignMismatch
                    throw new ControllerInternalErrorException(31003, 0, string.Empty);
                case 31004: //C++ AutomationError::Code::TransformNoTransformsAvailable
                    throw new ControllerInternalErrorException(31004, 0, string.Empty);
                case 31005: //C++ AutomationError::Code::TransformLimitExceeded
                    throw new ControllerInternalErrorException(31005, 0, string.Empty);
                case 31006: //C++ AutomationError::Code::TransformInvalidTool
                    throw new ControllerInternalErrorException(31006, 0, string.Empty);
                case 31007: //C++ AutomationError::Code::TransformInvalidEnableInput
                    throw new ControllerInternalErrorException(31007, 0, string.Empty);
                case 31008: //C++ AutomationError::Code::TransformInvalidReport
                    throw new ControllerInternalErrorException(31008, 0, string.Empty);
                case 31009: //C++ AutomationError::Code::TransformExistingAxesMask
                    throw new ControllerInternalErrorException(31009, 0, string.Empty);
                case 31010: //C++ AutomationError::Code::MotionTransformCurrentForward
                    throw new ControllerInternalErrorException(31010, 0, string.Empty);
                case 31011: //C++ AutomationError::Code::TransformAxesMovementForward
                    throw new ControllerInternalErrorException(31011, 0, string.Empty);
                // Codes 31012 through 31018 form a run of operation exceptions.
                case 31012: //C++ AutomationError::Code::TransformForbiddenMethodForward
                    throw new ControllerOperationException(31012, 0, string.Empty);
                case 31013: //C++ AutomationError::Code::TransformOpenFailedForward
                    throw new ControllerOperationException(31013, 0, string.Empty);
                case 31014: //C++ AutomationError::Code::TransformNotEnabledForward
                    throw new ControllerOperationException(31014, 0, string.Empty);
                case 31015: //C++ AutomationError::Code::TransformAxesNotAssignedForward
                    throw new ControllerOperationException(31015, 0, string.Empty);
                case 31016: //C++ AutomationError::Code::TransformInconsistentAxisGroupsForward
                    throw new ControllerOperationException(31016, 0, string.Empty);
                case 31017: //C++ AutomationError::Code::TransformAppiDisconnectForward
                    throw new ControllerOperationException(31017, 0, string.Empty);
                case 31018: //C++ AutomationError::Code::TransformAppiServerExceptionForward
                    throw new ControllerOperationException(31018, 0, string.Empty);
                // Codes 31019 and 31020 throw ControllerInternalErrorException with placeholders.
                case 31019: //C++ AutomationError::Code::TransformUnknownException
                    throw new ControllerInternalErrorException(31019, 0, string.Empty);
                case 31020: //C++ AutomationError::Code::TransformIdleExpected
                    throw new ControllerInternalErrorException(31020, 0, string.Empty);
                // Code 31021 forwards stringToken0. For example, (31021, 0, "msg") becomes
                // ControllerInternalErrorException(31021, 0, "msg").
                case 31021: //C++ AutomationError::Code::TransformOpenFailedManagedException
                    throw new ControllerInternalErrorException(31021, 0, stringToken0);
                // Every code from 32000 to 32009 throws ControllerOperationException with
                // placeholder details.
                case 32000: //C++ AutomationError::Code::DiagnosticsResultsLog
                    throw new ControllerOperationException(32000, 0, string.Empty);
                case 32001: //C++ AutomationError::Code::DiagnosticsToneLog
                    throw new ControllerOperationException(32001, 0, string.Empty);
                case 32002: //C++ AutomationError::Code::DiagnosticsResultsGraph
                    throw new ControllerOperationException(32002, 0, string.Empty);
                case 32003: //C++ AutomationError::Code::DiagnosticsToneGraph
                    throw new ControllerOperationException(32003, 0, string.Empty);
                case 32004: //C++ AutomationError::Code::DiagnosticsInplaceFeedbackFault
                    throw new ControllerOperationException(32004, 0, string.Empty);
                case 32005: //C++ AutomationError::Code::DiagnosticsInplaceGraphWrittenLog
                    throw new ControllerOperationException(32005, 0, string.Empty);
                case 32006: //C++ AutomationError::Code::DiagnosticsInplaceLogWrittenLog
                    throw new ControllerOperationException(32006, 0, string.Empty);
                case 32007: //C++ AutomationError::Code::DiagnosticsInplaceGraphWrittenGraph
                    throw new ControllerOperationException(32007, 0, string.Empty);
                case 32008: //C++ AutomationError::Code::TaskInvalidRuntimeLocation
                    throw new ControllerOperationException(32008, 0, string.Empty);
                case 32009: //C++ AutomationError::Code::TaskRejectedByCoreAffinity
                    throw new ControllerOperationException(32009, 0, string.Empty);
                // Every code in the 33000 block throws ControllerOperationException.
                case 33000: //C++ AutomationError::Code::IoCfuConfigurationInvalidModuleId
                    throw new ControllerOperationException(33000, 0, string.Empty);
                case 33001: //C++ AutomationError::Code::IoCfuConfigurationModuleNotDetected
                    throw new ControllerOperationException(33001, 0, string.Empty);
                case 33002: //C++ AutomationError::Code::IoCfuConfigurationModuleTypeMismatch
                    throw new ControllerOperationException(33002, 0, string.Empty);
                case 33003: //C++ AutomationError::Code::IoCfuConfigurationModulesNotConsecutive
                    throw new ControllerOperationException(33003, 0, string.Empty);
                // Every code from 34000 to 34013 throws ControllerOperationException with no
                // detail forwarded.
                case 34000: //C++ AutomationError::Code::FirmwareCommandedWithoutEnable
                    throw new ControllerOperationException(34000, 0, string.Empty);
                case 34001: //C++ AutomationError::Code::FirmwareMotionHoldAlreadyActive
                    throw new ControllerOperationException(34001, 0, string.Empty);
                case 34002: //C++ AutomationError::Code::FirmwareInvalidArgument
                    throw new ControllerOperationException(34002, 0, string.Empty);
                case 34003: //C++ AutomationError::Code::FirmwareNotConfigured
                    throw new ControllerOperationException(34003, 0, string.Empty);
                case 34004: //C++ AutomationError::Code::FirmwareEcatInitFailed
                    throw new ControllerOperationException(34004, 0, string.Empty);
                case 34005: //C++ AutomationError::Code::FirmwareInvalidParameter
                    throw new ControllerOperationException(34005, 0, string.Empty);
                case 34006: //C++ AutomationError::Code::FirmwareInvalidPcap
                    throw new ControllerOperationException(34006, 0, string.Empty);
                case 34007: //C++ AutomationError::Code::FirmwareAxisBusError
                    throw new ControllerOperationException(34007, 0, string.Empty);
                case 34008: //C++ AutomationError::Code::FirmwareAxisDisabled
                    throw new ControllerOperationException(34008, 0, string.Empty);
                case 34009: //C++ AutomationError::Code::FirmwareCommandRejected
                    throw new ControllerOperationException(34009, 0, string.Empty);
                case 34010: //C++ AutomationError::Code::FirmwareHwConfigureError
                    throw new ControllerOperationException(34010, 0, string.Empty);
                case 34011: //C++ AutomationError::Code::FirmwareInhibitError
                    throw new ControllerOperationException(34011, 0, string.Empty);
                case 34012: //C++ AutomationError::Code::FirmwareFileSystemError
                    throw new ControllerOperationException(34012, 0, string.Empty);
                case 34013: //C++ AutomationError::Code::FirmwareLocationReset
                    throw new ControllerOperationException(34013, 0, string.Empty);
                // Code 35000 stands alone in its block and throws ControllerOperationException.
                case 35000: //C++ AutomationError::Code::CpuPowerMisconfigured
                    throw new ControllerOperationException(35000, 0, string.Empty);
                // Both codes in the 36000 block throw ControllerArgumentException.
                case 36000: //C++ AutomationError::Code::ConfigurationAxisGroupRotateArgNotDefined
                    throw new ControllerArgumentException(36000, 0, string.Empty);
                case 36001: //C++ AutomationError::Code::ConfigurationAxisGroupRotateArgOutOfRange
                    throw new ControllerArgumentException(36001, 0, string.Empty);
                // Every code from 37000 to 37004 throws ControllerOperationException.
                case 37000: //C++ AutomationError::Code::SafetySystemConfigurationFact
                    throw new ControllerOperationException(37000, 0, string.Empty);
                case 37001: //C++ AutomationError::Code::SafetySystemConfigurationFault
                    throw new ControllerOperationException(37001, 0, string.Empty);
                case 37002: //C++ AutomationError::Code::SafetySystemConfigurationInvalidInput
                    throw new ControllerOperationException(37002, 0, string.Empty);
                case 37003: //C++ AutomationError::Code::SafetySystemConfigurationIdResetRequired
                    throw new ControllerOperationException(37003, 0, string.Empty);
                case 37004: //C++ AutomationError::Code::SafetySystemConfigurationUnauthorized
                    throw new ControllerOperationException(37004, 0, string.Empty);
                // Code 38000 throws ControllerOperationException and 38001 throws
                // ControllerArgumentException.
                case 38000: //C++ AutomationError::Code::ProductLicenseNotValid
                    throw new ControllerOperationException(38000, 0, string.Empty);
                case 38001: //C++ AutomationError::Code::ProductLicenseInvalidFormat
                    throw new ControllerArgumentException(38001, 0, string.Empty);
                // Codes 39000 to 39003 throw ControllerOperationException.
                case 39000: //C++ AutomationError::Code::OnboardFileInvalid
                    throw new ControllerOperationException(39000, 0, string.Empty);
                case 39001: //C++ AutomationError::Code::OnboardFileNameTooLarge
                    throw new ControllerOperationException(39001, 0, string.Empty);
                case 39002: //C++ AutomationError::Code::OnboardFileNotCreatedForWrite
                    throw new ControllerOperationException(39002, 0, string.Empty);
                case 39003: //C++ AutomationError::Code::OnboardFileFailedDelete
                    throw new ControllerOperationException(39003, 0, string.Empty);
                // Codes 39004 and 39005 throw ControllerInternalErrorException in the middle of
                // the 39000 block.
                case 39004: //C++ AutomationError::Code::AcsLinkConnectionFailed
                    throw new ControllerInternalErrorException(39004, 0, string.Empty);
                case 39005: //C++ AutomationError::Code::AcsLinkErrorMessage
                    throw new ControllerInternalErrorException(39005, 0, string.Empty);
                // Codes 39006 and 39007 return to ControllerOperationException.
                case 39006: //C++ AutomationError::Code::OnboardFileDeleted
                    throw new ControllerOperationException(39006, 0, string.Empty);
                case 39007: //C++ AutomationError::Code::OnboardFileAlreadyOpened
                    throw new ControllerOperationException(39007, 0, string.Empty);
                // Codes 39008 and 39009 close the block with ControllerInternalErrorException.
                case 39008: //C++ AutomationError::Code::OnboardFileNotOpened
                    throw new ControllerInternalErrorException(39008, 0, string.Empty);
                case 39009: //C++ AutomationError::Code::OnboardFileFailedDownload
                    throw new ControllerInternalErrorException(39009, 0, string.Empty);
                // The 40000 block throws ControllerInternalErrorException for every code except
                // 40006 and 40007.
                case 40000: //C++ AutomationError::Code::DagConfigurationWritePdoQueueOverflow
                    throw new ControllerInternalErrorException(40000, 0, string.Empty);
                case 40001: //C++ AutomationError::Code::DagConfigurationWritePdoOverflow
                    throw new ControllerInternalErrorException(40001, 0, string.Empty);
                case 40002: //C++ AutomationError::Code::DagConfigurationReadPdoOverflow
                    throw new ControllerInternalErrorException(40002, 0, string.Empty);
                case 40003: //C++ AutomationError::Code::DagConfigurationWritePdoSizeMismatch
                    throw new ControllerInternalErrorException(40003, 0, string.Empty);
                case 40004: //C++ AutomationError::Code::DagConfigurationReadPdoRemap
                    throw new ControllerInternalErrorException(40004, 0, string.Empty);
                case 40005: //C++ AutomationError::Code::DagConfigurationReadDuplicate
                    throw new ControllerInternalErrorException(40005, 0, string.Empty);
                // Codes 40006 and 40007 throw ControllerOperationException.
                case 40006: //C++ AutomationError::Code::DagConfigurationInvalidWatchdogTime
                    throw new ControllerOperationException(40006, 0, string.Empty);
                case 40007: //C++ AutomationError::Code::DagConfigurationInvalidSyncLatchMode
                    throw new ControllerOperationException(40007, 0, string.Empty);
                // Codes 40008 to 40010 return to ControllerInternalErrorException.
                case 40008: //C++ AutomationError::Code::DagConfigurationWritePdoDatatypeMismatch
                    throw new ControllerInternalErrorException(40008, 0, string.Empty);
                case 40009: //C++ AutomationError::Code::DagConfigurationReadPdoDatatypeMismatch
                    throw new ControllerInternalErrorException(40009, 0, string.Empty);
                case 40010: //C++ AutomationError::Code::DagConfigurationTypeNotSupported
                    throw new ControllerInternalErrorException(40010, 0, string.Empty);
                // Code 41000 throws ControllerOperationException; 41001 and 41002 throw the
                // internal-error type.
                case 41000: //C++ AutomationError::Code::MotionPhasedArcRadiusError
                    throw new ControllerOperationException(41000, 0, string.Empty);
                case 41001: //C++ AutomationError::Code::MotionPhasedArcRadiusZero
                    throw new ControllerInternalErrorException(41001, 0, string.Empty);
                case 41002: //C++ AutomationError::Code::MotionPhasedArcRadiusMoveClose
                    throw new ControllerInternalErrorException(41002, 0, string.Empty);
                // Every code in the 42000 block throws ControllerOperationException.
                case 42000: //C++ AutomationError::Code::MotionPhasedArcRadiusEndpointUnreachable
                    throw new ControllerOperationException(42000, 0, string.Empty);
                case 42001: //C++ AutomationError::Code::MotionPhasedArcCenterEndpointUnreachable
                    throw new ControllerOperationException(42001, 0, string.Empty);
                case 42002: //C++ AutomationError::Code::MotionPhasedArcSingleRadiusEndpointUnreachable
                    throw new ControllerOperationException(42002, 0, string.Empty);
                // The 43000 block, from 43000 to 43023, uses operation, internal-error and
                // argument exceptions and forwards no tokens.
                case 43000: //C++ AutomationError::Code::PiezoSoftwareError
                    throw new ControllerOperationException(43000, 0, string.Empty);
                case 43001: //C++ AutomationError::Code::PiezoInitFailureArgument
                    throw new ControllerOperationException(43001, 0, string.Empty);
                case 43002: //C++ AutomationError::Code::PiezoArgumentOutOfRange
                    throw new ControllerOperationException(43002, 0, string.Empty);
                case 43003: //C++ AutomationError::Code::PiezoInvalidValue
                    throw new ControllerOperationException(43003, 0, string.Empty);
                case 43004: //C++ AutomationError::Code::PiezoInvalidCommand
                    throw new ControllerOperationException(43004, 0, string.Empty);
                case 43005: //C++ AutomationError::Code::PiezoHardwareFault
                    throw new ControllerOperationException(43005, 0, string.Empty);
                case 43006: //C++ AutomationError::Code::PiezoApiCommunicationError
                    throw new ControllerOperationException(43006, 0, string.Empty);
                case 43007: //C++ AutomationError::Code::PiezoApiServerCommunicationError
                    throw new ControllerOperationException(43007, 0, string.Empty);
                // Code 43008 throws ControllerInternalErrorException.
                case 43008: //C++ AutomationError::Code::PiezoApiServerNoResponse
                    throw new ControllerInternalErrorException(43008, 0, string.Empty);
                // Code 43009 throws ControllerArgumentException and 43010 throws the operation
                // type.
                case 43009: //C++ AutomationError::Code::PiezoCouldNotLoadReasonFile
                    throw new ControllerArgumentException(43009, 0, string.Empty);
                case 43010: //C++ AutomationError::Code::PiezoCouldNotAccessAxis
                    throw new ControllerOperationException(43010, 0, string.Empty);
                // Codes 43011 through 43018 throw ControllerArgumentException.
                case 43011: //C++ AutomationError::Code::PiezoReceivedUnexpectedMessage
                    throw new ControllerArgumentException(43011, 0, string.Empty);
                case 43012: //C++ AutomationError::Code::PiezoReadReasonFileCouldNotFindFile
                    throw new ControllerArgumentException(43012, 0, string.Empty);
                case 43013: //C++ AutomationError::Code::PiezoReadReasonFileCouldNotAccessFile
                    throw new ControllerArgumentException(43013, 0, string.Empty);
                case 43014: //C++ AutomationError::Code::PiezoWriteReasonFileCouldNotCreateFile
                    throw new ControllerArgumentException(43014, 0, string.Empty);
                case 43015: //C++ AutomationError::Code::PiezoWriteReasonFileCouldNotAccessFile
                    throw new ControllerArgumentException(43015, 0, string.Empty);
                case 43016: //C++ AutomationError::Code::PiezoReceivedInvalidType
                    throw new ControllerArgumentException(43016, 0, string.Empty);
                case 43017: //C++ AutomationError::Code::PiezoReceivedInvalidResult
                    throw new ControllerArgumentException(43017, 0, string.Empty);
                case 43018: //C++ AutomationError::Code::PiezoReceivedInvalidParameterCount
                    throw new ControllerArgumentException(43018, 0, string.Empty);
                // Codes 43019 to 43021 throw ControllerOperationException.
                case 43019: //C++ AutomationError::Code::PiezoDriveOverCurrentFault
                    throw new ControllerOperationException(43019, 0, string.Empty);
                case 43020: //C++ AutomationError::Code::PiezoDriveOverTemperatureFault
                    throw new ControllerOperationException(43020, 0, string.Empty);
                case 43021: //C++ AutomationError::Code::PiezoDriveStartUpBootFault
                    throw new ControllerOperationException(43021, 0, string.Empty);
                // Code 43022 throws ControllerArgumentException and 43023 throws the operation
                // type.
                case 43022: //C++ AutomationError::Code::PiezoSensorScalingInvalid
                    throw new ControllerArgumentException(43022, 0, string.Empty);
                case 43023: //C++ AutomationError::Code::PiezoDriveDisconnectFault
                    throw new ControllerOperationException(43023, 0, string.Empty);
                // Code 44000 throws ControllerOperationException, 45000 throws the internal-error
                // type, and 46000 throws the operation type.
                case 44000: //C++ AutomationError::Code::SpindleAngleNotDetected
                    throw new ControllerOperationException(44000, 0, string.Empty);
                case 45000: //C++ AutomationError::Code::CallStackOverflow
                    throw new ControllerInternalErrorException(45000, 0, string.Empty);
                case 46000: //C++ AutomationError::Code::PositionCheckPositionMismatch
                    throw new ControllerOperationException(46000, 0, string.Empty);
                // Every code from 47000 to 47004 throws ControllerArgumentException.
                case 47000: //C++ AutomationError::Code::TaskStatusActivityAxisNotOn
                    throw new ControllerArgumentException(47000, 0, string.Empty);
                case 47001: //C++ AutomationError::Code::TaskStatusActivityAxisNotHomed
                    throw new ControllerArgumentException(47001, 0, string.Empty);
                case 47002: //C++ AutomationError::Code::TaskStatusActivityAxisBusy
                    throw new ControllerArgumentException(47002, 0, string.Empty);
                case 47003: //C++ AutomationError::Code::TaskStatusActivityAxisInterlockOff
                    throw new ControllerArgumentException(47003, 0, string.Empty);
                case 47004: //C++ AutomationError::Code::TaskStatusActivityInvalidOperation
                    throw new ControllerArgumentException(47004, 0, string.Empty);
                // The 48000 block alternates, with argument exceptions at 48000 and 48002 and
                // operation exceptions at 48001 and 48003.
                case 48000: //C++ AutomationError::Code::ConfigurationInvalidBufferName
                    throw new ControllerArgumentException(48000, 0, string.Empty);
                case 48001: //C++ AutomationError::Code::ConfigurationBufferNameDoesNotExist
                    throw new ControllerOperationException(48001, 0, string.Empty);
                case 48002: //C++ AutomationError::Code::ConfigurationInvalidBufferFunction
                    throw new ControllerArgumentException(48002, 0, string.Empty);
                case 48003: //C++ AutomationError::Code::ConfigurationBufferAlreadyExists
                    throw new ControllerOperationException(48003, 0, string.Empty);
                // Every code from 49000 to 49004 throws ControllerInternalErrorException.
                case 49000: //C++ AutomationError::Code::BlockStatusHeartbeatTimeout
                    throw new ControllerInternalErrorException(49000, 0, string.Empty);
                case 49001: //C++ AutomationError::Code::BlockStatusInvalidPacketFormat
                    throw new ControllerInternalErrorException(49001, 0, string.Empty);
                case 49002: //C++ AutomationError::Code::BlockStatusTaskTimeout
                    throw new ControllerInternalErrorException(49002, 0, string.Empty);
                case 49003: //C++ AutomationError::Code::BlockStatusFirmwareReplyTimeout
                    throw new ControllerInternalErrorException(49003, 0, string.Empty);
                case 49004: //C++ AutomationError::Code::BlockStatusInvalidClearRequest
                    throw new ControllerInternalErrorException(49004, 0, string.Empty);
                // The 50000 block mixes operation and internal-error exceptions: internal at 50001
                // and 50004, operation at the others.
                case 50000: //C++ AutomationError::Code::IoModuleConfigRejected
                    throw new ControllerOperationException(50000, 0, string.Empty);
                case 50001: //C++ AutomationError::Code::IoModuleInvalidConfiguration
                    throw new ControllerInternalErrorException(50001, 0, string.Empty);
                case 50002: //C++ AutomationError::Code::IoModuleInvalidProduct
                    throw new ControllerOperationException(50002, 0, string.Empty);
                case 50003: //C++ AutomationError::Code::IoModuleOutputDataPdoMismatch
                    throw new ControllerOperationException(50003, 0, string.Empty);
                case 50004: //C++ AutomationError::Code::IoModuleInputDataPdoMismatch
                    throw new ControllerInternalErrorException(50004, 0, string.Empty);
                // Code 51000 forwards integerToken0. For example, (51000, 8, "") becomes
                // ControllerOperationException(51000, 8, string.Empty).
                case 51000: //C++ AutomationError::Code::SlaveStateError
                    throw new ControllerOperationException(51000, integerToken0, string.Empty);
                // Every code in the 52000 block throws ControllerArgumentException.
                case 52000: //C++ AutomationError::Code::TestTcpIpConnectionFailed
                    throw new ControllerArgumentException(52000, 0, string.Empty);
                case 52001: //C++ AutomationError::Code::TestTcpIpTransmitFailed
                    throw new ControllerArgumentException(52001, 0, string.Empty);
                case 52002: //C++ AutomationError::Code::TestTcpIpReceiveFailed
                    throw new ControllerArgumentException(52002, 0, string.Empty);
                case 52003: //C++ AutomationError::Code::TestTcpIpComparisonFailed
                    throw new ControllerArgumentException(52003, 0, string.Empty);
                // Code 53000 throws ControllerOperationException, 53001 to 53003 throw the
                // argument type, and 53004 and 53005 throw the operation type.
                case 53000: //C++ AutomationError::Code::ProgramBinMemcpyFailed
                    throw new ControllerOperationException(53000, 0, string.Empty);
                case 53001: //C++ AutomationError::Code::UnhandledExceptionOnlinePath
                    throw new ControllerArgumentException(53001, 0, string.Empty);
                case 53002: //C++ AutomationError::Code::UnhandledExceptionOfflinePath
                    throw new ControllerArgumentException(53002, 0, string.Empty);
                case 53003: //C++ AutomationError::Code::UnhandledExceptionOfflineMotion
                    throw new ControllerArgumentException(53003, 0, string.Empty);
                case 53004: //C++ AutomationError::Code::BlockedSaferQuadraticCapMathError
                    throw new ControllerOperationException(53004, 0, string.Empty);
                case 53005: //C++ AutomationError::Code::BlockedSaferQuadraticRelaxedFormMathError
                    throw new ControllerOperationException(53005, 0, string.Empty);
                // Code 54000 throws ControllerAxisAbortException, which the surrounding codes do
                // not use.
                case 54000: //C++ AutomationError::Code::MotionAxisDisabled
                    throw new ControllerAxisAbortException(54000, 0, string.Empty);
                // Code 54001 throws ControllerOperationException.
                case 54001: //C++ AutomationError::Code::MotionIllegalOperation
                    throw new ControllerOperationException(54001, 0, string.Empty);
                // Every code from 55000 to 55015 throws ControllerOperationException with
                // placeholder details.
                case 55000: //C++ AutomationError::Code::PositionCompareDisabled
                    throw new ControllerOperationException(55000, 0, string.Empty);
                case 55001: //C++ AutomationError::Code::PositionCompareMaximumRateExceeded
                    throw new ControllerOperationException(55001, 0, string.Empty);
                case 55002: //C++ AutomationError::Code::PositionCompareParameterNotSet
                    throw new ControllerOperationException(55002, 0, string.Empty);
                case 55003: //C++ AutomationError::Code::PositionCompareGpioNotAvailable
                    throw new ControllerOperationException(55003, 0, string.Empty);
                case 55004: //C++ AutomationError::Code::PositionCompareAxisNotAvailable
                    throw new ControllerOperationException(55004, 0, string.Empty);
                case 55005: //C++ AutomationError::Code::PositionCompareRatioNotSet
                    throw new ControllerOperationException(55005, 0, string.Empty);
                case 55006: //C++ AutomationError::Code::IntegratedVisionModeNotSupported
                    throw new ControllerOperationException(55006, 0, string.Empty);
                case 55007: //C++ AutomationError::Code::CoreCenterVelocityTooSmall
                    throw new ControllerOperationException(55007, 0, string.Empty);
                case 55008: //C++ AutomationError::Code::IntegratedVisionNumPointsExceeded
                    throw new ControllerOperationException(55008, 0, string.Empty);
                case 55009: //C++ AutomationError::Code::PositionCompareCpuNotAvailable
                    throw new ControllerOperationException(55009, 0, string.Empty);
                case 55010: //C++ AutomationError::Code::PositionCompareWaitingForMarkers
                    throw new ControllerOperationException(55010, 0, string.Empty);
                case 55011: //C++ AutomationError::Code::PositionCompareFifoOverrun
                    throw new ControllerOperationException(55011, 0, string.Empty);
                case 55012: //C++ AutomationError::Code::PositionCompareCameraNotConfigured
                    throw new ControllerOperationException(55012, 0, string.Empty);
                case 55013: //C++ AutomationError::Code::ConfigurationPositionCompareInvalidCameraType
                    throw new ControllerOperationException(55013, 0, string.Empty);
                case 55014: //C++ AutomationError::Code::ConfigurationPositionCompareInvalidTaskOutputNumber
                    throw new ControllerOperationException(55014, 0, string.Empty);
                case 55015: //C++ AutomationError::Code::ConfigurationPositionCompareTaskOutputMode
                    throw new ControllerOperationException(55015, 0, string.Empty);
                // Every code in the 56000 block throws ControllerOperationException.
                case 56000: //C++ AutomationError::Code::DriveControlVarioSetupParameterOutOfRange
                    throw new ControllerOperationException(56000, 0, string.Empty);
                case 56001: //C++ AutomationError::Code::DriveControlVarioOperationParameterOutOfRange
                    throw new ControllerOperationException(56001, 0, string.Empty);
                case 56002: //C++ AutomationError::Code::DriveControlVarioClientAlreadyInitialized
                    throw new ControllerOperationException(56002, 0, string.Empty);
                case 56003: //C++ AutomationError::Code::DriveControlVarioRestartComputer
                    throw new ControllerOperationException(56003, 0, string.Empty);
                // Every code in the 57000 block throws ControllerOperationException.
                case 57000: //C++ AutomationError::Code::GalvoGalvoAmplifierReinitializationRequired
                    throw new ControllerOperationException(57000, 0, string.Empty);
                case 57001: //C++ AutomationError::Code::GalvoInitFailure
                    throw new ControllerOperationException(57001, 0, string.Empty);
                case 57002: //C++ AutomationError::Code::GalvoSoftwareError
                    throw new ControllerOperationException(57002, 0, string.Empty);
                case 57003: //C++ AutomationError::Code::GalvoHardwareFault
                    throw new ControllerOperationException(57003, 0, string.Empty);
                case 57004: //C++ AutomationError::Code::GalvoAmplifierError
                    throw new ControllerOperationException(57004, 0, string.Empty);
                // Codes 58000 to 58002 throw ControllerDisconnectedException with placeholders.
                // Codes 58003 to 58006 throw ControllerInternalErrorException and forward
                // integerToken0.
                case 58000: //C++ AutomationError::Code::LibraryNotConnected
                    throw new ControllerDisconnectedException(58000, 0, string.Empty);
                case 58001: //C++ AutomationError::Code::ApiNotInitialized
                    throw new ControllerDisconnectedException(58001, 0, string.Empty);
                case 58002: //C++ AutomationError::Code::ApiAlreadyInitialized
                    throw new ControllerDisconnectedException(58002, 0, string.Empty);
                // For codes 58003 to 58006, integerToken0 is passed through. For example, (58005,
                // 17, "z") becomes ControllerInternalErrorException(58005, 17, string.Empty).
                case 58003: //C++ AutomationError::Code::ApiCommunicationException
                    throw new ControllerInternalErrorException(58003, integerToken0, string.Empty);
                case 58004: //C++ AutomationError::Code::ApiInvalidOperation
                    throw new ControllerInternalErrorException(58004, integerToken0, string.Empty);
                case 58005: //C++ AutomationError::Code::ApiInvalidArgument
                    throw new ControllerInternalErrorException(58005, integerToken0, string.Empty);
                case 58006: //C++ AutomationError::Code::ApiUnknownException
                    throw new ControllerInternalErrorException(58006, integerToken0, string.Empty);
                // Code 59000 throws ControllerOperationException, 59001 throws the argument type,
                // and 59002 throws the operation type.
                case 59000: //C++ AutomationError::Code::ConfigurationGenerationUnpackFailure
                    throw new ControllerOperationException(59000, 0, string.Empty);
                case 59001: //C++ AutomationError::Code::ConfigurationInvalidSlotIndexes
                    throw new ControllerArgumentException(59001, 0, string.Empty);
                case 59002: //C++ AutomationError::Code::ConfigurationInvalidComponentType
                    throw new ControllerOperationException(59002, 0, string.Empty);
                // Both codes in the 60000 block throw ControllerOperationException.
                case 60000: //C++ AutomationError::Code::GpioNotAvailable
                    throw new ControllerOperationException(60000, 0, string.Empty);
                case 60001: //C++ AutomationError::Code::GpioSequentialPwmOutputPulseFail
                    throw new ControllerOperationException(60001, 0, string.Empty);
                // Codes 61000 and 61001 throw ControllerOperationException, 61002 throws the
                // internal-error type, and 61003 forwards stringToken0.
                case 61000: //C++ AutomationError::Code::SafetyReintegrationFailure
                    throw new ControllerOperationException(61000, 0, string.Empty);
                case 61001: //C++ AutomationError::Code::SafetyReintegrationTimeout
                    throw new ControllerOperationException(61001, 0, string.Empty);
                case 61002: //C++ AutomationError::Code::SafetyReintegrationEcatClean
                    throw new ControllerInternalErrorException(61002, 0, string.Empty);
                // Code 61003 passes stringToken0 through. For example, (61003, 1, "code") becomes
                // ControllerOperationException(61003, 0, "code").
                case 61003: //C++ AutomationError::Code::SafetyReintegrationSafetyCodeMismatch
                    throw new ControllerOperationException(61003, 0, stringToken0);
                // Code 62000 throws ControllerArgumentException with placeholders.
                case 62000: //C++ AutomationError::Code::AccessLevelManagerInvalidAccessCode
                    throw new ControllerArgumentException(62000, 0, string.Empty);
                // Code 62001 forwards stringToken0 with ControllerOperationException.
                case 62001: //C++ AutomationError::Code::ControllerChallengeNotAccessible
                    throw new ControllerOperationException(62001, 0, stringToken0);
                // The 63000 block throws ControllerOperationException for every code except 63002.
                case 63000: //C++ AutomationError::Code::DataAcquisitionInvalidVariable
                    throw new ControllerOperationException(63000, 0, string.Empty);
                case 63001: //C++ AutomationError::Code::DataAcquisitionVariableMappingDoesNotExist
                    throw new ControllerOperationException(63001, 0, string.Empty);
                // Code 63002 throws ControllerInternalErrorException.
                case 63002: //C++ AutomationError::Code::DataAcquisitionNoDefinedInputs
                    throw new ControllerInternalErrorException(63002, 0, string.Empty);
                case 63003: //C++ AutomationError::Code::DataAcquisitionInvalidSampleSource
                    throw new ControllerOperationException(63003, 0, string.Empty);
                case 63004: //C++ AutomationError::Code::DataAcquisitionInvalidSampleCount
                    throw new ControllerOperationException(63004, 0, string.Empty);
                case 63005: //C++ AutomationError::Code::DataAcquisitionMemoryInUse
                    throw new ControllerOperationException(63005, 0, string.Empty);
                case 63006: //C++ AutomationError::Code::DataAcquisitionInvalidBufferSize
                    throw new ControllerOperationException(63006, 0, string.Empty);
                case 63007: //C++ AutomationError::Code::DataAcquisitionInvalidSignalType
                    throw new ControllerOperationException(63007, 0, string.Empty);
                case 63008: //C++ AutomationError::Code::DataAcquisitionVariablesSizeMismatch
                    throw new ControllerOperationException(63008, 0, string.Empty);
                case 63009: //C++ AutomationError::Code::DataAcquisitionSampleConfigMismatch
                    throw new ControllerOperationException(63009, 0, string.Empty);
                case 63010: //C++ AutomationError::Code::DataAcquisitionMemoryMismatch
                    throw new ControllerOperationException(63010, 0, string.Empty);
                case 63011: //C++ AutomationError::Code::DataAcquisitionInvalidTaskSampleMode
                    throw new ControllerOperationException(63011, 0, string.Empty);
                case 63012: //C++ AutomationError::Code::DataAcquisitionQueueFull
                    throw new ControllerOperationException(63012, 0, string.Empty);
                case 63013: //C++ AutomationError::Code::DataAcquisitionWrappedMemory
                    throw new ControllerOperationException(63013, 0, string.Empty);
                case 63014: //C++ AutomationError::Code::DataAcquisitionInvalidCaptureSignalConfiguration
                    throw new ControllerOperationException(63014, 0, string.Empty);
                case 63015: //C++ AutomationError::Code::DataAcquisitionInvalidCaptureDestConfig
                    throw new ControllerOperationException(63015, 0, string.Empty);
                case 63016: //C++ AutomationError::Code::DataAcquisitionInvalidTriggerConfiguration
                    throw new ControllerOperationException(63016, 0, string.Empty);
                // The 64000 block throws ControllerInternalErrorException for every code except
                // 64009.
                case 64000: //C++ AutomationError::Code::FocusLenseFactorEstimateUnavailable
                    throw new ControllerInternalErrorException(64000, 0, string.Empty);
                case 64001: //C++ AutomationError::Code::FocusLenseCharacterizationTimeout
                    throw new ControllerInternalErrorException(64001, 0, string.Empty);
                case 64002: //C++ AutomationError::Code::FocusLenseCharacterizationOutOfRange
                    throw new ControllerInternalErrorException(64002, 0, string.Empty);
                case 64003: //C++ AutomationError::Code::FocusLenseCharacterizationNotConfigured
                    throw new ControllerInternalErrorException(64003, 0, string.Empty);
                case 64004: //C++ AutomationError::Code::FocusLenseMotionOutOfRange
                    throw new ControllerInternalErrorException(64004, 0, string.Empty);
                case 64005: //C++ AutomationError::Code::FocusLenseObjectiveUnavailable
                    throw new ControllerInternalErrorException(64005, 0, string.Empty);
                case 64006: //C++ AutomationError::Code::FocusLenseObjectiveFault
                    throw new ControllerInternalErrorException(64006, 0, string.Empty);
                case 64007: //C++ AutomationError::Code::FocusLensePositionMissing
                    throw new ControllerInternalErrorException(64007, 0, string.Empty);
                case 64008: //C++ AutomationError::Code::FocusLenseMotionCanceled
                    throw new ControllerInternalErrorException(64008, 0, string.Empty);
                // Code 64009 throws ControllerOperationException, and 64010 switches back to the
                // internal-error type.
                case 64009: //C++ AutomationError::Code::FocusLenseInvalidPosition
                    throw new ControllerOperationException(64009, 0, string.Empty);
                case 64010: //C++ AutomationError::Code::FocusLenseSoftwareError
                    throw new ControllerInternalErrorException(64010, 0, string.Empty);
                // The 65000 block mixes operation, argument and internal-error exceptions and
                // forwards no tokens.
                case 65000: //C++ AutomationError::Code::DataTransferFailure
                    throw new ControllerOperationException(65000, 0, string.Empty);
                // Codes 65001 and 65002 throw ControllerArgumentException.
                case 65001: //C++ AutomationError::Code::DataTransferInvalidFileName
                    throw new ControllerArgumentException(65001, 0, string.Empty);
                case 65002: //C++ AutomationError::Code::FileOpenFailure
                    throw new ControllerArgumentException(65002, 0, string.Empty);
                // Codes 65003 to 65006 throw ControllerOperationException.
                case 65003: //C++ AutomationError::Code::DataTransferUploadOnly
                    throw new ControllerOperationException(65003, 0, string.Empty);
                case 65004: //C++ AutomationError::Code::DataTransferTableInUse
                    throw new ControllerOperationException(65004, 0, string.Empty);
                case 65005: //C++ AutomationError::Code::DataTransferInvalidTable
                    throw new ControllerOperationException(65005, 0, string.Empty);
                case 65006: //C++ AutomationError::Code::DataTransferTypeMismatch
                    throw new ControllerOperationException(65006, 0, string.Empty);
                // Code 65007 closes the block with ControllerInternalErrorException.
                case 65007: //C++ AutomationError::Code::DataTransferSizeMismatch
                    throw new ControllerInternalErrorException(65007, 0, string.Empty);
                // The 66000 block, from 66000 to 66017, is mostly ControllerOperationException,
                // with argument cases at 66001 and 66010 and internal-error cases at 66012 and
                // 66014.
                case 66000: //C++ AutomationError::Code::InvalidUserDataAssignment
                    throw new ControllerOperationException(66000, 0, string.Empty);
                // Code 66001 throws ControllerArgumentException.
                case 66001: //C++ AutomationError::Code::InvalidUserDataField
                    throw new ControllerArgumentException(66001, 0, string.Empty);
                case 66002: //C++ AutomationError::Code::UserDataAlreadyDefined
                    throw new ControllerOperationException(66002, 0, string.Empty);
                case 66003: //C++ AutomationError::Code::UserDataNotDefined
                    throw new ControllerOperationException(66003, 0, string.Empty);
                case 66004: //C++ AutomationError::Code::UserDataInvalidAxisMask
                    throw new ControllerOperationException(66004, 0, string.Empty);
                case 66005: //C++ AutomationError::Code::UserDataInvalidIndex
                    throw new ControllerOperationException(66005, 0, string.Empty);
                case 66006: //C++ AutomationError::Code::UserDataParameterNotDefined
                    throw new ControllerOperationException(66006, 0, string.Empty);
                case 66007: //C++ AutomationError::Code::UserDataParameterAlreadyDefined
                    throw new ControllerOperationException(66007, 0, string.Empty);
                case 66008: //C++ AutomationError::Code::UserDataInvalidColumnWidth
                    throw new ControllerOperationException(66008, 0, string.Empty);
                case 66009: //C++ AutomationError::Code::UserDataInvalidField
                    throw new ControllerOperationException(66009, 0, string.Empty);
                // Code 66010 throws ControllerArgumentException.
                case 66010: //C++ AutomationError::Code::UserDataStringTooLarge
                    throw new ControllerArgumentException(66010, 0, string.Empty);
                case 66011: //C++ AutomationError::Code::UserDataArrayAlreadyDefined
                    throw new ControllerOperationException(66011, 0, string.Empty);
                // Code 66012 throws ControllerInternalErrorException.
                case 66012: //C++ AutomationError::Code::UserDataInvalidType
                    throw new ControllerInternalErrorException(66012, 0, string.Empty);
                case 66013: //C++ AutomationError::Code::UserDataShareWithNotDefined
                    throw new ControllerOperationException(66013, 0, string.Empty);
                // Code 66014 throws ControllerInternalErrorException.
                case 66014: //C++ AutomationError::Code::UserDataLinkInvalidSlotCount
                    throw new ControllerInternalErrorException(66014, 0, string.Empty);
                case 66015: //C++ AutomationError::Code::UserDataNotIndexed
                    throw new ControllerOperationException(66015, 0, string.Empty);
                case 66016: //C++ AutomationError::Code::UserDataArrayNotDefined
                    throw new ControllerOperationException(66016, 0, string.Empty);
                case 66017: //C++ AutomationError::Code::UserDataInvalidBufferName
                    throw new ControllerOperationException(66017, 0, string.Empty);
                // The 67000 block mixes operation and argument exceptions: argument at 67004,
                // 67005 and 67007.
                case 67000: //C++ AutomationError::Code::IntegratedVisionSearchNotEnabled
                    throw new ControllerOperationException(67000, 0, string.Empty);
                case 67001: //C++ AutomationError::Code::IntegratedVisionVisionToMotionDelayed
                    throw new ControllerOperationException(67001, 0, string.Empty);
                case 67002: //C++ AutomationError::Code::IntegratedVisionFrequencyInvalid
                    throw new ControllerOperationException(67002, 0, string.Empty);
                case 67003: //C++ AutomationError::Code::IntegratedVisionInitFailure
                    throw new ControllerOperationException(67003, 0, string.Empty);
                // Codes 67004 and 67005 throw ControllerArgumentException.
                case 67004: //C++ AutomationError::Code::IntegratedVisionEnablerInvalidNumber
                    throw new ControllerArgumentException(67004, 0, string.Empty);
                case 67005: //C++ AutomationError::Code::IntegratedVisionEnablerInvalidPins
                    throw new ControllerArgumentException(67005, 0, string.Empty);
                // Code 67006 throws ControllerOperationException and 67007 throws the argument
                // type.
                case 67006: //C++ AutomationError::Code::IntegratedVisionDigitalEnablerNotConfigured
                    throw new ControllerOperationException(67006, 0, string.Empty);
                case 67007: //C++ AutomationError::Code::IntegratedVisionEnablerInvalidSelection
                    throw new ControllerArgumentException(67007, 0, string.Empty);
                // Both codes in the 68000 block throw ControllerOperationException.
                case 68000: //C++ AutomationError::Code::TaskScanNoSingleModeSupport
                    throw new ControllerOperationException(68000, 0, string.Empty);
                case 68001: //C++ AutomationError::Code::TaskScanInvalidScanRate
                    throw new ControllerOperationException(68001, 0, string.Empty);
                // Code 69000 throws ControllerArgumentException.
                case 69000: //C++ AutomationError::Code::InvalidSafetyZoneConfiguration
                    throw new ControllerArgumentException(69000, 0, string.Empty);
                // The 70000 block throws ControllerInternalErrorException except at 70009 and
                // 70011. Codes 70005 to 70007 forward stringToken0.
                case 70000: //C++ AutomationError::Code::UniqueIDStorageVerificationFailure
                    throw new ControllerInternalErrorException(70000, 0, string.Empty);
                case 70001: //C++ AutomationError::Code::UniqueIDDriveIDMismatch
                    throw new ControllerInternalErrorException(70001, 0, string.Empty);
                case 70002: //C++ AutomationError::Code::UniqueIDStorageWriteFailure
                    throw new ControllerInternalErrorException(70002, 0, string.Empty);
                case 70003: //C++ AutomationError::Code::UniqueIDStorageReadFailure
                    throw new ControllerInternalErrorException(70003, 0, string.Empty);
                case 70004: //C++ AutomationError::Code::UniqueIDFirmwareResponseFailure
                    throw new ControllerInternalErrorException(70004, 0, string.Empty);
                // Codes 70005, 70006 and 70007 each forward stringToken0. For example, (70006, 0,
                // "v") becomes ControllerInternalErrorException(70006, 0, "v").
                case 70005: //C++ AutomationError::Code::ProductVersionMismatchFirmware
                    throw new ControllerInternalErrorException(70005, 0, stringToken0);
                case 70006: //C++ AutomationError::Code::ProductVersionMismatchApi
                    throw new ControllerInternalErrorException(70006, 0, stringToken0);
                case 70007: //C++ AutomationError::Code::ProductVersionMismatchBrowser
                    throw new ControllerInternalErrorException(70007, 0, stringToken0);
                // Code 70008 returns to placeholder details.
                case 70008: //C++ AutomationError::Code::ApiAutoConnectError
                    throw new ControllerInternalErrorException(70008, 0, string.Empty);
                // Code 70009 throws ControllerCommunicationException.
                case 70009: //C++ AutomationError::Code::ApiConnectionVerificationFailed
                    throw new ControllerCommunicationException(70009, 0, string.Empty);
                // Code 70010 throws ControllerInternalErrorException and 70011 throws
                // ControllerCommunicationException.
                case 70010: //C++ AutomationError::Code::ApiConnectionNotAvailable
                    throw new ControllerInternalErrorException(70010, 0, string.Empty);
                case 70011: //C++ AutomationError::Code::ApiUnsupportedInterfaceSelection
                    throw new ControllerCommunicationException(70011, 0, string.Empty);
                // Code 71000 throws ControllerInternalErrorException.
                case 71000: //C++ AutomationError::Code::CpuCoreConfigurationNotRequested
                    throw new ControllerInternalErrorException(71000, 0, string.Empty);
                // Code 72000 throws ControllerCommunicationException with placeholders.
                case 72000: //C++ AutomationError::Code::ConfigurationPiezoInvalidProgram
                    throw new ControllerCommunicationException(72000, 0, string.Empty);
                // Code 72001 forwards stringToken0 with ControllerInternalErrorException.
                case 72001: //C++ AutomationError::Code::ConfigurationPiezoProgram
                    throw new ControllerInternalErrorException(72001, 0, stringToken0);
                // Every code from 73000 to 73005 throws ControllerInternalErrorException.
                case 73000: //C++ AutomationError::Code::SdkWindowsExceptionMissingApp
                    throw new ControllerInternalErrorException(73000, 0, string.Empty);
                case 73001: //C++ AutomationError::Code::SdkWindowsExceptionInvalidPermissions
                    throw new ControllerInternalErrorException(73001, 0, string.Empty);
                case 73002: //C++ AutomationError::Code::SdkWindowsExceptionInvalidAppVersion
                    throw new ControllerInternalErrorException(73002, 0, string.Empty);
                case 73003: //C++ AutomationError::Code::SdkWindowsExceptionInstallFailed
                    throw new ControllerInternalErrorException(73003, 0, string.Empty);
                case 73004: //C++ AutomationError::Code::SdkWindowsExceptionGeneral
                    throw new ControllerInternalErrorException(73004, 0, string.Empty);
                case 73005: //C++ AutomationError::Code::SdkWindowsExceptionInvalidPlatform
                    throw new ControllerInternalErrorException(73005, 0, string.Empty);
                // Every code from 74000 to 74004 throws ControllerOperationException.
                case 74000: //C++ AutomationError::Code::PositionMapOutOfBounds
                    throw new ControllerOperationException(74000, 0, string.Empty);
                case 74001: //C++ AutomationError::Code::PositionMapConversionTooLarge
                    throw new ControllerOperationException(74001, 0, string.Empty);
                case 74002: //C++ AutomationError::Code::PositionMapOpenFailed
                    throw new ControllerOperationException(74002, 0, string.Empty);
                case 74003: //C++ AutomationError::Code::PositionMapInvalidAxisGroup
                    throw new ControllerOperationException(74003, 0, string.Empty);
                case 74004: //C++ AutomationError::Code::PositionMapInvalidGeometry
                    throw new ControllerOperationException(74004, 0, string.Empty);
                // Every code in the 75000 block throws ControllerInternalErrorException. Each one
                // forwards integerToken0 except 75002.
                case 75000: //C++ AutomationError::Code::SafetyPdoSetupFailure
                    throw new ControllerInternalErrorException(75000, integerToken0, string.Empty);
                case 75001: //C++ AutomationError::Code::SafetyMismatchDeviceId
                    throw new ControllerInternalErrorException(75001, integerToken0, string.Empty);
                // Code 75002 passes 0 in the integer slot, unlike the other codes in its block.
                case 75002: //C++ AutomationError::Code::SafetySdoConnection
                    throw new ControllerInternalErrorException(75002, 0, string.Empty);
                // Codes 75003 to 75005 forward integerToken0. For example, (75004, 6, "") becomes
                // ControllerInternalErrorException(75004, 6, string.Empty).
                case 75003: //C++ AutomationError::Code::SafetyPcapCommunication
                    throw new ControllerInternalErrorException(75003, integerToken0, string.Empty);
                case 75004: //C++ AutomationError::Code::SafetyRuntimeCrc
                    throw new ControllerInternalErrorException(75004, integerToken0, string.Empty);
                case 75005: //C++ AutomationError::Code::SafetyNot3109
                    throw new ControllerInternalErrorException(75005, integerToken0, string.Empty);
                // Code 76000 throws ControllerInternalErrorException.
                case 76000: //C++ AutomationError::Code::FocusLensFastZMaxLimitReached
                    throw new ControllerInternalErrorException(76000, 0, string.Empty);
                // Code 76001 throws ControllerStoppedException, as code 26013 does.
                case 76001: //C++ AutomationError::Code::FocusLensFastZPidFault
                    throw new ControllerStoppedException(76001, 0, string.Empty);
                // Code 76002 throws ControllerOperationException.
                case 76002: //C++ AutomationError::Code::FocusLensFastZPidFrequency
                    throw new ControllerOperationException(76002, 0, string.Empty);
                // Codes 77000, 77001 and 77003 throw ControllerOperationException, and 77002
                // throws the internal-error type.
                case 77000: //C++ AutomationError::Code::DrivePulmoConfigurationInvalidMode
                    throw new ControllerOperationException(77000, 0, string.Empty);
                case 77001: //C++ AutomationError::Code::DrivePulmoConfigurationMissingEncoder
                    throw new ControllerOperationException(77001, 0, string.Empty);
                case 77002: //C++ AutomationError::Code::LibraryInternalCriticalException
                    throw new ControllerInternalErrorException(77002, 0, string.Empty);
                case 77003: //C++ AutomationError::Code::DrivePulmoDriveInfoIndexOutOfRange
                    throw new ControllerOperationException(77003, 0, string.Empty);
                // Every code from 78000 to 78008 throws ControllerInternalErrorException.
                case 78000: //C++ AutomationError::Code::ConfigurationSafetyCoreInvalidConfig
                    throw new ControllerInternalErrorException(78000, 0, string.Empty);
                case 78001: //C++ AutomationError::Code::ConfigurationSafetyCoreFlashCrcError
                    throw new ControllerInternalErrorException(78001, 0, string.Empty);
                case 78002: //C++ AutomationError::Code::ConfigurationSafetyCoreMpiCrcError
                    throw new ControllerInternalErrorException(78002, 0, string.Empty);
                case 78003: //C++ AutomationError::Code::ConfigurationSafetyCoreScfError
                    throw new ControllerInternalErrorException(78003, 0, string.Empty);
                case 78004: //C++ AutomationError::Code::ConfigurationSafetyCoreInvalidInput
                    throw new ControllerInternalErrorException(78004, 0, string.Empty);
                case 78005: //C++ AutomationError::Code::ConfigurationSafetyCoreModelError
                    throw new ControllerInternalErrorException(78005, 0, string.Empty);
                case 78006: //C++ AutomationError::Code::ConfigurationSafetyCoreFault
                    throw new ControllerInternalErrorException(78006, 0, string.Empty);
                case 78007: //C++ AutomationError::Code::ConfigurationSafetyCoreValidateFault
                    throw new ControllerInternalErrorException(78007, 0, string.Empty);
                case 78008: //C++ AutomationError::Code::ConfigurationSafetyCoreMiscellaneous
                    throw new ControllerInternalErrorException(78008, 0, string.Empty);
                // Every code from 79000 to 79014 throws ControllerInternalErrorException with
                // placeholder details.
                case 79000: //C++ AutomationError::Code::GenericTCPDisconnect
                    throw new ControllerInternalErrorException(79000, 0, string.Empty);
                case 79001: //C++ AutomationError::Code::GenericTCPException
                    throw new ControllerInternalErrorException(79001, 0, string.Empty);
                case 79002: //C++ AutomationError::Code::GenericTCPInvalidActive
                    throw new ControllerInternalErrorException(79002, 0, string.Empty);
                case 79003: //C++ AutomationError::Code::GenericTCPInterbufferUnderrun
                    throw new ControllerInternalErrorException(79003, 0, string.Empty);
                case 79004: //C++ AutomationError::Code::GenericTCPInterbufferFull
                    throw new ControllerInternalErrorException(79004, 0, string.Empty);
                case 79005: //C++ AutomationError::Code::GenericTCPParseFailed
                    throw new ControllerInternalErrorException(79005, 0, string.Empty);
                case 79006: //C++ AutomationError::Code::GenericTCPInvalidCommand
                    throw new ControllerInternalErrorException(79006, 0, string.Empty);
                case 79007: //C++ AutomationError::Code::GenericTCPBadCommandFormat
                    throw new ControllerInternalErrorException(79007, 0, string.Empty);
                case 79008: //C++ AutomationError::Code::GenericTCPQueueOverFlow
                    throw new ControllerInternalErrorException(79008, 0, string.Empty);
                case 79009: //C++ AutomationError::Code::GenericTCPTaskAborted
                    throw new ControllerInternalErrorException(79009, 0, string.Empty);
                case 79010: //C++ AutomationError::Code::GenericTCPProgEditFailed
                    throw new ControllerInternalErrorException(79010, 0, string.Empty);
                case 79011: //C++ AutomationError::Code::GenericTCPInvalidResponseBufferAccessConfiguration
                    throw new ControllerInternalErrorException(79011, 0, string.Empty);
                case 79012: //C++ AutomationError::Code::GenericTCPPCAPPendingBufferOverwritten
                    throw new ControllerInternalErrorException(79012, 0, string.Empty);
                case 79013: //C++ AutomationError::Code::GenericTCPCriticalTaskTokenDependent
                    throw new ControllerInternalErrorException(79013, 0, string.Empty);
                case 79014: //C++ AutomationError::Code::GenericTCPOutOfRange
                    throw new ControllerInternalErrorException(79014, 0, string.Empty);
                // Code 80000 throws ControllerInternalErrorException.
                case 80000: //C++ AutomationError::Code::DriveHandleInvalid
                    throw new ControllerInternalErrorException(80000, 0, string.Empty);
                // Both codes in the 81000 block throw ControllerOperationException.
                case 81000: //C++ AutomationError::Code::LibraryCleanupFailed
                    throw new ControllerOperationException(81000, 0, string.Empty);
                case 81001: //C++ AutomationError::Code::LibraryAlreadyClosed
                    throw new ControllerOperationException(81001, 0, string.Empty);
                // Code 82000 throws ControllerArgumentException and 82001 throws the operation
                // type.
                case 82000: //C++ AutomationError::Code::BufferTableOverflow
                    throw new ControllerArgumentException(82000, 0, string.Empty);
                case 82001: //C++ AutomationError::Code::BufferTableVelocityTooLarge
                    throw new ControllerOperationException(82001, 0, string.Empty);
                // Both codes in the 83000 block throw ControllerArgumentException.
                case 83000: //C++ AutomationError::Code::CamTableOverflow
                    throw new ControllerArgumentException(83000, 0, string.Empty);
                case 83001: //C++ AutomationError::Code::CamTableInvalidMasterAxis
                    throw new ControllerArgumentException(83001, 0, string.Empty);
                // The 84000 block throws ControllerArgumentException except at 84003.
                case 84000: //C++ AutomationError::Code::CommandTableOverflow
                    throw new ControllerArgumentException(84000, 0, string.Empty);
                case 84001: //C++ AutomationError::Code::CommandTableInvalidSingleCommand
                    throw new ControllerArgumentException(84001, 0, string.Empty);
                case 84002: //C++ AutomationError::Code::CommandTableTooManyVelAccDec
                    throw new ControllerArgumentException(84002, 0, string.Empty);
                // Code 84003 throws ControllerOperationException.
                case 84003: //C++ AutomationError::Code::CommandTableTooManyTransitions
                    throw new ControllerOperationException(84003, 0, string.Empty);
                case 84004: //C++ AutomationError::Code::CommandTableTooManyAxisGroups
                    throw new ControllerArgumentException(84004, 0, string.Empty);
                case 84005: //C++ AutomationError::Code::CommandTableAxisGroupNotSupported
                    throw new ControllerArgumentException(84005, 0, string.Empty);
                // Code 85000 throws ControllerOperationException, 85001 and 85002 throw the
                // argument type, 85003 forwards integerToken0, and 85004 throws the operation
                // type.
                case 85000: //C++ AutomationError::Code::FirmwareUpdateFirmwareInProgress
                    throw new ControllerOperationException(85000, 0, string.Empty);
                case 85001: //C++ AutomationError::Code::FirmwareUpdateTooManyFirmwareUpdates
                    throw new ControllerArgumentException(85001, 0, string.Empty);
                case 85002: //C++ AutomationError::Code::FirmwareUpdateTooManyFirmwareFiles
                    throw new ControllerArgumentException(85002, 0, string.Empty);
                // Code 85003 forwards integerToken0. For example, (85003, 98, "") becomes
                // ControllerInternalErrorException(85003, 98, string.Empty).
                case 85003: //C++ AutomationError::Code::FirmwareUpdateHttpServerCantInit
                    throw new ControllerInternalErrorException(85003, integerToken0, string.Empty);
                case 85004: //C++ AutomationError::Code::RetentiveNotEnoughSpace
                    throw new ControllerOperationException(85004, 0, string.Empty);
                // Every code in the 86000 block throws ControllerTestException, and the tokens
                // forwarded vary per code. Code 86000 forwards both, so (86000, 5, "host") becomes
                // ControllerTestException(86000, 5, "host").
                case 86000: //C++ AutomationError::Code::TestEthernetGenericFailure
                    throw new ControllerTestException(86000, integerToken0, stringToken0);
                // Code 86001 forwards only integerToken0.
                case 86001: //C++ AutomationError::Code::TestEthernetFailedToOpenSocket
                    throw new ControllerTestException(86001, integerToken0, string.Empty);
                // Code 86002 forwards neither token.
                case 86002: //C++ AutomationError::Code::TestEthernetBadRepsonseFromHost
                    throw new ControllerTestException(86002, 0, string.Empty);
                // Code 86003 forwards only stringToken0.
                case 86003: //C++ AutomationError::Code::TestEthernetIncompleteInformationInResponse
                    throw new ControllerTestException(86003, 0, stringToken0);
                // Code 86004 forwards both tokens, like 86000.
                case 86004:
                    throw new ControllerTestException(86004, integerToken0, stringToken0);
                // Every code from 87000 to 87005 throws ControllerOperationException.
                case 87000: //C++ AutomationError::Code::TaskRuntimeMustBeLoadedToCore
                    throw new ControllerOperationException(87000, 0, string.Empty);
                case 87001: //C++ AutomationError::Code::TaskRuntimeNameExists
                    throw new ControllerOperationException(87001, 0, string.Empty);
                case 87002: //C++ AutomationError::Code::TaskRuntimeNameDoesNotExist
                    throw new ControllerOperationException(87002, 0, string.Empty);
                case 87003: //C++ AutomationError::Code::TaskRuntimeNameNotSet
                    throw new ControllerOperationException(87003, 0, string.Empty);
                case 87004: //C++ AutomationError::Code::TaskRuntimeNameWrongToken
                    throw new ControllerOperationException(87004, 0, string.Empty);
                case 87005: //C++ AutomationError::Code::TaskRuntimeConfigurationNotLoaded
                    throw new ControllerOperationException(87005, 0, string.Empty);
                // Codes 88000 and 88003 throw ControllerArgumentException; 88001 and 88002 throw
                // the operation type.
                case 88000: //C++ AutomationError::Code::CommunicationRemoteSlotIndexOutOfRange
                    throw new ControllerArgumentException(88000, 0, string.Empty);
                case 88001: //C++ AutomationError::Code::CommunicationRemoteSlotLimitExceeded
                    throw new ControllerOperationException(88001, 0, string.Empty);
                case 88002: //C++ AutomationError::Code::CommunicationRemoteSlotParameterMismatch
                    throw new ControllerOperationException(88002, 0, string.Empty);
                case 88003: //C++ AutomationError::Code::CommunicationParameterWrongToken
                    throw new ControllerArgumentException(88003, 0, string.Empty);
                // Every code from 89000 to 89007 throws ControllerOperationException.
                case 89000: //C++ AutomationError::Code::HardwareTestCpuCardNotDetected
                    throw new ControllerOperationException(89000, 0, string.Empty);
                case 89001: //C++ AutomationError::Code::HardwareTestDriveCardNotDetected
                    throw new ControllerOperationException(89001, 0, string.Empty);
                case 89002: //C++ AutomationError::Code::HardwareTestIoFpgaNotDetected
                    throw new ControllerOperationException(89002, 0, string.Empty);
                case 89003: //C++ AutomationError::Code::HardwareTestDriveCardFail
                    throw new ControllerOperationException(89003, 0, string.Empty);
                case 89004: //C++ AutomationError::Code::HardwareTestRetentiveMemoryChecksumFail
                    throw new ControllerOperationException(89004, 0, string.Empty);
                case 89005: //C++ AutomationError::Code::HardwareTestMemoryBistFail
                    throw new ControllerOperationException(89005, 0, string.Empty);
                case 89006: //C++ AutomationError::Code::HardwareTestDriveCardTestFail
                    throw new ControllerOperationException(89006, 0, string.Empty);
                case 89007: //C++ AutomationError::Code::HardwareTestIntegratedPsoSyncFail
                    throw new ControllerOperationException(89007, 0, string.Empty);
                // Every code from 90000 to 90005 throws ControllerInternalErrorException.
                case 90000: //C++ AutomationError::Code::CriticalLinkMissingModel
                    throw new ControllerInternalErrorException(90000, 0, string.Empty);
                case 90001: //C++ AutomationError::Code::CriticalLinkInvalidFirmware
                    throw new ControllerInternalErrorException(90001, 0, string.Empty);
                case 90002: //C++ AutomationError::Code::CriticalLinkMissingAssemblyNumber
                    throw new ControllerInternalErrorException(90002, 0, string.Empty);
                case 90003: //C++ AutomationError::Code::CriticalLinkMissingSerialNumber
                    throw new ControllerInternalErrorException(90003, 0, string.Empty);
                case 90004: //C++ AutomationError::Code::CriticalLinkMissingCpuInformation
                    throw new ControllerInternalErrorException(90004, 0, string.Empty);
                case 90005: //C++ AutomationError::Code::CriticalLinkUnsupportedCpuInformation
                    throw new ControllerInternalErrorException(90005, 0, string.Empty);
                // Both codes in the 91000 block throw ControllerUserErrorException with
                // placeholders.
                case 91000: //C++ AutomationError::Code::UserErrorSet
                    throw new ControllerUserErrorException(91000, 0, string.Empty);
                case 91001: //C++ AutomationError::Code::UserErrorReset
                    throw new ControllerUserErrorException(91001, 0, string.Empty);
                // In the 92000 block, each ControllerInternalErrorException case forwards
                // stringToken0, and each ControllerOperationException case passes string.Empty.
                case 92000: //C++ AutomationError::Code::AudioFileCloseFailed
                    throw new ControllerInternalErrorException(92000, 0, stringToken0);
                // Code 92001 forwards stringToken0, like 92000.
                case 92001: //C++ AutomationError::Code::AudioFileOpenFailed
                    throw new ControllerInternalErrorException(92001, 0, stringToken0);
                // Code 92002 throws ControllerOperationException with placeholders.
                case 92002: //C++ AutomationError::Code::AudioMuted
                    throw new ControllerOperationException(92002, 0, string.Empty);
                // Codes 92003 and 92004 forward stringToken0.
                case 92003: //C++ AutomationError::Code::AudioFileCorrupt
                    throw new ControllerInternalErrorException(92003, 0, stringToken0);
                case 92004: //C++ AutomationError::Code::AudioFileWriteFailed
                    throw new ControllerInternalErrorException(92004, 0, stringToken0);
                // Codes 92005 to 92007 throw ControllerOperationException.
                case 92005: //C++ AutomationError::Code::AudioFileNameTooLong
                    throw new ControllerOperationException(92005, 0, string.Empty);
                case 92006: //C++ AutomationError::Code::AudioInvalidDevice
                    throw new ControllerOperationException(92006, 0, string.Empty);
                case 92007: //C++ AutomationError::Code::AudioPlaybackInProgress
                    throw new ControllerOperationException(92007, 0, string.Empty);
                // Code 92008 forwards stringToken0.
                case 92008: //C++ AutomationError::Code::AudioFileReadFailed
                    throw new ControllerInternalErrorException(92008, 0, stringToken0);
                // Codes 92009 to 92011 throw ControllerOperationException.
                case 92009: //C++ AutomationError::Code::AudioTypeIndexInvalid
                    throw new ControllerOperationException(92009, 0, string.Empty);
                case 92010: //C++ AutomationError::Code::AudioVersionInvalid
                    throw new ControllerOperationException(92010, 0, string.Empty);
                case 92011: //C++ AutomationError::Code::AudioTypeAlreadyConfigured
                    throw new ControllerOperationException(92011, 0, string.Empty);
                // Code 92012 forwards stringToken0. For example, (92012, 0, "font") becomes
                // ControllerInternalErrorException(92012, 0, "font").
                case 92012: //C++ AutomationError::Code::FreeTypeInitFailed
                    throw new ControllerInternalErrorException(92012, 0, stringToken0);
                // Codes 92013 to 92015 throw ControllerOperationException.
                case 92013: //C++ AutomationError::Code::FreeTypeMemoryInitFailed
                    throw new ControllerOperationException(92013, 0, string.Empty);
                case 92014: //C++ AutomationError::Code::FreeTypeMemoryNotInitialized
                    throw new ControllerOperationException(92014, 0, string.Empty);
                case 92015: //C++ AutomationError::Code::FreeTypeMemoryFull
                    throw new ControllerOperationException(92015, 0, string.Empty);
                // Code 92016 forwards stringToken0.
                case 92016: //C++ AutomationError::Code::FreeTypeRenderFailed
                    throw new ControllerInternalErrorException(92016, 0, stringToken0);
                // Codes 92017 to 92019 throw ControllerOperationException.
                case 92017: //C++ AutomationError::Code::FreeTypeInvalidArgument
                    throw new ControllerOperationException(92017, 0, string.Empty);
                case 92018: //C++ AutomationError::Code::BitmapSizeNotProductOf8
                    throw new ControllerOperationException(92018, 0, string.Empty);
                case 92019: //C++ AutomationError::Code::BitmapSizeExceedsLimits
                    throw new ControllerOperationException(92019, 0, string.Empty);
                // Code 92020 forwards stringToken0.
                case 92020: //C++ AutomationError::Code::BitmapSizeZero
                    throw new ControllerInternalErrorException(92020, 0, stringToken0);
                // Codes 92021 to 92024 throw ControllerOperationException.
                case 92021: //C++ AutomationError::Code::BitmapColumnOutOfRange
                    throw new ControllerOperationException(92021, 0, string.Empty);
                case 92022: //C++ AutomationError::Code::BitmapRowOutOfRange
                    throw new ControllerOperationException(92022, 0, string.Empty);
                case 92023: //C++ AutomationError::Code::BitmapInvalidSize
                    throw new ControllerOperationException(92023, 0, string.Empty);
                case 92024: //C++ AutomationError::Code::BitmapSizeMismatch
                    throw new ControllerOperationException(92024, 0, string.Empty);
                // Code 92025 forwards stringToken0.
                case 92025: //C++ AutomationError::Code::ImagingOpenFileFailed
                    throw new ControllerInternalErrorException(92025, 0, stringToken0);
                // Codes 92026 to 92028 throw ControllerOperationException.
                case 92026: //C++ AutomationError::Code::ImagingInvalidImageType
                    throw new ControllerOperationException(92026, 0, string.Empty);
                case 92027: //C++ AutomationError::Code::BitmapDescriptorSizeMismatch
                    throw new ControllerOperationException(92027, 0, string.Empty);
                case 92028: //C++ AutomationError::Code::BitmapDescriptorLocationOutOfRange
                    throw new ControllerOperationException(92028, 0, string.Empty);
                // Every code in the 93000 block throws ControllerOperationException.
                case 93000: //C++ AutomationError::Code::ImagingNoAttachedOutput
                    throw new ControllerOperationException(93000, 0, string.Empty);
                case 93001: //C++ AutomationError::Code::ImagingInverseFactorMismatch
                    throw new ControllerOperationException(93001, 0, string.Empty);
                case 93002: //C++ AutomationError::Code::ImagingZeroFactor
                    throw new ControllerOperationException(93002, 0, string.Empty);
                // Code 94000 forwards integerToken0 with ControllerOperationException.
                case 94000: //C++ AutomationError::Code::SoftwarePwmOutputNotAvailable
                    throw new ControllerOperationException(94000, integerToken0, string.Empty);
                // Code 95000 throws ControllerOperationException, 95001 throws the internal-error
                // type, and 95002 throws ControllerStateException.
                case 95000: //C++ AutomationError::Code::FileExportRecordNotAvailable
                    throw new ControllerOperationException(95000, 0, string.Empty);
                case 95001: //C++ AutomationError::Code::FileExportFailed
                    throw new ControllerInternalErrorException(95001, 0, string.Empty);
                // Code 95002 throws ControllerStateException, as codes 19001 and 19003 to 19006
                // do.
                case 95002: //C++ AutomationError::Code::FileExportInProgress
                    throw new ControllerStateException(95002, 0, string.Empty);
                // The 96000 block forwards tokens per code. Codes 96000, 96001, 96003, 96007 to
                // 96009, 96011, 96012, 96017 and 96020 carry stringToken0. Codes 96013, 96014,
                // 96022, 96023 and 96025 to 96028 carry integerToken0.
                case 96000: //C++ AutomationError::Code::AuxiliaryConfigurationSetFailure
                    throw new ControllerOperationException(96000, 0, stringToken0);
                // Code 96001 forwards stringToken0 with ControllerInternalErrorException.
                case 96001: //C++ AutomationError::Code::AuxiliaryConfigurationExportFailure
                    throw new ControllerInternalErrorException(96001, 0, stringToken0);
                // Code 96002 throws ControllerOperationException with placeholders.
                case 96002: //C++ AutomationError::Code::AuxiliaryConfigurationUseNotConfigured
                    throw new ControllerOperationException(96002, 0, string.Empty);
                // Code 96003 forwards stringToken0 with ControllerArgumentException.
                case 96003: //C++ AutomationError::Code::WavTableCreateFileFailed
                    throw new ControllerArgumentException(96003, 0, stringToken0);
                // Code 96004 throws ControllerArgumentException with placeholders.
                case 96004: //C++ AutomationError::Code::WavTableNameNotSpecified
                    throw new ControllerArgumentException(96004, 0, string.Empty);
                // Codes 96005 and 96006 throw ControllerOperationException.
                case 96005: //C++ AutomationError::Code::WavTableNotDefined
                    throw new ControllerOperationException(96005, 0, string.Empty);
                case 96006: //C++ AutomationError::Code::WavTableNameNotDefined
                    throw new ControllerOperationException(96006, 0, string.Empty);
                // Codes 96007 and 96008 forward stringToken0.
                case 96007: //C++ AutomationError::Code::WavTableInfoReadFailed
                    throw new ControllerArgumentException(96007, 0, stringToken0);
                case 96008: //C++ AutomationError::Code::WavTableFileOpenFailed
                    throw new ControllerArgumentException(96008, 0, stringToken0);
                // Code 96009 forwards stringToken0 with ControllerInternalErrorException.
                case 96009: //C++ AutomationError::Code::WavTableReadFailed
                    throw new ControllerInternalErrorException(96009, 0, stringToken0);
                // Code 96010 throws ControllerInternalErrorException with placeholders.
                case 96010: //C++ AutomationError::Code::WwavTableNotAvailableForExport
                    throw new ControllerInternalErrorException(96010, 0, string.Empty);
                // Codes 96011 and 96012 forward stringToken0.
                case 96011: //C++ AutomationError::Code::WavTableFileCorrupt
                    throw new ControllerArgumentException(96011, 0, stringToken0);
                case 96012: //C++ AutomationError::Code::WavTableMetaBlockCorrupt
                    throw new ControllerArgumentException(96012, 0, stringToken0);
                // Codes 96013 and 96014 forward integerToken0. For example, (96013, 40, "")
                // becomes ControllerArgumentException(96013, 40, string.Empty).
                case 96013: //C++ AutomationError::Code::WavTableUnusedBlockCorrupt
                    throw new ControllerArgumentException(96013, integerToken0, string.Empty);
                case 96014: //C++ AutomationError::Code::WavTableUnusedBlockInUnusedBlockList
                    throw new ControllerArgumentException(96014, integerToken0, string.Empty);
                // Codes 96015 and 96016 throw ControllerArgumentException with placeholders.
                case 96015: //C++ AutomationError::Code::WavTableTooManyIndexBlocks
                    throw new ControllerArgumentException(96015, 0, string.Empty);
                case 96016: //C++ AutomationError::Code::WavTableIndexBlockSizeMismatch
                    throw new ControllerArgumentException(96016, 0, string.Empty);
                // Code 96017 forwards stringToken0.
                case 96017: //C++ AutomationError::Code::WavTableProfileBlockCorrupt
                    throw new ControllerArgumentException(96017, 0, stringToken0);
                // Codes 96018 and 96019 throw ControllerArgumentException with placeholders.
                case 96018: //C++ AutomationError::Code::WavTableFileDoesNotExist
                    throw new ControllerArgumentException(96018, 0, string.Empty);
                case 96019: //C++ AutomationError::Code::WavTableFileTypeNotAccepted
                    throw new ControllerArgumentException(96019, 0, string.Empty);
                // Code 96020 forwards stringToken0.
                case 96020: //C++ AutomationError::Code::WavTableRunningApplication
                    throw new ControllerArgumentException(96020, 0, stringToken0);
                // Code 96021 throws ControllerArgumentException with placeholders.
                case 96021: //C++ AutomationError::Code::WavTableFileCorrupt2
                    throw new ControllerArgumentException(96021, 0, string.Empty);
                // Codes 96022 and 96023 forward integerToken0.
                case 96022: //C++ AutomationError::Code::WavTableProfileTooSmall
                    throw new ControllerArgumentException(96022, integerToken0, string.Empty);
                case 96023: //C++ AutomationError::Code::WavTableProfileTooLarge
                    throw new ControllerArgumentException(96023, integerToken0, string.Empty);
                // Code 96024 throws ControllerArgumentException with placeholders.
                case 96024: //C++ AutomationError::Code::WavTableBufferSizeTooSmall
                    throw new ControllerArgumentException(96024, 0, string.Empty);
                // Codes 96025 to 96028 forward integerToken0.
                case 96025: //C++ AutomationError::Code::WavTableProfileBlockInUnusedBlockList
                    throw new ControllerArgumentException(96025, integerToken0, string.Empty);
                case 96026: //C++ AutomationError::Code::WavTableProfileBlockDataCorrupt
                    throw new ControllerArgumentException(96026, integerToken0, string.Empty);
                case 96027: //C++ AutomationError::Code::WavTableProfileBlockCountMismatch
                    throw new ControllerArgumentException(96027, integerToken0, string.Empty);
                case 96028: //C++ AutomationError::Code::WavTableProfileBlockChecksumMismatch
                    throw new ControllerArgumentException(96028, integerToken0, string.Empty);
                // Code 97000 forwards integerToken0 with ControllerCommunicationException.
                case 97000: //C++ AutomationError::Code::UdpSendCopyMessageFailed
                    throw new ControllerCommunicationException(97000, integerToken0, string.Empty);
                // Code 98000 forwards integerToken0 with ControllerInternalErrorException.
                case 98000: //C++ AutomationError::Code::DriveHealthMonitorMaximumOperatingTemperatureExceeded
                    throw new ControllerInternalErrorException(98000, integerToken0, string.Empty);
                // Code 98001 throws ControllerInternalErrorException with placeholders.
                case 98001: //C++ AutomationError::Code::DriveHealthMonitorMaximumPowerSupplyTemperatureExceeded
                    throw new ControllerInternalErrorException(98001, 0, string.Empty);
                // Code 98002 throws ControllerOperationException.
                case 98002: //C++ AutomationError::Code::DriveHealthMonitorInvalidParameter
                    throw new ControllerOperationException(98002, 0, string.Empty);
                // Code 98003 forwards stringToken0 with ControllerOperationException.
                case 98003: //C++ AutomationError::Code::DriveHealthMonitorRequestFailure
                    throw new ControllerOperationException(98003, 0, stringToken0);
                // Every code in the 99000 block throws ControllerOperationException, and only
                // 99001 forwards a token.
                case 99000: //C++ AutomationError::Code::CpuCoreManagerCoreInUse
                    throw new ControllerOperationException(99000, 0, string.Empty);
                // Code 99001 forwards stringToken0.
                case 99001: //C++ AutomationError::Code::CpuCoreManagerOutOfRange
                    throw new ControllerOperationException(99001, 0, stringToken0);
                case 99002: //C++ AutomationError::Code::CpuCoreManagerCoreNotFound
                    throw new ControllerOperationException(99002, 0, string.Empty);
                case 99003: //C++ AutomationError::Code::CpuCoreManagerReceivedInvalidCoreEtherCATTask
                    throw new ControllerOperationException(99003, 0, string.Empty);
                // Every code in the 100000 block throws ControllerOperationException. Codes 100003
                // and 100007 forward stringToken0.
                case 100000: //C++ AutomationError::Code::IoModulesDuplicateModulesConfigured
                    throw new ControllerOperationException(100000, 0, string.Empty);
                case 100001: //C++ AutomationError::Code::IoModulesBadModuleDetected
                    throw new ControllerOperationException(100001, 0, string.Empty);
                case 100002: //C++ AutomationError::Code::IoModulesConfigurationNotSuppored
                    throw new ControllerOperationException(100002, 0, string.Empty);
                // Code 100003 forwards stringToken0. For example, (100003, 0, "m") becomes
                // ControllerOperationException(100003, 0, "m").
                case 100003: //C++ AutomationError::Code::IoModulesIndexFaultCode
                    throw new ControllerOperationException(100003, 0, stringToken0);
                case 100004: //C++ AutomationError::Code::IoModulesNotCompatibleWithController
                    throw new ControllerOperationException(100004, 0, string.Empty);
                case 100005: //C++ AutomationError::Code::IoModulesTooManyA3200oUnits
                    throw new ControllerOperationException(100005, 0, string.Empty);
                case 100006: //C++ AutomationError::Code::IoModulesModuleCountExceedsConfig
                    throw new ControllerOperationException(100006, 0, string.Empty);
                // Code 100007 forwards stringToken0.
                case 100007: //C++ AutomationError::Code::IoModulesRemoteIndexFaultCode
                    throw new ControllerOperationException(100007, 0, stringToken0);
                // Code 101000 throws ControllerOperationException with placeholders.
                case 101000: //C++ AutomationError::Code::DriveStatusOverMaxContinuousCurrent
                    throw new ControllerOperationException(101000, 0, string.Empty);
                // Code 101001 forwards integerToken0 with ControllerOperationException.
                case 101001: //C++ AutomationError::Code::DriveStatusPowerStageTemp
                    throw new ControllerOperationException(101001, integerToken0, string.Empty);
                // Codes 101002 and 101003 throw ControllerInternalErrorException.
                case 101002: //C++ AutomationError::Code::DriveHealthOverMaxContinuousCurrent
                    throw new ControllerInternalErrorException(101002, 0, string.Empty);
                case 101003: //C++ AutomationError::Code::DriveHealthPowerStageTemp
                    throw new ControllerInternalErrorException(101003, 0, string.Empty);
                // Both codes in the 102000 block throw ControllerInternalErrorException.
                case 102000: //C++ AutomationError::Code::ControlLoopHaltAllLinearAxesInGantry
                    throw new ControllerInternalErrorException(102000, 0, string.Empty);
                case 102001: //C++ AutomationError::Code::ControlLoopHaltCursToRotor0Angle
                    throw new ControllerInternalErrorException(102001, 0, string.Empty);
                // Any value not listed above lands here, including negatives and gaps between
                // blocks.
                default:
                    // The helper's result is thrown rather than returned, so a caller still never
                    // sees a normal return for a non-zero code. For example, ResolveAndThrow(19,
                    // 5, "s") throws whatever
                    // CommunicationException_ResolveError_UnknownErrorId(19) gives back.
                    throw CommunicationException_ResolveError_UnknownErrorId(error);
            }
        }
    }
}
