/*
 * Native communication-service connection report, split into three nested groups embedded one
 * after another. The groups are three connection ints, three listener flags and two upstream
 * interrupt-listener ints, 32 bytes in all.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Runtime.InteropServices;
    
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOMMSERVICE_CONNECTION_INFOConnection
    {
        
        public int nLocalStandard;
        
        public int nLocalClientOut;
        
        public int nLocalServerIn;
    }
    
    /// <summary>
    /// Each bool marshals by default as a 4-byte value. This group therefore takes 12 bytes,
    /// placing Downstream at offset 12 and Upstream at offset 24.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOMMSERVICE_CONNECTION_INFODownstream
    {
        
        public bool bUdpIdentify;
        
        public bool bIpcListener;
        
        public bool bTcpListener;
    }
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOMMSERVICE_CONNECTION_INFOUpstream
    {
        
        public int nSmcInterruptListener;
        
        public int nTcpInterruptListener;
    }
    
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
    internal struct tagCOMMSERVICE_CONNECTION_INFO
    {
        
        public tagCOMMSERVICE_CONNECTION_INFOConnection Connection;
        
        public tagCOMMSERVICE_CONNECTION_INFODownstream Downstream;
        
        public tagCOMMSERVICE_CONNECTION_INFOUpstream Upstream;
    }
}
