/*
 * Builds controller exception objects from fixed numeric classifiers. Each static method
 * constructs a new instance of one of the Controller…Exception types from three values: a
 * classifier number, a second integer and a text. It returns that instance without throwing, so
 * the caller decides whether and when to throw. Every region after the connect range starts at a
 * multiple of one thousand, and numbers run without gaps inside each block. The second integer is
 * zero and the text is string.Empty unless the method takes a parameter, which is then forwarded
 * into the matching slot. The methods share no state and can be called in any order.
 */
using System;

namespace Garvaren.Automation1.Communication {
    /// <summary>
    /// A utility class that creates exceptions.
    /// </summary>
    public partial class ExceptionResolver {
        #region Controller Exception Creators

        #region ClientServerProtocol20ClassifierError

        /// <summary>
        /// Classifier 1 starts the connect range, which runs without gaps from 1 to 18 across this
        /// region and the next. It is the only range that does not start at a multiple of one
        /// thousand. The object is only constructed here, so a caller must write throw
        /// ExceptionResolver.InternalErrorException_Connect_CouldNotInitializeSecureLib() for it to
        /// propagate.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_CouldNotInitializeSecureLib() { return new ControllerInternalErrorException(1, 0, string.Empty); }

        /// <summary>
        /// This is the one connect creator that carries text. stepId goes into the third slot, so
        /// UnexpectedStep("x") builds (2, 0, "x"). Nothing checks the value here, so a null or
        /// empty stepId is passed on exactly as given.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_UnexpectedStep(string stepId) { return new ControllerInternalErrorException(2, 0, stepId); }

        /// <summary>
        /// Classifiers 3 and 4 share a type, a zero second argument and empty text. The classifier
        /// number is therefore the only field that tells the two apart.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_StepSerializationNotAllData() { return new ControllerInternalErrorException(3, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Connect_StepDeserializationNotAllData() { return new ControllerInternalErrorException(4, 0, string.Empty); }

        /// <summary>
        /// The connect range mixes types. Classifiers 5, 8, 9, 10, 11, 13, 14 and 18 return
        /// ControllerCommunicationException, and the rest return ControllerInternalErrorException.
        /// Code that catches by type must not assume one type per numeric block.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_Connect_NoCommonHandshakeVersion() { return new ControllerCommunicationException(5, 0, string.Empty); }

        /// <summary>
        /// Classifiers 6 and 7 are internal-error type even though the entries on either side, 5
        /// and 8, are communication type. Each method fixes its own type, independent of its
        /// position in the sequence.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_BadSecureData() { return new ControllerInternalErrorException(6, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Connect_BadKeyExchange() { return new ControllerInternalErrorException(7, 0, string.Empty); }

        /// <summary>
        /// Classifiers 8 through 11 form the longest unbroken run of communication-type entries in
        /// the connect range. All four pass zero and empty text.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_Connect_IncompatibleClientSoftwareVersion() { return new ControllerCommunicationException(8, 0, string.Empty); }

        public static ControllerCommunicationException CommunicationException_Connect_CanNotLogInRightNow() { return new ControllerCommunicationException(9, 0, string.Empty); }

        /// <summary>
        /// Every value here is a literal, so renumbering one creator never shifts the others. A new
        /// connect entry would take 19, the first unused value below the access-control block at
        /// 1000.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_Connect_MissingCredentials() { return new ControllerCommunicationException(10, 0, string.Empty); }

        public static ControllerCommunicationException CommunicationException_Connect_CredentialsButNoAccessControl() { return new ControllerCommunicationException(11, 0, string.Empty); }

        /// <summary>
        /// Classifier 12 is internal-error type although its neighbours 11 and 13 are communication
        /// type. A handler keyed on type alone would group it apart from them.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_CouldNotAuthenticate() { return new ControllerInternalErrorException(12, 0, string.Empty); }

        public static ControllerCommunicationException CommunicationException_Connect_IncorrectCredentials() { return new ControllerCommunicationException(13, 0, string.Empty); }

        /// <summary>
        /// Classifiers 13 and 14 are consecutive communication-type entries with identical
        /// arguments apart from the number.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_Connect_NotAllowedToLogIn() { return new ControllerCommunicationException(14, 0, string.Empty); }

