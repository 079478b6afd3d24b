/*
 * Declares structs laid out for interop with sequential layout and an explicit Pack. They cover
 * Bezier conversion settings and statistics, calibration and card-loader records, four-point
 * curves, canned-function data and data-collection records and status. Field order and Pack
 * together fix every byte offset, so reordering, inserting or retyping a field changes the layout
 * seen on the other side.
 */
namespace Garvaren.A3200.SystemDLLWrapper {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    /// <summary>
    /// As marshalled, each bool without MarshalAs becomes a 4-byte Win32 BOOL. The doubles then
    /// land at offsets 0, 24, 40 and 48, and the last bool ends at 60, so the struct pads to 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct BEZIER_SETUP {
        public double dErrorTolerance;
        public int ulMaxRecurseLevels;
        public int ulMaxSegmentsPerBezier;
        public bool bSubdivideAtPointFive;
        public bool bJointPointAtMidpoint;
        public double dMaxBezierUSplitDeviation;
        public bool bInsertLinearBeforeEachBezier;
        public bool bInsertRapidBeforeEachBezier;
        public double dPathLengthPercentageForJoint;
        public double dPositionCheckingThreshold;
        public bool bSkipBezierStartCommand;
    }
    
    /// <summary>
    /// After the double and three ints end at offset 20, dMaxArcLength aligns to 24. This leaves 4
    /// padding bytes, and the struct ends at 104.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct BEZIER_STATISTICS {
        public double dMaximumError;
        public int ulNumberOfBeziers;
        public int ulNumberOfArcs;
        public int ulNumberOfLines;
        public double dMaxArcLength;
        public double dMinArcLength;
        public double dTotalArcLength;
        public int ulNumberOfDivisions;
        public int ulMaxRecurseCount;
        public double dMaxBezierUDeviation;
        public double dSumBezierUDeviation;
        public double dMaxArcDivisionRatio;
        public double dSumArcDivisionRatio;
        public int ulNumberOfIdealTransitions;
        public int ulNumberOfNonIdealTransitions;
        public int ulNumberPerpendicularErrorChecks;
        public int ulNumberPathLengthErrorChecks;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    internal struct BINARY_CALIBRATION_ACTION {
        public int dwAxisIndex;
        public int dwTableType;
        public int dwStatus;
    }
    
    /// <summary>
    /// Pack=2 caps field alignment at 2 bytes, so Handle follows dwID at offset 4 with no gap,
    /// whatever alignment its own type would request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    internal struct CANNEDFUNCTION_DATA {
        public int dwID;
        public tagAER_PROG_HANDLE Handle;
        public tagAER_PROG_LABEL Label;
        public int bActive;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    internal struct CARDLOADER_INFO {
        public int dwProtocolVersionMajor;
        public int dwProtocolVersionMinor;
        public int dwProtocolVersionPatch;
        public int dwProtocolVersionBuild;
        public int dwFirmwareVersionMajor;
        public int dwFirmwareVersionMinor;
        public int dwFirmwareVersionPatch;
        public int dwFirmwareVersionBuild;
        public int dwCardRevision;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct CURVE {
        public POINT2D P0;
        public POINT2D P1;
        public POINT2D P2;
        public POINT2D P3;
    }
    
    /// <summary>
    /// With Pack=2, the int sits at offset 0 and the two shorts at 4 and 6, giving 8 bytes with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    internal struct DATACOLLECTION_RECORD {
        public int additionalInfo;
        public short dataID;
        public short index;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    internal struct DATACOLLECTION_STATUS {
        public int dwAllocated;
        public int dwCollected;
        public int dwRetrieved;
        public int dwScopeTrigID;
        public int dwStatus;
    }
}
