using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Defines a property for use in a C transformation configuration.</summary>
    public class CTransformationProperty
    {
        /// <summary>
        /// The property name is held as UTF-8 bytes, and Name_String converts it on access.
        /// </summary>
        internal byte[] Name { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal CTransformationProperty()
        {
        }

        /// <summary>Initializes a new instance of the CTransformationProperty type.</summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value of the property.</param>
        public CTransformationProperty(string name, double value)
        {
            // A null name throws during UTF-8 encoding.
            Name_String = name;
            Value = value;
        }

        internal int Name_Length
        {
            // This is the byte length of the encoded name.
            get { return Name.Length; }
        }

        /// <summary>The name of the property.</summary>
        public string Name_String
        {
            get { return Encoding.UTF8.GetString(Name); }
            internal set { Name = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>The value of the property.</summary>
        public double Value { get; internal set; }
    }

    /// <summary>Represents an initial configuration for a C transformation.</summary>
    public class CTransformationConfigurationEntry
    {
        /// <summary>
        /// The path and the configuration name are both held as UTF-8 bytes.
        /// </summary>
        internal byte[] Path { get; set; } = new byte[0];
        internal byte[] ConfigurationName { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal CTransformationConfigurationEntry()
        {
        }

        /// <summary>Initializes a new instance of the CTransformationConfigurationEntry type.</summary>
        /// <param name="digitallySigned">Whether the transformation file has been digitally signed with an Garvaren certificate.</param>
        /// <param name="loadAtReset">Whether the CTransformation should be enabled at controller startup.</param>
        /// <param name="path">The path of the transformation DLL.</param>
        /// <param name="configurationName">The name of the configuration to load.  This forms part of the argument to a C transformation initialization callback.</param>
        /// <param name="inputAxisMap">The axes from which the transformation should take inputs.</param>
        /// <param name="outputAxisMap">The axes to transformation should generate outputs for.</param>
        /// <param name="properties">A list of properties included in the configuration entry.</param>
        public CTransformationConfigurationEntry(bool digitallySigned, bool loadAtReset, string path, string configurationName, uint[] inputAxisMap, uint[] outputAxisMap, CTransformationProperty[] properties)
        {
            // The signature flag is only carried here; no signature check happens in this type.
            DigitallySigned = digitallySigned;
            LoadAtReset = loadAtReset;
            // A null path or configurationName throws while being encoded, so empty strings must
            // be used instead.
            Path_String = path;
            ConfigurationName_String = configurationName;
            // The axis maps and the properties array are kept by reference. Null replaces the
            // empty defaults and breaks the matching _Length properties.
            InputAxisMap = inputAxisMap;
            OutputAxisMap = outputAxisMap;
            Properties = properties;
        }

        /// <summary>Whether the transformation file has been digitally signed with an Garvaren certificate.</summary>
        public bool DigitallySigned { get; internal set; }

        /// <summary>Whether the CTransformation should be enabled at controller startup.</summary>
        public bool LoadAtReset { get; internal set; }

        internal int Path_Length
        {
            // This is the byte length of the encoded DLL path.
            get { return Path.Length; }
        }

        /// <summary>The path of the transformation DLL.</summary>
        public string Path_String
        {
            get { return Encoding.UTF8.GetString(Path); }
            internal set { Path = Encoding.UTF8.GetBytes(value); }
        }

        internal int ConfigurationName_Length
        {
            // This is the byte length of the encoded configuration name.
            get { return ConfigurationName.Length; }
        }

        /// <summary>The name of the configuration to load.  This forms part of the argument to a C transformation initialization callback.</summary>
        public string ConfigurationName_String
        {
            get { return Encoding.UTF8.GetString(ConfigurationName); }
            internal set { ConfigurationName = Encoding.UTF8.GetBytes(value); }
        }

        internal int InputAxisMap_Length
        {
            // This is the number of input axes, and nothing here requires it to equal the number
            // of output axes.
            get { return InputAxisMap.Length; }
        }

        /// <summary>The axes from which the transformation should take inputs.</summary>
        public uint[] InputAxisMap { get; internal set; } = new uint[0];

        internal int OutputAxisMap_Length
        {
            // This is the number of output axes in the map.
            get { return OutputAxisMap.Length; }
        }

        /// <summary>The axes to transformation should generate outputs for.</summary>
        public uint[] OutputAxisMap { get; internal set; } = new uint[0];

        internal int Properties_Length
        {
            // This is the number of name/value properties in the entry.
            get { return Properties.Length; }
        }

        /// <summary>A list of properties included in the configuration entry.</summary>
        public CTransformationProperty[] Properties { get; internal set; } = new CTransformationProperty[0];
    }
}
