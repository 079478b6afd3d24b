namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

    /// <summary>
    /// A list of service initialization errors.
    /// </summary>
    internal enum ServiceInitializationErrorErrorLocation
    {
        /// <summary>
        /// Service create returned no server.
        /// </summary>
        ServiceCreateNoServer = 1,

        /// <summary>
        /// System returned no server when creating the service.
        /// </summary>
        ServiceCreateNoServer0 = 2,

        /// <summary>
        /// Communications interface failed to force a make.
        /// </summary>
        ServiceCreateServerNoMake = 3,

        /// <summary>
        /// Unable to get exit code of service process.
        /// </summary>
        ServiceUnableGetExitCode = 4,

        /// <summary>
        /// Service bailed while starting.
        /// </summary>
        ServiceServerBailed = 5,

        /// <summary>
        /// Communications interface failed to enforce isochronous operation.
        /// </summary>
        ServiceISyncModeOnly = 6,

        /// <summary>
        /// Communications interface failed to open command channel.
        /// </summary>
        ServiceCommandSemOpen = 7,

        /// <summary>
        /// Communications interface failed to open response channel.
        /// </summary>
        ServiceResponseSemOpen = 8,

        /// <summary>
        /// Timed out waiting for server alive event.
        /// </summary>
        ServiceSemWait2 = 9,

        /// <summary>
        /// Communications interface failed to release space on command channel.
        /// </summary>
        ServiceSemRelease = 10,

        /// <summary>
        /// Communications interface not reset after error.
        /// </summary>
        ServiceNotReset = 11,

        /// <summary>
        /// The SMC process failed to start by the specified time.
        /// </summary>
        SmcProcessStartTimeout = 12,

        /// <summary>
        /// Event creation failed.
        /// </summary>
        RtCreateEventFail = 13,

        /// <summary>
        /// Internal run-time error.
        /// </summary>
        SmcIsRunningInternalError = 14,

        /// <summary>
        /// Internal firmware error.
        /// </summary>
        SmcIsRunningInternalError2 = 15,

        /// <summary>
        /// The fieldbus process failed to start.
        /// </summary>
        FieldbusProcessStartFail = 16,

        /// <summary>
        /// The fieldbus process failed to start by the specified time.
        /// </summary>
        FieldbusProcessStartTimeout = 17,
    }
}