        /// <summary>
        /// Classifiers 15 to 17 are the last connect entries without a parameter. All three pass
        /// zero and string.Empty, so the classifier is the only distinguishing field.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Connect_CouldNotGetAccountId() { return new ControllerInternalErrorException(15, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Connect_CouldNotGetUserGroups() { return new ControllerInternalErrorException(16, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Connect_CouldNotGetGroupId() { return new ControllerInternalErrorException(17, 0, string.Empty); }

        #endregion ClientServerProtocol20ClassifierError

        #region ClientServerProtocol20ErrorCode

        /// <summary>
        /// This continues the connect numbering at 18 although it sits in a separate region. It is
        /// the one connect creator whose second argument comes from the caller: Connect_Failed(42)
        /// builds (18, 42, empty). The integer is not validated, so zero or a negative value is
        /// kept as given.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_Connect_Failed(int sockerError) { return new ControllerCommunicationException(18, sockerError, string.Empty); }

        #endregion ClientServerProtocol20ErrorCode

        #region Controller AccessControl Error Codes

        /// <summary>
        /// Access control opens the thousand-based blocks and runs from 1000 to 1003. It mixes
        /// operation type (1000, 1003) with internal-error type (1001, 1002).
        /// </summary>
        public static ControllerOperationException OperationException_AccessControl_InsufficientPermissions() { return new ControllerOperationException(1000, 0, string.Empty); }

        /// <summary>
        /// Classifier 1001 is internal-error type with zero and empty text, unlike 1000 just above
        /// it, which is operation type.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_AccessControl_MissingClientPermissions() { return new ControllerInternalErrorException(1001, 0, string.Empty); }

        /// <summary>
        /// platformError is forwarded into the second slot, so CannotGetDomainNameOrId(5) builds
        /// (1002, 5, empty). Every other access-control creator passes zero there.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_AccessControl_CannotGetDomainNameOrId(int platformError) { return new ControllerInternalErrorException(1002, platformError, string.Empty); }

        /// <summary>
        /// Classifier 1003 is the last access-control value. A new entry here would take 1004,
        /// staying below the argument-checking block at 2000.
        /// </summary>
        public static ControllerOperationException OperationException_AccessControl_ConfiguredDomainDoesNotMatch() { return new ControllerOperationException(1003, 0, string.Empty); }
        #endregion Controller AccessControl Error Codes

        #region Controller ArgumentChecking Exception Classifiers

        /// <summary>
        /// Argument checking spans 2000 to 2018. Every entry returns ControllerArgumentException,
        /// so within this block the type carries no extra information beyond the number.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_ArgumentOutOfRange() { return new ControllerArgumentException(2000, 0, string.Empty); }

        /// <summary>
        /// Creates a new ControllerArgumentException with the <see cref="ControllerArgumentException.ClassifierId"/> of 2001.
        /// </summary>
        /// <returns>The created exception.</returns>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_ArrayLengthMismatch() { return new ControllerArgumentException(2001, 0, string.Empty); }

        /// <summary>
        /// Classifiers 2002 and 2003 share type and arguments, so only the classifier separates
        /// them.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_DuplicateArrayValue() { return new ControllerArgumentException(2002, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_DuplicateAxis() { return new ControllerArgumentException(2003, 0, string.Empty); }

        /// <summary>
        /// Classifier 2004 is argument type. The calibration block later uses 7002 with a similar
        /// name but returns operation type, so the same-sounding name does not imply the same type
        /// across blocks.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidAxis() { return new ControllerArgumentException(2004, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidBooleanValue() { return new ControllerArgumentException(2005, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidParameter() { return new ControllerArgumentException(2006, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidStatusItem() { return new ControllerArgumentException(2007, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidTask() { return new ControllerArgumentException(2008, 0, string.Empty); }

        /// <summary>
        /// Classifiers 2009 and 2010 are neighbouring argument-type entries. Like most of this
        /// block, they pass zero and empty text.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidValueType() { return new ControllerArgumentException(2009, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_VariableIndexOutOfBounds() { return new ControllerArgumentException(2010, 0, string.Empty); }

        /// <summary>
        /// Classifier 2011 is fixed. The creator takes no value, so nothing about the offending
        /// input is recorded in the exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_ZeroCountsPerUserUnit() { return new ControllerArgumentException(2011, 0, string.Empty); }

        /// <summary>
        /// This is the only argument-checking creator with a parameter. axisIndex fills the second
        /// slot, so InvalidAxisIndex(3) builds (2012, 3, empty). The value is not range-checked
        /// here, so a negative index is forwarded as given.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidAxisIndex(int axisIndex) { return new ControllerArgumentException(2012, axisIndex, string.Empty); }

