/*
 * Declares managed mirrors of native structures that are passed through platform invoke to and
 * from a support library. Each struct uses sequential layout with an explicit packing. Field
 * order, packing and the fixed sizes on strings and arrays therefore fix every byte offset, and
 * changing any one of them shifts all later fields. Nested structs are embedded by value, so their
 * bytes sit inline in the parent. The nint fields carry raw native addresses, usually next to a
 * count, and the marshaler copies those addresses without following them. The fieldbus map types
 * nest this way: _FieldbusMapData holds four count-and-pointer blocks, and the mapping types reuse
 * _MappingData for every direction.
 */
#pragma warning disable CSE0003
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    using A3200.Parameters.Fieldbus;

    /// <content>
    /// A list of structures.
    /// </content>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _ArrayIndexPtr
    {
        /// <summary>
        /// With Pack = 2 the int that follows lands at offset 2 rather than 4, so this struct is 6
        /// bytes; _PTR_DATA embeds three of them back to back.
        /// </summary>
        public byte ptrType;
        public int  dwValue;
    };

    /// <summary>
    /// Traced under Pack = 2: displayName fills bytes 0–254 (ANSI by default, one byte per
    /// character), slaveId is aligned to 256, slaveIp takes 258–273, slavePort 274 and axis 276,
    /// for 280 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _DriveModbusMasterConnectionInfo
    {
        /// <summary>
        /// ByValTStr copies into a fixed inline buffer of SizeConst characters that includes the
        /// terminating null, so at most 254 characters survive; longer text is truncated when
        /// marshaled to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        public short slaveId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string slaveIp;
        public short slavePort;
        public int axis;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _FieldbusDataSectionInfo
    {
        public FieldbusRegisterType type;
        public int sizeBytes;
        public int startOffsetSmc;
        public int startOffsetRemote;
        public int startOffsetBit;
        public int sizeBits;
    };

    /// <summary>
    /// Each of the four embedded structs is an int at offset 0 and an nint at 4 under Pack = 4, so
    /// 8 bytes in a 32-bit process and 12 in a 64-bit one, making this struct 32 or 48 bytes
    /// depending on process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapData
    {
        public _FieldbusMapHilscherData Hilscher;
        public _FieldbusMapPcModbusMasterData PcModbusMaster;
        public _FieldbusMapPcModbusSlaveData PcModbusSlave;
        public _FieldbusMapDriveModbusMasterData DriveModbusMaster;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapDriveModbusMasterConnectionData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        public int iAxis;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ipAddr;
        public short port;
        public byte id;
        /// <summary>
        /// Embedded by value, so the six _MappingData blocks follow the connection fields directly
        /// in the same native buffer instead of through a pointer.
        /// </summary>
        public _FieldbusModbusMappingData mappingData;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapDriveModbusMasterData
    {
        public int numConnections;
        /// <summary>
        /// The marshaler copies this address as a plain number and never dereferences it, so any
        /// data behind it must be read or written separately, for example with
        /// Marshal.PtrToStructure; numConnections is the count carried alongside it.
        /// </summary>
        public nint pConnections;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapHilscherCardData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string deviceId;
        /// <summary>
        /// The width of this enum's underlying type decides how many bytes the field takes and
        /// therefore where inputMappings starts.
        /// </summary>
        public Configuration.FieldbusType fbType;
        public _MappingData inputMappings;
        public _MappingData outputMappings;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapHilscherData
    {
        public int numCards;
        public nint pCards;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapPcModbusMasterConnectionData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ipAddr;
        public short port;
        public byte id;
        public _FieldbusModbusMappingData mappingData;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapPcModbusMasterData
    {
        public int numConnections;
        public nint pConnections;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapPcModbusSlaveConnectionData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        /// <summary>
        /// displayName ends at 254, so this byte sits at 255 and numInputWords, a short, starts at
        /// the next even offset, 256, with no gap.
        /// </summary>
        public byte id;
        public short numInputWords;
        public short numOutputWords;
        public short numInputBits;
        public short numOutputBits;
        public _FieldbusModbusMappingData mappingData;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusMapPcModbusSlaveData
    {
        public int numConnections;
        public nint pConnections;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _FieldbusModbusMappingData
    {
        /// <summary>
        /// Six identical count-and-pointer blocks in a fixed order; the native side can only tell
        /// them apart by position, so reordering these fields changes which list each one is read
        /// as.
        /// </summary>
        public _MappingData inputWords;
        public _MappingData outputWords;
        public _MappingData inputBits;
        public _MappingData outputBits;
        public _MappingData outputWordsStatus;
        public _MappingData outputBitsStatus;
    };

    /// <summary>
    /// Matches the 16-byte layout of a Windows GUID, 4 + 2 + 2 + 8 bytes, with no padding under
    /// Pack = 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _GUID
    {
        public int Data1;
        public short Data2;
        public short Data3;
        /// <summary>
        /// A ByValArray field is copied inline; an array shorter than SizeConst makes the marshaler
        /// throw when writing to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    };

    /// <summary>
    /// Under Pack = 2 displayName fills bytes 0–254, id is aligned to 256 and type to 258, giving a
    /// 260-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _HilscherConnectionInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        public short id;
        public short type;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _MappingData
    {
        /// <summary>
        /// Reused for every mapping direction in this file, so a change here alters
        /// _FieldbusModbusMappingData six times over and _FieldbusMapHilscherCardData twice.
        /// </summary>
        public int numItems;
        public nint pItems;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _MappingItem
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string name;
        /// <summary>
        /// TypeCast is an int-based enum, so this field takes 4 bytes and carries the enum's
        /// explicit numbers; renumbering TypeCast changes what the native side receives.
        /// </summary>
        public TypeCast typeCast;
        public int byteAddress;
        public int bitAddress;
        public int count;
        public int smcStartByte;
        /// <summary>
        /// Another raw address copied without being followed, so whatever it refers to has to be
        /// marshaled by hand.
        /// </summary>
        public nint pSectionInfo;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _PCModbusMasterConnectionInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        public short slaveId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string slaveIp;
        public short slavePort;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _PCModbusSlaveConnectionInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string displayName;
        public short id;
        public short inputWords;
        public short outputWords;
        public short inputBits;
        public short outputBits;
    };

    /// <summary>
    /// The three leading bytes sit at offsets 0–2; the embedded _ArrayIndexPtr array needs 2-byte
    /// alignment, so it starts at 4 and its three 6-byte elements end at 22, the total size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct _PTR_DATA
    {
        public byte ptrType;
        public byte typeCast;
        public byte taskIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public _ArrayIndexPtr[] arrayDimension;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _SECURITY_ATTRIBUTES
    {
        public int nLength;
        public nint lpSecurityDescriptor;
        public bool bInheritHandle;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _SYS_INIT_INFO
    {
        /// <summary>
        /// A bool in a marshaled struct defaults to the 4-byte Win32 BOOL, so this field occupies 4
        /// bytes and any nonzero native value reads back as true.
        /// </summary>
        public bool           bSmcIsRunning;
        public int            dwSmcState;
        /// <summary>
        /// ErrorData is embedded by value, so its size decides where bSmcIsInitialized begins.
        /// </summary>
        public ErrorData SmcError;
        public bool           bSmcIsInitialized;
    };

    /// <summary>
    /// Two default-marshaled bools make this 8 bytes; tagAERINT_REG_ACTIVEOPTIONS embeds it at
    /// offset 40 after its int and nine bools, for 48 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _fieldbusOptions
    {
        public bool           bEtherCAT;
        public bool           bProfinet;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _hardwareDevice
    {
        public _GUID classGuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szDeviceId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szClass;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szDescription;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szLocationInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string szMfg;
        public int busNumber;
        public int deviceNumber;
        public int functionNumber;
        public bool bIsUnderRtosControl;
        public bool bIsSupportedCard;
        public int dwVendorId;
        public int dwDeviceId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagAERINT_CNC_OI_SETUP
    {
        /// <summary>
        /// The single field is a byte buffer, so Pack = 1 adds no padding; it holds at most 259
        /// characters before the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szCustomizableButtonsFile;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct tagAERINT_PROGRAM_AUTOMATION_ENTRY
    {
        public int dwTaskMask;
        public int dwExecutionType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szProgramFilePath;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct tagAERINT_REG_ACTIVEOPTIONS
    {
        public int ulNumAxesOfControl;
        public bool bFiveAxisContouring;
        public bool bNFiber;
        public bool bDynamicControlsToolbox;
        public bool bEnhancedThroughputModule;
        public bool bProfessionalOption;
        public bool bCNCOption;
        public bool bMotionPACOption;
        public bool bRemoteOption;
        public bool bEnhancedTrackingControl;
        public _fieldbusOptions fieldbusOptions;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagAERINT_REG_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szProductKey;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct tagAERINT_REG_WATCHDOG_INFO
    {
        public int dwWatchdogStopSMC;
        public int dwWatchdogProgramWait;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szWatchdogProgramPath;
        public int dwWatchdogProgramTask;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct tagAERINT_REMOTE_SERVER_SETUP
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRemoteServerIpAddress;
        public int dwRemoteServerPort;
        public bool bEnableLocalClient;
        public bool bEnableLocalServer;
        public int dwLocalClientPort;
        public int dwLocalServerPort;
        public int dwWatchdogTimeoutLocalClient;
        public int dwWatchdogTimeoutLocalServer;
        public int ulSendReceiveTimeout;
    };

    /// <summary>
    /// Traced under Pack = 8: dwSMCOptions at 0, the two 256-byte strings at 4 and 260, dwAutoStart
    /// at 516, then dResetTimeoutSec aligned up to 520, for 528 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct tagAERINT_SMC_INFO
    {
        public int dwSMCOptions;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szSMCArguments;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szCommServiceArguments;
        public int dwAutoStart;
        public double dResetTimeoutSec;
    };

    /// <summary>
    /// Seven doubles fill 0–55, the two ints 56–63, the two 4-byte bools 64–71 and szToolName
    /// 72–103, so the struct is 104 bytes with no trailing padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct tagAERINT_TOOL_TABLE_ENTRY
    {
        public double fCutterRadius;
        public double fCutterLength;
        public double fCutterWear;
        public double fXOffset;
        public double fYOffset;
        public double fFeedrate;
        public double fSpindleSpeed;

        public int dwToolNumber;
        public int dwUnits;
        public bool bSpecifyAsDiameter;
        public bool bToolAvailable;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szToolName;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct tagAERSOFT_COMMERRORS
    {
        /// <summary>
        /// With Pack = 2 the first array begins at offset 2, directly after this short, instead of
        /// at 4.
        /// </summary>
        public short usNumContextProgs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulNumRecordsRcv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public int[] dwSpare;

        public ErrorData SmcInternalError;
        public int ulEvent_cycleLost;
        public int ulEvent_cycleInconsistent;
        public int ulEvent_cycleTooLong;
        public int ulEvent_unrecoverableError;
        public int ulEvent_postedWriteErr;
        public int ulEvent_lockRespErr;
        public int ulEvent_busResetsUnexpected;
        /// <summary>
        /// Under this packing the 64-bit counters sit on 2-byte boundaries, so their offsets are
        /// not multiples of 8 and must match a native struct packed the same way.
        /// </summary>
        public long ullTimeMsec_busResetUnexpected;
        public long ullTimeMsec_SMCWatchdog;
        public int ulBadRecvChannelNumsTot;
        public int ulBadRecvLengthsTot;
        public int ulBadRecvEventCodeTot;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulRcvNTimeStampsLate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulRcvNTimeStampsEarly;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulRcvNTimeStampsUnchanged;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public short[] usRcvTimeStampShortest;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public short[] usRcvTimeStampLongest;

        public int ulRealTimeErrors;
        public int ulTxEventTimeouts;
        public int ulRxEventTimeouts;
        public int ulTxCommandPtrMiss;
        public int ulRxCommandPtrMiss;
        public int ulTxCommandPtrMissFatal;
        public int ulRxCommandPtrMissFatal;
        public short usTxCommandPtrMissMax;
        public short usRxCommandPtrMissMax;
        public int ulPollLoopHits;
        public int ulPollLoopMax;
        public int ulPollLoopMin;
        public int ulPollLoopDeltaMax;
        public int ulPollLoopDeltaMin;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] nDriveCommandsDelayed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] nDriveCommandsLost;
        /// <summary>
        /// These arrays use 33 elements where the neighbouring ones use 32; each SizeConst must
        /// match the native declaration exactly, since one wrong count shifts every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public int[] ulnStarvations;

        public int nParameterSetsNotSent;
        public int n1394InterruptExceptions;
        public int nForeverLoopExceptions;
        public int nLibraryExceptions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public int[] nTaskExceptions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulTransitionOffsetErrors;
        public int ulTxSignalsMissed;
        public int ulRxSignalsMissed;
        public int ulTxRxCorrectionAttempts;
        public int ulDriveLatencyMismatchMaskLive;

        /// <summary>
        /// Embedded last and by value, so its 240-byte layout is appended to the end of this
        /// struct.
        /// </summary>
        public tagAERSOFT_COMMERRORSDriveLatencyMismatchLatch DriveLatencyMismatchLatch;
    } 

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct tagAERSOFT_COMMERRORSDriveLatencyMismatchLatch
    {
        /// <summary>
        /// Traced under Pack = 2: bLatched as a 4-byte BOOL at 0, ullTimeMsec at 4, ulAxis at 12,
        /// sMismatchValue 16–79, byTickCounterEcho 80–111 and ulNumRecordsRcv 112–239.
        /// </summary>
        public bool bLatched;
        public long ullTimeMsec;
        public int ulAxis;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public short[] sMismatchValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] byTickCounterEcho;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] ulNumRecordsRcv;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct tagAERSOFT_HYPERWIRE_PORT_STATUS
    {
        /// <summary>
        /// Eighteen shorts with no padding, so each port block is 36 bytes.
        /// </summary>
        public short asynchCommErrorsCrc1;
        public short asynchCommErrorsCrc2;
        public short asynchCommErrorsIdle;
        public short asynchCommErrorsHeader;
        public short isochCommErrorsCrc1;
        public short isochCommErrorsCrc2;
        public short isochCommErrorsIdle;
        public short isochCommErrorsHeader;
        public short transceiverErrorRxAlignmentLost;
        public short transceiverErrorRxBuffer;
        public short transceiverErrorRxDisparity;
        public short transceiverErrorRxNotInTable;
        public short transceiverErrorRxRealigned;
        public short transceiverErrorTxBuffer;
        public short transceiverIdleSequenceDetected;
        public short networkResetCause;
        public short networkResetCauseDuringIsoch;
        public short networkResetStatus;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct tagAERSOFT_HYPERWIRE_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] numCrcErrorsPerNode;
        public int numCrcErrorsTotal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] numMsecEchoErrorsPerNode;
        public int numMsecEchoErrorsTotal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] numRxSegmentNumberErrorsPerNode;
        public int numRxSegmentNumberErrorsTotal;
        public double dmaReadCompletionLatency;
        public double dmaReadCompletionLatencyMax;
        public double dmaReadCompletionLatencyMin;
        public double dmaRequestLatency;
        public double dmaRequestLatencyMax;
        public double dmaRequestLatencyMin;
        public double dmaWriteCompletionLatency;
        public double dmaWriteCompletionLatencyMax;
        public double dmaWriteCompletionLatencyMin;
        public double msiCompletionLatency;
        public double msiCompletionLatencyMax;
        public double msiCompletionLatencyMin;
        public double msiServicingLatency;
        public double msiServicingLatencyMax;
        public double msiServicingLatencyMin;
        /// <summary>
        /// The two port blocks are embedded inline, adding 72 bytes after the latency doubles.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public tagAERSOFT_HYPERWIRE_PORT_STATUS[] port;
    };
}
#pragma warning restore CSE0003
