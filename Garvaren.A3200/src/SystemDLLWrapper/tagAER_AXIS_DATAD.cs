/*
 * Per-axis status record copied from native memory, 206 bytes in all under 2-byte packing. It
 * holds thirteen doubles of position, velocity and scaling values, then status words, currents,
 * single-byte display settings, gantry offsets, the I/O block and spare space.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagAER_AXIS_DATAD
    {
        
        public double dPos;
        
        public double dPosCmd;
        
        public double dPosCal;
        
        public double dPosCam;
        
        public double dPosAuxiliary;
        
        public double dAvgVelCnts;
        
        public double dPosProgCmd;
        
        public double dFixtureOffset;
        
        public double dPosEncoder;
        
        public double dTargetPos;
        
        public double dRollOver;
        
        public double dPosFactor;
        
        public double dAvgVel;
        
        public int dwFaultStatus;
        
        public int dwDriveStatus;
        
        public int dwAxisStatus;
        
        public float fCurrent;
        
        public float fCurrentCommand;
        
        public byte byType;
        
        public byte byNumDecimals;
        
        public byte byUnits;
        
        public byte byMinutes;
        
        public int lGantryOffset;
        
        public short wSpare;
        
        /// <summary>
        /// Starts at offset 134, which 2-byte packing allows. The embedded 40-byte block ends at
        /// 174, where dGantryOffset begins with no padding.
        /// </summary>
        public tagAER_AXIS_DATA_IO IOData;
        
        public double dGantryOffset;
        
        public int dwSTOStatus;
        
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=5)]
        public int[] dMoreSpare;
    }
}
