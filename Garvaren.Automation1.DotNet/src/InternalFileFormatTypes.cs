namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Each value is a 24-bit RGB number in 0xRRGGBB order. unchecked has no effect here, because
    /// every value fits in an int.
    /// </summary>
    enum LampColor
    {
        Gray       = unchecked(0xB5BBC3),
        Black      = unchecked(0x231F20),
        Red        = unchecked(0xDB2115),
        Orange     = unchecked(0xEF8B22),
        Blue       = unchecked(0x0082BE),
        Magenta    = unchecked(0xDD3B94),
        Green      = unchecked(0x199E49),
        Yellow     = unchecked(0xFFDA00),
        Cyan       = unchecked(0x00FFFF),
        White      = unchecked(0xFFFFFF),
        Purple     = unchecked(0x7A2A89),
        Brown      = unchecked(0x754C28),
    }

    /// <summary> 
    /// Message severity for MESSAGE(). 
    /// </summary>
    enum MessageSeverity
    {
        /// <summary>
        /// With no explicit values, the severities are numbered 0 to 3 in the order listed, so
        /// reordering them changes their meaning.
        /// </summary>
        Default,   //!< Displays the message in Telnet and the trace file, but not in Telnet popups. 
        Information, //!< Informational, similar to Default message type but displays the message in Telnet popups.
        Warning, //!< Warning message, displayed in Telnet popups. 
        Error, // !>Error message, displayed in Telnet popups.
    }

    /// <summary>
    /// Severity levels that can be logged by the AeroScript Message Log() command.
    /// Values correspond to configuration file severity levels.
    /// </summary>
    enum MessageLogSeverity {
        /// <summary>
        /// Numbered 0 to 3 in the order listed, matching the severity levels in the configuration
        /// file; keep this order.
        /// </summary>
        Debug,
        Information,
        Warning,
        Error,
    }


    /// <summary>
    /// These numbers select a setup item and must stay stable.
    /// </summary>
    enum IfovSetupItem
    {
        InterpolationMode = 0,
        TimeScaleRampBehavior = 1,
        TimeGranularity = 2
    }

    /// <summary>
    /// This groups fixed size limits; several entries share values, such as 32 for AXES, TASKS and
    /// NAME_LEN. Enum.GetName on a shared value may therefore return any of the names that share
    /// it.
    /// </summary>
    enum MinimumMaximum
    {
        AXES = 32,
        TEXT_LEN = 255,
        /// <summary>
        /// STRING_DATA_LEN is one larger than TEXT_LEN (256 versus 255).
        /// </summary>
        STRING_DATA_LEN = 256,
        NAME_LEN = 32,
        NUMBUFF = 64,
        REG_SZ_SIZE = 255,
        TOOL_NAME_LEN = 32,
        DECODED_TEXT_LINE_LEN = 4096,
        TASKS = 32,
        TASKS_RESTRICTED = 5,
        VIRT_BINARY_BITS = 2048,
        VIRT_REGISTERS = 896,
        FIELDBUS_CONFIG_FILE_COUNT = 2,
        FIELDBUS_HILSCHER_DEVICES = 2,
    }

    /// <summary>
    /// Available multipler options.
    /// </summary>
    internal enum MultiplierOption
    {
        /// <summary>
        /// NotSupported is -1, so MX0 starts at 0 and each MXn equals n.
        /// </summary>
        NotSupported = -1,

        MX0,
        MX1,
        MX2,
        MX3,
        MX4,
    }

    /// <summary>
    /// Determines valid PSO options.
    /// </summary>
    internal enum PsoOption
    {
        /// <summary>
        /// NotSupported is -1, so PSO0 is 0 and each PSOn equals n; a value below 0 means no PSO
        /// option.
        /// </summary>
        NotSupported = -1,

        PSO0,
        PSO1,
        PSO2,
        PSO3,
        PSO4,
        PSO5,
        PSO6,
    }
}
