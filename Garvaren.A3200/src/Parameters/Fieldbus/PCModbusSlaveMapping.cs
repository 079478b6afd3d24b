using System;
using Garvaren.A3200.Variables;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    /// <summary>
    /// A class storing the settings in regards to the pc modbus slave mapping.
    /// </summary>
    /// <threadsafety static="True" instance="False" />
    /// <preliminary />
    public class PCModbusSlaveMapping : FieldbusMapping, ICloneable, IParameterFileStorable
    {
        private PCModbusSlaveMappingKind kind;

        /// <summary>
        /// Creates a new <see cref="PCModbusSlaveMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable used by this mapping.</param>
        /// <param name="byteAddress">The address of the byte in this dual port ram block that this mapping is to begin.</param>
        /// <param name="valueType">The data type to use for this mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public PCModbusSlaveMapping(string name, int byteAddress, VariableType valueType, PCModbusSlaveMappingKind kind) : base(name, byteAddress, valueType)
        {
            // The base constructor runs first, so the kind check sees the stored range.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Creates a new <see cref="PCModbusSlaveMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable being mapped.</param>
        /// <param name="byteAddress">The zero-based byte address the mapped data starts at in the mapping.</param>
        /// <param name="bitAddress">The zero-based bit address the mapped data starts at in the mapping. This value is only valid to be non-zero when the valueType is of Boolean type.</param>
        /// <param name="count">The number of sequential variables to map if the range of variable indicies.</param>
        /// <param name="valueType">The <see cref="VariableType" /> for the mapping.</param>
        /// <param name="comment">Any comment to be applied to the mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public PCModbusSlaveMapping(
                string name,
                int byteAddress,
                int bitAddress,
                int count,
                VariableType valueType,
                string comment,
                PCModbusSlaveMappingKind kind)
            : base(name, byteAddress, bitAddress, count, valueType, comment)
        {
            // Same order as the short constructor: base values, then the kind check.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Hidden default ctor for serialization
        /// </summary>
        internal PCModbusSlaveMapping() : base()
        {
        }

        /// <summary>
        /// The argument name is not used. The check throws ArgumentException when the span exceeds
        /// the limit for the new kind.
        /// </summary>
        private PCModbusSlaveMappingKind validateKind(PCModbusSlaveMappingKind value, string argumentName)
        {
            // The incoming value chooses the limit, so a kind whose limit the range does not fit
            // is never stored.
            ValidateMaxAddress(ByteAddress, BitAddress, ValueType, Count, this.GetMaximumAddress(value));
            return value;
        }

        /// <summary>
        /// Gets or sets the type of data for this mapping.
        /// </summary>
        /// <value>The type of data for this mapping.</value>
        /// <exception cref="ArgumentException">A category outside of the accepted values was set.</exception>
        public PCModbusSlaveMappingKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                // There is no equality short-circuit here. "Changing" is raised before validation,
                // even when validation then fails.
                this.notifyPropertyChanging("Kind");
                this.kind = this.validateKind(value, "value");
                this.notifyPropertyChange("Kind");
            }
        }

        object System.ICloneable.Clone()
        {
            // The constructor validates the copy again against its kind's limit.
            return new PCModbusSlaveMapping(Name, ByteAddress, BitAddress, Count, ValueType, Comment, Kind);
        }

        /// <summary>
        /// Creates a strongly typed deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public new PCModbusSlaveMapping Clone()
        {
            return (PCModbusSlaveMapping)((System.ICloneable)this).Clone();
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Summing in a long avoids int overflow, and Kind is included to match Equals.
            long result = base.GetHashCode() + this.Kind.GetHashCode();

            return result.GetHashCode();
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>True if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        /// <threadsafety static="true" instance="true" />
        public override bool Equals(object obj)
        {
            PCModbusSlaveMapping that = obj as PCModbusSlaveMapping;
            if (that == null)
            {
                return false;
            }

            if (!base.Equals(that))
            {
                return false;
            }
            return this.Kind.Equals(that.Kind);
        }

        XmlElement IParameterFileStorable.ToXml(XmlDocument xmlDoc)
        {
            // The enum member name becomes the element tag, and FromXml parses it back.
            string tag = Enum.GetName(typeof(PCModbusSlaveMappingKind), this.Kind);
            XmlElement mapping = xmlDoc.CreateElement(tag, "http://www.motion-schemas.example/xsd/Controller/Parameters/2009/");
            this.WriteToElement(mapping);

            return mapping;
        }

        void IParameterFileStorable.FromXml(XmlElement element)
        {
            // The base values are loaded first so the Kind setter can check them.
            this.PopulateFromElement(element);
            // An unknown or differently cased element name makes Enum.Parse throw
            // ArgumentException.
            this.Kind = (PCModbusSlaveMappingKind)Enum.Parse(typeof(PCModbusSlaveMappingKind), element.LocalName);
        }

        internal override double GetMaximumAddress(object state)
        {
            PCModbusSlaveMappingKind kind = (PCModbusSlaveMappingKind)state;

            // Unlike the master mappings, only InputBits and OutputBits get the 8192 limit here.
            // All other kinds get 131072.
            if (kind == PCModbusSlaveMappingKind.InputBits || kind == PCModbusSlaveMappingKind.OutputBits)
            {
                return 8192d;
            }

            return 131072d;
        }

        /// <summary>
        /// The stored kind is returned boxed, for the base class's address check.
        /// </summary>
        internal override object GetStateForMaxAddress() { return this.kind; }
    }
}
