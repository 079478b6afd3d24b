namespace Garvaren.Automation1.Communication
{
    /// <summary>Representation of a configuration file type.</summary>
    public class ConfigurationFileTypeValue
    {
        /// <summary>Internal default constructor.</summary>
        internal ConfigurationFileTypeValue()
        {
        }

        /// <summary>Initializes a new instance of the ConfigurationFileTypeValue type.</summary>
        /// <param name="value">The value of type ConfigurationFileType in the ConfigurationFileType object.</param>
        public ConfigurationFileTypeValue(ConfigurationFileType value)
        {
            // This wraps a single enum value. An out-of-range integer cast to
            // ConfigurationFileType is stored without a check.
            Value = value;
        }

        /// <summary>The value of type ConfigurationFileType in the ConfigurationFileType object.</summary>
        public ConfigurationFileType Value { get; internal set; }
    }

    /// <summary>Representation of a configuration file.</summary>
    public class ConfigurationFile
    {
        /// <summary>Internal default constructor.</summary>
        internal ConfigurationFile()
        {
        }

        /// <summary>Initializes a new instance of the ConfigurationFile type.</summary>
        /// <param name="fileType">The Configuration File type. Valid types include: Axis, Chassis, Ethernet, Options, SafeTorqueOff, Setup, Startup, and Taskset.</param>
        /// <param name="isSet">Is set to true if the configuration file exists.</param>
        /// <param name="content">File content encoded as an array of bytes.</param>
        public ConfigurationFile(ConfigurationFileType fileType, bool isSet, byte[] content)
        {
            // IsSet and Content are independent here: nothing forces Content to be empty when
            // IsSet is false.
            FileType = fileType;
            IsSet = isSet;
            // The array is kept by reference, and null is not replaced by the empty default.
            Content = content;
        }

        /// <summary>The Configuration File type. Valid types include: Axis, Chassis, Ethernet, Options, SafeTorqueOff, Setup, Startup, and Taskset.</summary>
        public ConfigurationFileType FileType { get; internal set; }

        /// <summary>Is set to true if the configuration file exists.</summary>
        public bool IsSet { get; internal set; }

        /// <summary>File content encoded as an array of bytes.</summary>
        public byte[] Content { get; internal set; } = new byte[0];

        internal int Content_Length
        {
            // This is the byte count of the file content, and is 0 for the default empty array.
            get { return Content.Length; }
        }
    }
}