        /// <summary>
        /// Classifiers 2013 to 2017 form a consecutive group of five creators with identical shape.
        /// Each passes zero and empty text and differs only in its number.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_NotStringParameter() { return new ControllerArgumentException(2013, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_NotNumericParameter() { return new ControllerArgumentException(2014, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_NotTaskParameter() { return new ControllerArgumentException(2015, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_NotSystemParameter() { return new ControllerArgumentException(2016, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ArgumentChecking_NotAxisParameter() { return new ControllerArgumentException(2017, 0, string.Empty); }

        /// <summary>
        /// Classifier 2018 is the highest argument-checking value. A new entry would take 2019,
        /// below the AsyncMotion block at 3000.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ArgumentChecking_InvalidTimeZone() { return new ControllerArgumentException(2018, 0, string.Empty); }

        #endregion Controller ArgumentChecking Exception Classifiers

        #region Controller AsyncMotion Exception Classifiers

        /// <summary>
        /// The AsyncMotion block holds a single classifier, 3000. It returns argument type, whereas
        /// the next few blocks mostly return operation type.
        /// </summary>
        public static ControllerArgumentException ArgumentException_AsyncMotion_ZeroSpeed() { return new ControllerArgumentException(3000, 0, string.Empty); }

        #endregion Controller AsyncMotion Exception Classifiers

        #region Controller Autofocus Error Codes

        /// <summary>
        /// Classifier 4000 is the only Autofocus entry, so it occupies a whole thousand-range on
        /// its own, as 3000 and 6000 do.
        /// </summary>
        public static ControllerOperationException OperationException_Autofocus_AutofocusNotEnabled() { return new ControllerOperationException(4000, 0, string.Empty); }

        #endregion Controller Autofocus Error Codes

        #region Controller AxisFault Error Codes

        /// <summary>
        /// Classifiers 5000 and 5001 use different types. 5000 is an operation exception, while
        /// 5001 returns ControllerAxisFaultException.
        /// </summary>
        public static ControllerOperationException OperationException_AxisFault_AxisCurrentlyInFault() { return new ControllerOperationException(5000, 0, string.Empty); }

        /// <summary>
        /// This is the only creator here that produces ControllerAxisFaultException, so a catch on
        /// that type receives classifier 5001 and none of the others.
        /// </summary>
        public static ControllerAxisFaultException AxisFaultException_AxisFault_AxisFaultOccurred() { return new ControllerAxisFaultException(5001, 0, string.Empty); }

        #endregion Controller AxisFault Error Codes

        #region Controller BezierMotion Exception Classifiers

        /// <summary>
        /// Classifier 6000 is the only Bezier entry and is internal-error type, with zero and empty
        /// text.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Bezier_ComputationError() { return new ControllerInternalErrorException(6000, 0, string.Empty); }

        #endregion Controller BezierMotion Exception Classifiers

        #region Controller Calibration Error Codes

