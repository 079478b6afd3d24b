using System.Collections.Generic;

namespace Garvaren.Ensemble.Core
{
    /// <summary>
    /// Task fault codes from the controller. The declaration order does not follow the numbers; for
    /// example PortNotOpen is 82 but sits near the top. Every value is explicit, so members can be
    /// moved around freely, but the numbers themselves must match what the controller sends.
    /// Several numbers are absent, including 9, 36, 47, 63 to 66 and 91. Their absence means
    /// nothing here, but before taking one for a new member, check that the controller does not
    /// already use it. Some names also appear in ErrorCode, for example CodeSectionIsTooSmall and
    /// FileNameIsTooLarge, but the two enums use different numbers for them, so a value from one
    /// must never be cast to the other. According to the existing comments, file names of 24 or
    /// more characters, more than 4 open files, and strings longer than 24 characters each produce
    /// their own code.
    /// </summary>
    internal enum TaskError
    {
        NoError = 0,
        ArgumentOutOfBounds = 1, // Argument(s) out of bounds
        InvalidRegisterType = 2, // Invalid register type specified
        PortAlreadyOpen = 3, // Port number already open for another task
        InvalidSyncTask = 4, // Invalid task sync command executed
        InvalidProgramPassword = 5, // Runtime invalid program password configured
        InvalidEmbeddedCommandIssued = 6, // Undocumented command issued
        CorruptFlashMemoryFound = 7, // Possible flash corruption
        UnimplementedCommand = 8, // Routine called was not implemented
        FeatureNotSupportedByHardware = 10, // Currently not supported feature
        AxisCurrentlyInFault = 11, // Trigger cannot be enabled while axis in fault
        InvalidEmbeddedFunctionRev = 12,
        PortNotOpen = 82, // Port number not configured as open for the current task or no file open
        TaskNotEnabled = 13,
        CodeSectionIsTooSmall = 14, // Too many instructions needed
        DataSectionIsTooSmall = 15, // Too many registers needed
        CompilerVersionMismatch = 16, // The program compile date is older than the firmware
        InvalidAxisGiven = 17, // Invalid axis identifier specified
        InvalidAxisConfiguration = 18, // Invalid axis parameter value
        CNCFiveError = 19, // Invalid segment length or direction vector defined
        NoJoystickPairsEnabled = 20, // JOYSTICK command attempted but no JOYPAIR specfied in the configuration
        FeatureNotEnabled = 76, // Attempted to use a feature that was not configured to be enabled in the axis or task configuration file.  FIRE, GATE, GAIN_BREAK, HIRES_TRIGGER
        RequiredStageSerialMismatch = 94, // Stage serial number does not match the required one
        FileNameIsTooLarge = 21, // Attempt to specify file name 24 characters or longer
        InsufficientFileSystemMemory = 22, // Not enough free space to open new file handle
        FileCurrentlyExists = 23, // Attempted to re-create already existing file name
        FileDoesNotExist = 24, // Specified file does not exist
        CorruptFileFound = 25, // User data file has been corrupted
        FileOptimizeInterrupt = 26, // Optimize was interrupted, possible power failure
        FileAccessPastEndOfFile = 27, // Attempt to read/update file pointer beyond EOF
        FileNotOpen = 28, // File handle specified not opened
        FileOpenedAsReadOnly = 29, // Attempt to write to a file opened as read only
        FileOpenedAsWriteOnly = 30, // Attempt to read from a file opened as write only
        NoFileHandlesAvailable = 31, // Too many files opened (up to 4 at once allowed)
        FileAlreadyOpen = 32, // Attempt to open already opened file
        InvalidFileName = 79, // File name is invalid
        FileNameIsEmpty = 95, // File name string was empty
        ReadFileBufferTooSmall = 33, // Read file synchronous call returned size larger than buffer
        FileWriteWithCRCOn = 34, // Attempt to write file with CRC mode on
        HeapAllocationFailure = 35, // Compiler, System Error
        AxisNotInTasksPlane = 37,
        ErrorOnFirmwareUpload = 38,
        FlashConfigCommitFailed = 84,
        OneWireDeviceNotFound = 86,
        OneWireDeviceCopyFailure = 87,
        OneWireDeviceWriteBusy = 88,
        OneWireDeviceReadBusy = 89,
        MotionActive = 39,
        ProfileEntryError = 40, // VP_ControlPoint was called while a profile was already running
        InvalidHomeConfiguration = 41, // Requested configuration change is invalid (set)
        AmplifierNotEnabled = 42, // Attempted an action that requires an enabled amplifier state
        RadiusSpecifiedWithFullCircle = 43, // Radius value not zero when FullCircle=1.
        RadiusTooShortForArc = 44, // Radius value too short for arc.
        PlaneProfiling = 45, // Profiling axes not in same plane
        PVLengthError = 46, // PV length exceeds memory storate
        CamAbsIndexInCurrentPlane = 48, // Absolute index in current plane
        CamNotEnabled = 49, // Cam not enabled
        CamNotMonotonic = 50, // Cam master non-monotonic
        CamPreviouslyEnabled = 51, // Cam previously enabled
        CamSearchCountExceeded = 52, // Cam search count exceeded
        CamTimeOverRun = 53, // Previous calculations overlap period
        FailedCamCommToSlave = 54, // Cam comm to slave failed
        InvalidCamConfiguration = 55, // Cam parameters or configuration invalid
        InvalidCamContextCmd = 56, // Invalid context command
        InvalidCamListSize = 57, // Cam list size exceeded
        MasterNotACammingAxis = 58, // Master not cammed axis
        NoCamContext = 59, // Cam context not found
        NotFindCamSegment = 60, // cam segment not found
        InvalidFirstLastCamPos = 61, // Cam not same first and last point
        NoGantrySlaveMotion = 62, // No GANTRY_SLAVE_MOTION passed
        CircularRadiusError = 75,
        MasterMotionSuppressed = 77,
        InvalidTimeSpecified = 78,
        InvalidMotorType = 80,
        MXReprogramming = 81,
        JoystickInterlockOpen = 83,
        PVCannotExecute = 85,
        PiezoStageNotConnected = 90,
        AxisNumberConfigurationNotSupported = 92,
        AutofocusNotEnabled = 93,
        TrajectoryTableAlreadyRunning = 96,
        StackOverflow = 67, // Stack grew past the threshold.
        ArrayOutOfBounds = 68, // A table entry outside the defined number of elements was referenced
        DivisionByZero = 69, // An expression was evaluated with a zero divided.
        StringAssignmentOverflow = 70, // A standard string variable (24 char.) was set with a larger string
        SyncTimeOverrun = 71, // The AeroBasic work load took longer than the servo update rate to complete. Re-compile user program with -syncrt
        TaskMonitorError = 72,
        OnTaskError = 73,
        SemaphoreStarvation = 74,
    }
}
