using System;
using Garvaren.A3200.Variables;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    /// <summary>
    /// A class storing the settings in regards to the modbus master mapping.
    /// </summary>
    /// <threadsafety static="True" instance="False" />
    /// <preliminary />
    public class PCModbusMasterMapping : FieldbusMapping, System.ICloneable, IParameterFileStorable
    {
        private PCModbusMasterMappingKind kind;

        /// <summary>
        /// Creates a new <see cref="PCModbusMasterMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable used by this mapping.</param>
        /// <param name="byteAddress">The address of the byte in this dual port ram block that this mapping is to begin.</param>
        /// <param name="valueType">The data type to use for this mapping.</param>
        /// <param name="kind">Kind of modbus mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public PCModbusMasterMapping(string name, int byteAddress, VariableType valueType, PCModbusMasterMappingKind kind) : base(name, byteAddress, valueType)
        {
            // The kind is checked after the base constructor has stored the range it is measured
            // against.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Creates a new <see cref="PCModbusMasterMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable being mapped.</param>
        /// <param name="byteAddress">The zero-based byte address the mapped data starts at in the mapping.</param>
        /// <param name="bitAddress">The zero-based bit address the mapped data starts at in the mapping. This value is only valid to be non-zero when the valueType is of Boolean type.</param>
        /// <param name="count">The number of sequential variables to map if the range of variable indicies.</param>
        /// <param name="valueType">The <see cref="VariableType" /> for the mapping.</param>
        /// <param name="comment">Any comment to be applied to the mapping.</param>
        /// <param name="kind">Kind of modbus mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public PCModbusMasterMapping(string name, int byteAddress, int bitAddress, int count, VariableType valueType, string comment, PCModbusMasterMappingKind kind)
            : base(name, byteAddress, bitAddress, count, valueType, comment)
        {
            // Same order as the short constructor: base values first, then the kind check.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Hidden default ctor for serialization
        /// </summary>
        internal PCModbusMasterMapping() : base()
        {
        }

        /// <summary>
        /// The argument name is not used. ValidateMaxAddress throws ArgumentException if the span
        /// exceeds the limit for the new kind.
        /// </summary>
        private PCModbusMasterMappingKind validateKind(PCModbusMasterMappingKind value, string argumentName)
        {
            // The limit comes from the incoming value, so an invalid kind is rejected before it is
            // stored.
            ValidateMaxAddress(ByteAddress, BitAddress, ValueType, Count, this.GetMaximumAddress(value));
            return value;
        }

        /// <summary>
        /// Gets or sets the type of data for this mapping.
        /// </summary>
        /// <value>The type of data for this mapping.</value>
        /// <exception cref="ArgumentException">A category outside of the accepted values was set.</exception>
        public PCModbusMasterMappingKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                // This setter has no equality short-circuit, so every set validates and notifies.
                // "Changing" fires even if validation then throws.
                this.notifyPropertyChanging("Kind");
                this.kind = this.validateKind(value, "value");
                this.notifyPropertyChange("Kind");
            }
        }

        object System.ICloneable.Clone()
        {
            // Building the copy through the constructor checks it again against the kind's limit.
            return new PCModbusMasterMapping(Name, ByteAddress, BitAddress, Count, ValueType, Comment, Kind);
        }

        /// <summary>
        /// Creates a strongly typed deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public new PCModbusMasterMapping Clone()
        {
            return (PCModbusMasterMapping)((System.ICloneable)this).Clone();
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The sum is folded through a long, and Kind is included to match Equals.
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
            PCModbusMasterMapping that = obj as PCModbusMasterMapping;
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
            // The enum member name is the element tag. FromXml parses that same name back, so
            // renaming a member breaks existing files.
            string tag = Enum.GetName(typeof(PCModbusMasterMappingKind), this.Kind);
            XmlElement mapping = xmlDoc.CreateElement(tag, "http://www.motion-schemas.example/xsd/Controller/Parameters/2009/");
            this.WriteToElement(mapping);

            return mapping;
        }

        void IParameterFileStorable.FromXml(XmlElement element)
        {
            // The base fields are populated first so that setting Kind checks the loaded range.
            this.PopulateFromElement(element);
            // The element name must exactly match a member name, case included, or Enum.Parse
            // throws ArgumentException.
            this.Kind = (PCModbusMasterMappingKind)Enum.Parse(typeof(PCModbusMasterMappingKind), element.LocalName);
        }

        internal override double GetMaximumAddress(object state)
        {
            PCModbusMasterMappingKind kind = (PCModbusMasterMappingKind)state;

            // InputBits, OutputBits and OutputBitsStatus share the 8192 limit. All other kinds get
            // 131072.
            if (kind == PCModbusMasterMappingKind.InputBits || kind == PCModbusMasterMappingKind.OutputBits || kind == PCModbusMasterMappingKind.OutputBitsStatus)
            {
                return 8192d;
            }

            return 131072d;
        }

        /// <summary>
        /// The stored kind is returned boxed, for the base class to pass back into
        /// GetMaximumAddress.
        /// </summary>
        internal override object GetStateForMaxAddress() { return this.kind; }
    }
}