        /// <summary>
        /// Calibration runs from 7000 to 7011. Every entry is operation type except the last, 7011.
        /// </summary>
        public static ControllerOperationException OperationException_Calibration_Invalid2DColumnNumber() { return new ControllerOperationException(7000, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_Invalid2DRowNumber() { return new ControllerOperationException(7001, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_InvalidAxis() { return new ControllerOperationException(7002, 0, string.Empty); }

        /// <summary>
        /// Classifiers 7003 to 7006 are consecutive operation-type entries with identical
        /// arguments, so callers tell them apart only by classifier.
        /// </summary>
        public static ControllerOperationException OperationException_Calibration_InvalidItemNumber() { return new ControllerOperationException(7003, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_InvalidMode() { return new ControllerOperationException(7004, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_InvalidPointNumber() { return new ControllerOperationException(7005, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_InvalidTableNumber() { return new ControllerOperationException(7006, 0, string.Empty); }

        /// <summary>
        /// Classifier 7007 is operation type, like 7009 and 7010, which follow it after a single
        /// entry in between.
        /// </summary>
        public static ControllerOperationException OperationException_Calibration_MaxTablesInUse() { return new ControllerOperationException(7007, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_RolloverWillCauseJerk() { return new ControllerOperationException(7008, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_TableAllocationFailed() { return new ControllerOperationException(7009, 0, string.Empty); }

        public static ControllerOperationException OperationException_Calibration_TableInUse() { return new ControllerOperationException(7010, 0, string.Empty); }

        /// <summary>
        /// Classifier 7011 ends the calibration block and is its one internal-error entry. A new
        /// calibration creator would take 7012.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Calibration_TableNotAllocated() { return new ControllerInternalErrorException(7011, 0, string.Empty); }

        #endregion Controller Calibration Error Codes

        #region Controller CalibrationFile Error Codes

        /// <summary>
        /// CalibrationFile is the largest block, running from 8000 to 8045 with no gaps.
        /// Classifiers 8004, 8022, 8044 and 8045 are internal-error type, and the other 42 are
        /// operation type.
        /// </summary>
        public static ControllerOperationException OperationException_CalibrationFile_CorruptBinaryData() { return new ControllerOperationException(8000, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_EndOfFileFound() { return new ControllerOperationException(8001, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_ErrorReading() { return new ControllerOperationException(8002, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_GalvoNotEnabled() { return new ControllerOperationException(8003, 0, string.Empty); }

        /// <summary>
        /// Classifier 8004 is internal-error type inside an otherwise operation-type run. Numeric
        /// order therefore does not group entries by type.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CalibrationFile_InternalArgumentNull() { return new ControllerInternalErrorException(8004, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidAbsoluteFeedbackOffset() { return new ControllerOperationException(8005, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidAbsoluteFeedbackOffsetCol() { return new ControllerOperationException(8006, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidAbsoluteFeedbackOffsetRow() { return new ControllerOperationException(8007, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidAnalogOutput() { return new ControllerOperationException(8008, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidArgumentSpecified() { return new ControllerOperationException(8009, 0, string.Empty); }

        /// <summary>
        /// Classifier 8010 is operation type. The similarly named checks 7002 and 2004 in other
        /// blocks use their own numbers and, in 2004's case, a different type.
        /// </summary>
        public static ControllerOperationException OperationException_CalibrationFile_InvalidAxisNumber() { return new ControllerOperationException(8010, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidBinaryVersion() { return new ControllerOperationException(8011, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidColumnOffset() { return new ControllerOperationException(8012, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidCorrectionMultiplier() { return new ControllerOperationException(8013, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidCorrectionValue() { return new ControllerOperationException(8014, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidCorrUnit() { return new ControllerOperationException(8015, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidCorScale() { return new ControllerOperationException(8016, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidExpandCoeff() { return new ControllerOperationException(8017, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidFullTravel() { return new ControllerOperationException(8018, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidGalvoFormat() { return new ControllerOperationException(8019, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidHomeDirection() { return new ControllerOperationException(8020, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidHomeOffset() { return new ControllerOperationException(8021, 0, string.Empty); }

        /// <summary>
        /// Classifier 8022 is the second internal-error entry in this block, placed between
        /// operation-type 8021 and 8023.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CalibrationFile_InvalidInternalArgument() { return new ControllerInternalErrorException(8022, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidMaterialTemp() { return new ControllerOperationException(8023, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidNumColumns() { return new ControllerOperationException(8024, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidNumPoints() { return new ControllerOperationException(8025, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidOffset() { return new ControllerOperationException(8026, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidParmNumber() { return new ControllerOperationException(8027, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidPosUnit() { return new ControllerOperationException(8028, 0, string.Empty); }

        /// <summary>
        /// Classifiers 8029 to 8032 are a consecutive group of four operation-type creators, all
        /// with zero and empty text.
        /// </summary>
        public static ControllerOperationException OperationException_CalibrationFile_InvalidRolloverCol() { return new ControllerOperationException(8029, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidRolloverOffset() { return new ControllerOperationException(8030, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidRolloverRow() { return new ControllerOperationException(8031, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidRolloverValue() { return new ControllerOperationException(8032, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidRowOffset() { return new ControllerOperationException(8033, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidSampleDist() { return new ControllerOperationException(8034, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_InvalidSerialNumber() { return new ControllerOperationException(8035, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_LineTooLong() { return new ControllerOperationException(8036, 0, string.Empty); }

        /// <summary>
        /// Classifier 8037 is operation type with no parameter, so the exception carries no detail
        /// beyond the classifier number.
        /// </summary>
        public static ControllerOperationException OperationException_CalibrationFile_MultiplePowerCorrectionTablesSameAxis() { return new ControllerOperationException(8037, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_NoAnalogOutput() { return new ControllerOperationException(8038, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_NoNumColumns() { return new ControllerOperationException(8039, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_NoOpenTables() { return new ControllerOperationException(8040, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_NumPointsMissing() { return new ControllerOperationException(8041, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_OutOfOrderPos() { return new ControllerOperationException(8042, 0, string.Empty); }

        public static ControllerOperationException OperationException_CalibrationFile_TooManyTables() { return new ControllerOperationException(8043, 0, string.Empty); }

        /// <summary>
        /// Classifiers 8044 and 8045 close the block with two internal-error entries. A new
        /// calibration-file creator would take 8046.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CalibrationFile_UnhandledException() { return new ControllerInternalErrorException(8044, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CalibrationFile_IdGenerationException() { return new ControllerInternalErrorException(8045, 0, string.Empty); }
        #endregion Controller CalibrationFile Error Codes

        #region Controller Callback Exception Classifiers

        /// <summary>
        /// This is the only Callback creator carrying text. error becomes the third argument, so
        /// CallbackHandlerFailed("timeout") builds (9000, 0, "timeout"). Null or empty text is
        /// forwarded unchanged.
        /// </summary>
        public static ControllerOperationException OperationException_Callback_CallbackHandlerFailed(string error) { return new ControllerOperationException(9000, 0, error); }

        /// <summary>
        /// Callback entries pair an argument-type classifier with an operation-type one for each of
        /// ints, reals and strings: 9001 with 9002, 9004 with 9005, and 9006 with 9007. 9003 sits
        /// between the first two pairs.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Callback_CallbackIntsInputTooLarge() { return new ControllerArgumentException(9001, 0, string.Empty); }

        public static ControllerOperationException OperationException_Callback_CallbackIntsOutputMismatch() { return new ControllerOperationException(9002, 0, string.Empty); }

        /// <summary>
        /// Classifier 9003 is operation type with zero and empty text. It breaks the input/output
        /// pairing, which is why the reals pair starts at 9004.
        /// </summary>
        public static ControllerOperationException OperationException_Callback_CallbackNotRegistered() { return new ControllerOperationException(9003, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_Callback_CallbackRealsInputTooLarge() { return new ControllerArgumentException(9004, 0, string.Empty); }

        public static ControllerOperationException OperationException_Callback_CallbackRealsOutputMismatch() { return new ControllerOperationException(9005, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_Callback_CallbackStringsInputTooLarge() { return new ControllerArgumentException(9006, 0, string.Empty); }

        public static ControllerOperationException OperationException_Callback_CallbackStringsOutputMismatch() { return new ControllerOperationException(9007, 0, string.Empty); }

        /// <summary>
        /// Classifiers 9008 and 9009 are separate operation-type entries with identical arguments,
        /// so only the number distinguishes them.
        /// </summary>
        public static ControllerOperationException OperationException_Callback_YouAlreadyRegistered() { return new ControllerOperationException(9008, 0, string.Empty); }

        public static ControllerOperationException OperationException_Callback_SomeoneElseRegistered() { return new ControllerOperationException(9009, 0, string.Empty); }

        #endregion Controller Callback Exception Classifiers

        #region Controller Camming Error Codes

        /// <summary>
        /// Camming runs from 10000 to 10008. Classifier 10002 is its only argument-type entry, and
        /// the others are operation type.
        /// </summary>
        public static ControllerOperationException OperationException_Camming_AlreadySynced() { return new ControllerOperationException(10000, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_CoefficientsNotCalculated() { return new ControllerOperationException(10001, 0, string.Empty); }

        /// <summary>
        /// Classifier 10002 returns ControllerArgumentException, although every other camming entry
        /// is operation type.
        /// </summary>
        public static ControllerArgumentException ArgumentException_Camming_DriveMotionRateMismatch() { return new ControllerArgumentException(10002, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_InvalidInterpolationType() { return new ControllerOperationException(10003, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_InvalidMode() { return new ControllerOperationException(10004, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_InvalidTableNumber() { return new ControllerOperationException(10005, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_InvalidTrackMode() { return new ControllerOperationException(10006, 0, string.Empty); }

        public static ControllerOperationException OperationException_Camming_FollowerAxisHasNoLeaderAxis() { return new ControllerOperationException(10007, 0, string.Empty); }

        /// <summary>
        /// Classifier 10008 is the last camming value. The camming-file block then begins at 11000.
        /// </summary>
        public static ControllerOperationException OperationException_Camming_TableInUse() { return new ControllerOperationException(10008, 0, string.Empty); }

        #endregion Controller Camming Error Codes

        #region Controller CammingFile exception Classifiers

        /// <summary>
        /// Every camming-file classifier, 11000 to 11004, is argument type with zero and empty
        /// text, like the whole argument-checking block.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CammingFile_BadNumberOfPoints() { return new ControllerArgumentException(11000, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CammingFile_BadPointNumber() { return new ControllerArgumentException(11001, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CammingFile_NoLeaderAxisPositionUnit() { return new ControllerArgumentException(11002, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CammingFile_NoFollowerAxisPositionUnit() { return new ControllerArgumentException(11003, 0, string.Empty); }

        /// <summary>
        /// Classifier 11004 is the highest camming-file value. A new entry would take 11005.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CammingFile_OutOfOrderValue() { return new ControllerArgumentException(11004, 0, string.Empty); }

        #endregion Controller CammingFile exception Classifiers

        #region Controller CardLoading Error Codes

        /// <summary>
        /// CardLoading runs from 12000 to 12013. 12000 and 12011 are operation type, and the other
        /// twelve entries are internal-error type.
        /// </summary>
        public static ControllerOperationException OperationException_CardLoading_AllocationFailed() { return new ControllerOperationException(12000, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_BadPCIeHeader() { return new ControllerInternalErrorException(12001, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_CheckFamily() { return new ControllerInternalErrorException(12002, 0, string.Empty); }

        /// <summary>
        /// Classifiers 12003 and 12004 share type and arguments, so only the classifier separates
        /// them.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CardLoading_CheckFileCrc() { return new ControllerInternalErrorException(12003, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_CheckImageCrc() { return new ControllerInternalErrorException(12004, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_CheckSize() { return new ControllerInternalErrorException(12005, 0, string.Empty); }

        /// <summary>
        /// This is the only card-loading creator with text. failureMessage fills the third slot, so
        /// CommunicationFailure("no reply") builds (12006, 0, "no reply"). It returns
        /// internal-error type, not ControllerCommunicationException.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CardLoading_CommunicationFailure(string failureMessage) { return new ControllerInternalErrorException(12006, 0, failureMessage); }

        /// <summary>
        /// Creates a new ControllerInternalErrorException with the <see cref="ControllerException.ClassifierId"/> of 12007.
        /// </summary>
        /// <returns>The created exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_CardLoading_Crc() {	return new ControllerInternalErrorException(12007, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_FileRead() { return new ControllerInternalErrorException(12008, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_GetFileHeader() { return new ControllerInternalErrorException(12009, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_GetImageHeader() { return new ControllerInternalErrorException(12010, 0, string.Empty); }

        /// <summary>
        /// Classifier 12011 is one of only two operation-type entries in card loading. The other is
        /// 12000.
        /// </summary>
        public static ControllerOperationException OperationException_CardLoading_HyperWireNotConfigured() { return new ControllerOperationException(12011, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_CardLoading_NoImage() { return new ControllerInternalErrorException(12012, 0, string.Empty); }

        /// <summary>
        /// Classifier 12013 is the last card-loading value. The circular-motion block then starts
        /// at 13000.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CardLoading_UnknownField() { return new ControllerInternalErrorException(12013, 0, string.Empty); }

        #endregion Controller CardLoading Error Codes

        #region Controller CircularMotion Exception Classifiers

        /// <summary>
        /// CircularMotion runs from 13000 to 13009. All entries are argument type except 13002,
        /// which returns ControllerOperationException.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CircularMotion_CenterNotSpecified() { return new ControllerArgumentException(13000, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_CenterOverspecified() { return new ControllerArgumentException(13001, 0, string.Empty); }

        public static ControllerOperationException OperationException_CircularMotion_CoordinatePlaneMismatch() { return new ControllerOperationException(13002, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_InvalidCenterPoint() { return new ControllerArgumentException(13003, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_InvalidOffset() { return new ControllerArgumentException(13004, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_InvalidPQ() { return new ControllerArgumentException(13005, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_InvalidTarget() { return new ControllerArgumentException(13006, 0, string.Empty); }

        /// <summary>
        /// Classifiers 13007 and 13009 both pass zero and empty text. Neither records the radius
        /// involved, so a caller wanting that value must report it separately.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CircularMotion_RadiusTooShort() { return new ControllerArgumentException(13007, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_SameStartAndTarget() { return new ControllerArgumentException(13008, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_CircularMotion_ZeroRadius() { return new ControllerArgumentException(13009, 0, string.Empty); }

        #endregion Controller CircularMotion Exception Classifiers

        #region Controller ClientServer Exception Classifiers

        /// <summary>
        /// Six of the eight ClientServer creators, 14000 to 14005, take a details string as the
        /// third argument. For example, IncompletePartialMessage("10 of 20") builds (14000, 0, "10
        /// of 20"). The type varies by method between internal-error and communication.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ClientServer_IncompletePartialMessage(string details) { return new ControllerInternalErrorException(14000, 0, details); }

        /// <summary>
        /// Classifiers 14001, 14002 and 14005 are communication type. 14000, 14003 and 14004 are
        /// internal-error type, even though all six take the same kind of details argument.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_ClientServer_MessageAckTimedOut(string details) { return new ControllerCommunicationException(14001, 0, details); }

        public static ControllerCommunicationException CommunicationException_ClientServer_MessageNoDestination(string details) { return new ControllerCommunicationException(14002, 0, details); }

        /// <summary>
        /// Classifiers 14003 and 14004 share type and argument shape and differ only by classifier.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ClientServer_MessageRejectedByDestination(string details) { return new ControllerInternalErrorException(14003, 0, details); }

        public static ControllerInternalErrorException InternalErrorException_ClientServer_MessageRejectedByServer(string details) { return new ControllerInternalErrorException(14004, 0, details); }

        public static ControllerCommunicationException CommunicationException_ClientServer_MessageReplyTimedOut(string details) { return new ControllerCommunicationException(14005, 0, details); }

        /// <summary>
        /// Classifier 14006 returns ControllerDisconnectedException, the only creator here of that
        /// type. It carries neither details nor a code.
        /// </summary>
        public static ControllerDisconnectedException DisconnectedException_ClientServer_NoLongerConnected() { return new ControllerDisconnectedException(14006, 0, string.Empty); }

        /// <summary>
        /// The last ClientServer entry forwards error in the second slot instead of text, so
        /// MessageUnknownError(-1) builds (14007, -1, empty). It is one of four creators that
        /// forward an integer. The others are Connect_Failed, CannotGetDomainNameOrId and
        /// InvalidAxisIndex.
        /// </summary>
        public static ControllerCommunicationException CommunicationException_ClientServer_MessageUnknownError(int error) { return new ControllerCommunicationException(14007, error, string.Empty); }

        #endregion Controller ClientServer Exception Classifiers

        #region Controller Compiler Error Codes

        /// <summary>
        /// Compiler runs from 15000 to 15016 and mixes internal-error and operation types with no
        /// numeric grouping. None of its creators takes a parameter.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Compiler_ArgumentNull() { return new ControllerInternalErrorException(15000, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_BadCompilerHandle() { return new ControllerInternalErrorException(15001, 0, string.Empty); }

        /// <summary>
        /// Classifier 15002 is operation type, whereas 15000, 15001, 15003 and 15004 around it are
        /// internal-error type.
        /// </summary>
        public static ControllerOperationException OperationException_Compiler_FailedToCompile() { return new ControllerOperationException(15002, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_FileNotFound() { return new ControllerInternalErrorException(15003, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_InvalidAxisNames() { return new ControllerInternalErrorException(15004, 0, string.Empty); }

        /// <summary>
        /// Classifiers 15005 and 15006 are adjacent but use different types: internal-error and
        /// then operation.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Compiler_InvalidBuildResultIndex() { return new ControllerInternalErrorException(15005, 0, string.Empty); }

        public static ControllerOperationException OperationException_Compiler_InvalidStaticImport() { return new ControllerOperationException(15006, 0, string.Empty); }

        public static ControllerOperationException OperationException_Compiler_LibraryFileDuplicateSymbols() { return new ControllerOperationException(15007, 0, string.Empty); }

        public static ControllerOperationException OperationException_Compiler_MalformedLibraryFile() { return new ControllerOperationException(15008, 0, string.Empty); }

        public static ControllerOperationException OperationException_Compiler_MalformedObjectFile() { return new ControllerOperationException(15009, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_NoProgramCompiled() { return new ControllerInternalErrorException(15010, 0, string.Empty); }

        public static ControllerOperationException OperationException_Compiler_ObjectFileNoDebugSymbols() { return new ControllerOperationException(15011, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_ObjectFileWriteError() { return new ControllerInternalErrorException(15012, 0, string.Empty); }

        /// <summary>
        /// Classifier 15013 is operation type, unlike the internal-error entries 15012 and 15014 on
        /// either side.
        /// </summary>
        public static ControllerOperationException OperationException_Compiler_OutOfMemory() { return new ControllerOperationException(15013, 0, string.Empty); }

        public static ControllerInternalErrorException InternalErrorException_Compiler_UnexpectedException() { return new ControllerInternalErrorException(15014, 0, string.Empty); }

        /// <summary>
        /// Classifiers 15015 and 15016 are the highest compiler values. A new one would take 15017,
        /// below the ControllerFiles block at 16000.
        /// </summary>
        public static ControllerOperationException OperationException_Compiler_NoParametersConfigured() { return new ControllerOperationException(15015, 0, string.Empty); }
        public static ControllerOperationException OperationException_Compiler_NotAnAeroScriptSourceFile() { return new ControllerOperationException(15016, 0, string.Empty); }

        #endregion Controller Compiler Error Codes

        #region Controller ControllerFiles Exceptions

        /// <summary>
        /// ControllerFiles runs from 16000 to 16020 and mixes three types. Argument type is used
        /// for 16008, 16010, 16014 and 16018, internal-error type for 16006, 16019 and 16020, and
        /// operation type for the rest.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerFiles_AlreadyOpenInReadMode() { return new ControllerOperationException(16000, 0, string.Empty); }

        /// <summary>
        /// Classifiers 16000 and 16001 share type and arguments, so the classifier alone tells the
        /// two open modes apart.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerFiles_AlreadyOpenInWriteMode() { return new ControllerOperationException(16001, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_CannotDeleteDirNotEmpty() { return new ControllerOperationException(16002, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_CannotMoveDirectoryAlreadyExists() { return new ControllerOperationException(16003, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_CannotMoveOrCopyFileAlreadyExists() { return new ControllerOperationException(16004, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_CannotRestoreFilesOpen() { return new ControllerOperationException(16005, 0, string.Empty); }

        /// <summary>
        /// Classifier 16006 is the first internal-error entry in this block, surrounded by
        /// operation-type neighbours.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_CouldNotOpenFileUnexpected() { return new ControllerInternalErrorException(16006, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_DirectoryDoesNotExist() { return new ControllerOperationException(16007, 0, string.Empty); }

        /// <summary>
        /// Classifier 16008 is argument type. The creator takes no path, so the offending name is
        /// not stored in the exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_DirectoryOrFileNameEndsInSpaceOrPeriod() { return new ControllerArgumentException(16008, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_DirectoryRequired() { return new ControllerOperationException(16009, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ControllerFiles_EmptyDirectory() { return new ControllerArgumentException(16010, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_FileCannotSeek() { return new ControllerOperationException(16011, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_FileDoesNotExist() { return new ControllerOperationException(16012, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_FileDuplicatesDirectory() { return new ControllerOperationException(16013, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ControllerFiles_FileNameNoExtension() { return new ControllerArgumentException(16014, 0, string.Empty); }

        /// <summary>
        /// Classifiers 16015 to 16017 share type and empty text, so only the classifier separates
        /// them.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerFiles_FileNotOpen() { return new ControllerOperationException(16015, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_FileNotOpenForReading() { return new ControllerOperationException(16016, 0, string.Empty); }

        public static ControllerOperationException OperationException_ControllerFiles_FileNotOpenForWriting() { return new ControllerOperationException(16017, 0, string.Empty); }

        public static ControllerArgumentException ArgumentException_ControllerFiles_FilePathIsADirectory() { return new ControllerArgumentException(16018, 0, string.Empty); }

        /// <summary>
        /// Classifiers 16019 and 16020 are the block's last two entries and are both internal-error
        /// type.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_FileStreamDisposed() { return new ControllerInternalErrorException(16019, 0, string.Empty); }

        /// <summary>
        /// Classifier 16020 is the highest value among these creators. Each call still builds a new
        /// instance, so throwing one result does not affect another call's result.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_InvalidBaseFile() { return new ControllerInternalErrorException(16020, 0, string.Empty); }

        #endregion Controller ControllerFiles Exceptions
        #endregion Controller Exception Creators
    }
}
