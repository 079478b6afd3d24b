namespace Garvaren.Ensemble.Commands
{
    /// <summary>
    /// Used with the PSO command to define which encoder to use as the fixed data source for capturing PSO data.
    /// </summary>
    public enum PsoEncoder
    {
        /// <summary>
        /// Use encoder Primary.
        /// </summary>
        [CustomDisplayName("Primary")]
        Primary = 1,
        /// <summary>
        /// Use encoder Auxiliary.
        /// </summary>
        [CustomDisplayName("Auxiliary")]
        Auxiliary = 2,
        /// <summary>
        /// Use encoder MXH.
        /// </summary>
        [CustomDisplayName("MXH")]
        MXH = 3,
        /// <summary>
        /// Use input from the SSI net 'Port 1'.
        /// </summary>
        [CustomDisplayName("SSI Net Port 1")]
        SSINetPort1 = 5,
        /// <summary>
        /// Use input from the SSI net 'Port 2'.
        /// </summary>
        [CustomDisplayName("SSI Net Port 2")]
        SSINetPort2 = 6,
    }
}
