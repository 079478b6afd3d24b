namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of signal log errors.
    /// </summary>
    internal enum SignalLogErrorErrorLocation
    {
        /// <summary>
        /// Cannot trigger.
        /// </summary>
        SignalLogCannotTrigger = 1,

        /// <summary>
        /// Cannot retrieve data.
        /// </summary>
        SignalLogCannotRetrieveData = 2,

        /// <summary>
        /// Invalid sample requested.
        /// </summary>
        SignalLogInvalidSampleRequested = 3,

        /// <summary>
        /// Internal SignalLog trigger error.
        /// </summary>
        SignalLogInternalError = 4,
    }
}
