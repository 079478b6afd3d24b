using System;
using Garvaren.A3200.Variables;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    /// <summary>
    /// A class storing the settings in regards to the drive modbus master mapping.
    /// </summary>
    /// <threadsafety static="True" instance="False" />
    /// <preliminary />
    public class DriveModbusMasterMapping : FieldbusMapping, System.ICloneable, IParameterFileStorable
    {
        private DriveModbusMappingKind kind;

        /// <summary>
        /// Creates a new <see cref="DriveModbusMasterMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable used by this mapping.</param>
        /// <param name="byteAddress">The address of the byte in this dual port ram block that this mapping is to begin.</param>
        /// <param name="valueType">The data type to use for this mapping.</param>
        /// <param name="kind">Kind of drive modbus mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public DriveModbusMasterMapping(string name, int byteAddress, VariableType valueType, DriveModbusMappingKind kind) : base(name, byteAddress, valueType)
        {
            // The base constructor has already set the addresses, type and count, so the kind
            // check can test the whole span against this kind's limit. The returned value is
            // unchanged.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Creates a new <see cref="DriveModbusMasterMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable being mapped.</param>
        /// <param name="byteAddress">The zero-based byte address the mapped data starts at in the mapping.</param>
        /// <param name="bitAddress">The zero-based bit address the mapped data starts at in the mapping. This value is only valid to be non-zero when the valueType is of Boolean type.</param>
        /// <param name="count">The number of sequential variables to map if the range of variable indicies.</param>
        /// <param name="valueType">The <see cref="VariableType" /> for the mapping.</param>
        /// <param name="comment">Any comment to be applied to the mapping.</param>
        /// <param name="kind">Kind of drive modbus mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public DriveModbusMasterMapping(string name, int byteAddress, int bitAddress, int count, VariableType valueType, string comment, DriveModbusMappingKind kind) : base(
            name,
            byteAddress,
            bitAddress,
            count,
            valueType,
            comment)
        {
            // The same rule as the short constructor: the kind is checked last, against the range
            // the base constructor stored.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Hidden default ctor for serialization
        /// </summary>
        internal DriveModbusMasterMapping() : base()
        {
        }

        /// <summary>
        /// The argument name is not used. Any failure comes from ValidateMaxAddress, which throws
        /// ArgumentException when the span does not fit this kind's limit.
        /// </summary>
        private DriveModbusMappingKind validateKind(DriveModbusMappingKind value, string argumentName)
        {
            // The limit comes from the new kind, not the stored one, so a kind change is tested
            // before it is stored.
            ValidateMaxAddress(ByteAddress, BitAddress, ValueType, Count, this.GetMaximumAddress(value));
            return value;
        }

        /// <summary>
        /// Gets or sets the type of data for this mapping.
        /// </summary>
        /// <value>The type of data for this mapping.</value>
        /// <exception cref="ArgumentException">A category outside of the accepted values was set.</exception>
        public DriveModbusMappingKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                // There is no check for an unchanged value, so setting the same kind still
                // validates and notifies. "Changing" is raised even when validation then throws.
                this.notifyPropertyChanging("Kind");
                this.kind = this.validateKind(value, "value");
                this.notifyPropertyChange("Kind");
            }
        }

        object System.ICloneable.Clone()
        {
            // The clone goes through the full constructor, so the copied mapping is checked again
            // against its kind's limit.
            return new DriveModbusMasterMapping(Name, ByteAddress, BitAddress, Count, ValueType, Comment, Kind);
        }

        /// <summary>
        /// Creates a strongly typed deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public new DriveModbusMasterMapping Clone()
        {
            return (DriveModbusMasterMapping)((System.ICloneable)this).Clone();
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The long sum plus Long.GetHashCode folds the value to an int without overflow. Kind
            // is included so it matches Equals.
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
            DriveModbusMasterMapping that = obj as DriveModbusMasterMapping;
            if (that == null)
            {
                return false;
            }

            // Kind is compared only after the base fields match.
            if (!base.Equals(that))
            {
                return false;
            }
            return this.Kind.Equals(that.Kind);
        }

        XmlElement IParameterFileStorable.ToXml(XmlDocument xmlDoc)
        {
            // The element tag is the enum member name, and FromXml relies on this. Renaming an
            // enum member changes the file format.
            string tag = Enum.GetName(typeof(DriveModbusMappingKind), this.Kind);
            XmlElement mapping = xmlDoc.CreateElement(tag, "http://www.motion-schemas.example/xsd/Controller/Parameters/2009/");
            this.WriteToElement(mapping);

            return mapping;
        }

        void IParameterFileStorable.FromXml(XmlElement element)
        {
            // The base fields must be loaded before Kind, because setting Kind validates the
            // loaded range against that kind's limit.
            this.PopulateFromElement(element);
            // An element name that is not a member name makes Enum.Parse throw ArgumentException.
            // The comparison is case-sensitive.
            this.Kind = (DriveModbusMappingKind)Enum.Parse(typeof(DriveModbusMappingKind), element.LocalName);
        }

        internal override double GetMaximumAddress(object state)
        {
            DriveModbusMappingKind kind = (DriveModbusMappingKind)state;

            // The three bit kinds get the smaller limit, 8192. Every other kind gets 131072, which
            // is 16 times 8192.
            if (kind == DriveModbusMappingKind.InputBits || kind == DriveModbusMappingKind.OutputBits || kind == DriveModbusMappingKind.OutputBitsStatus)
            {
                return 8192d;
            }

            return 131072d;
        }

        /// <summary>
        /// The base class can ask for the current kind without knowing the enum type.
        /// GetMaximumAddress casts it back.
        /// </summary>
        internal override object GetStateForMaxAddress() { return kind; }
    }
}
