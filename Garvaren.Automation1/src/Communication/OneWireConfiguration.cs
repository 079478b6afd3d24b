namespace Garvaren.Automation1.Communication
{
    /// <summary>Class to encapsulate a 1-Wire configuration</summary>
    public class OneWireConfiguration
    {
        /// <summary>Internal default constructor.</summary>
        internal OneWireConfiguration()
        {
        }

        /// <summary>Initializes a new instance of the OneWireConfiguration type.</summary>
        /// <param name="axis">0-indexed axis identifier to assign for the 1-Wire device.  Axis identifiers are unique across all 1-Wire devices on all EPIC modules.  Axis indexing starts at 0 for the first axis on the first detected EPIC module and continues to permit EPIC axes 0 through number of EPIC axes - 1.  All remaining 1-Wire device channels are numbered (0 to number of connected 1-Wire devices - 1) and sequential based on the placement of the 1-Wire device in the daisy'd chain of 1-Wire devices.</param>
        /// <param name="sensorNumber">Deprecated since AR5.4.1.</param>
        /// <param name="uid">The 1-Wire device's unique ID</param>
        /// <param name="source">Whether the 1-Wire configuration comes from the controller configuration or from software.</param>
        public OneWireConfiguration(uint axis, uint sensorNumber, ulong uid, uint source)
        {
            // The axis is a 0-based identifier that is unique across all 1-Wire devices on all
            // modules.
            Axis = axis;
            // SensorNumber is marked deprecated but is still stored as given.
            SensorNumber = sensorNumber;
            // The UID is the device's 64-bit unique ID and is stored unchanged.
            Uid = uid;
            // Source is a raw code that tells controller configuration apart from software; its
            // values are not defined here.
            Source = source;
        }

        /// <summary>0-indexed axis identifier to assign for the 1-Wire device.  Axis identifiers are unique across all 1-Wire devices on all EPIC modules.  Axis indexing starts at 0 for the first axis on the first detected EPIC module and continues to permit EPIC axes 0 through number of EPIC axes - 1.  All remaining 1-Wire device channels are numbered (0 to number of connected 1-Wire devices - 1) and sequential based on the placement of the 1-Wire device in the daisy'd chain of 1-Wire devices.</summary>
        public uint Axis { get; internal set; }

        /// <summary>Deprecated since AR5.4.1.</summary>
        public uint SensorNumber { get; internal set; }

        /// <summary>The 1-Wire device's unique ID</summary>
        public ulong Uid { get; internal set; }

        /// <summary>Whether the 1-Wire configuration comes from the controller configuration or from software.</summary>
        public uint Source { get; internal set; }
    }
}
