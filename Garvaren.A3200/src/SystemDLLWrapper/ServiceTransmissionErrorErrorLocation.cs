namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of service transmission errors.
    /// </summary>
    internal enum ServiceTransmissionErrorErrorLocation
    {
        /// <summary>
        /// Communications interface tried to transmit a block exceeding the event size.
        /// </summary>
        ServiceTransLength = 1,

        /// <summary>
        /// Communications interface received a block of improper size.
        /// </summary>
        ServiceRecvLength = 2,

        /// <summary>
        /// Communications interface received a block of improper size.
        /// </summary>
        ServiceRecvLength2 = 3,

        /// <summary>
        /// Communications interface received a block with a bad check sum.
        /// </summary>
        ServiceChecksumT = 4,

        /// <summary>
        /// Communications interface received a block with a bad check sum.
        /// </summary>
        ServiceChecksumR = 5,
    }
}
