using System;
using Garvaren.A3200.Variables;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    /// <summary>
    /// A class storing the settings in regards to the net hilscher mapping.
    /// </summary>
    /// <threadsafety static="True" instance="False" />
    /// <preliminary />
    public class HilscherMapping : FieldbusMapping, System.ICloneable, IParameterFileStorable
    {
        private HilscherMappingKind kind;

        /// <summary>
        /// Creates a new <see cref="HilscherMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable used by this mapping.</param>
        /// <param name="byteAddress">The address of the byte in this dual port ram block that this mapping is to begin.</param>
        /// <param name="valueType">The data type to use for this mapping.</param>
        /// <param name="kind">Kind of hilscher mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public HilscherMapping(string name, int byteAddress, VariableType valueType, HilscherMappingKind kind) : base(name, byteAddress, valueType)
        {
            // The base constructor sets the range before the kind check runs.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Creates a new <see cref="HilscherMapping" />.
        /// </summary>
        /// <param name="name">The name of the variable being mapped.</param>
        /// <param name="byteAddress">The zero-based byte address the mapped data starts at in the mapping.</param>
        /// <param name="bitAddress">The zero-based bit address the mapped data starts at in the mapping. This value is only valid to be non-zero when the valueType is of Boolean type.</param>
        /// <param name="count">The number of sequential variables to map if the range of variable indicies.</param>
        /// <param name="valueType">The <see cref="VariableType" /> for the mapping.</param>
        /// <param name="comment">Any comment to be applied to the mapping.</param>
        /// <param name="kind">Kind of hilscher mapping.</param>
        /// <exception cref="ArgumentNullException">name is null.</exception>
        /// <exception cref="ArgumentException">The maximum address in the mapping exceeds the address limit of the mapping block.</exception>
        public HilscherMapping(string name, int byteAddress, int bitAddress, int count, VariableType valueType, string comment, HilscherMappingKind kind) : base(
            name,
            byteAddress,
            bitAddress,
            count,
            valueType,
            comment)
        {
            // Same order as the short constructor: base values first, then the kind check.
            this.kind = this.validateKind(kind, "kind");
        }

        /// <summary>
        /// Hidden default ctor for serialization
        /// </summary>
        internal HilscherMapping() : base()
        {
        }

        /// <summary>
        /// The argument name is not used. The limit does not depend on the kind, so the outcome is
        /// the same for every value.
        /// </summary>
        private HilscherMappingKind validateKind(HilscherMappingKind value, string argumentName)
        {
            // The state comes from the stored kind, but GetMaximumAddress ignores it. Every kind
            // is checked against the same fixed limit.
            ValidateMaxAddress(ByteAddress, BitAddress, ValueType, Count, this.GetMaximumAddress(this.GetStateForMaxAddress()));

            return value;
        }

        /// <summary>
        /// Gets or sets the type of data for this mapping.
        /// </summary>
        /// <value>The type of data for this mapping.</value>
        /// <exception cref="ArgumentException">A category outside of the accepted values was set.</exception>
        public HilscherMappingKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                // "Changing" is raised before validation. Because the limit is the same for all
                // kinds, changing only the kind never turns a valid range invalid.
                this.notifyPropertyChanging("Kind");
                this.kind = this.validateKind(value, "value");
                this.notifyPropertyChange("Kind");
            }
        }

        object System.ICloneable.Clone()
        {
            // The copy is built through the constructor, so its range is checked again.
            return new HilscherMapping(Name, ByteAddress, BitAddress, Count, ValueType, Comment, Kind);
        }

        /// <summary>
        /// Creates a strongly typed deep copy of this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public new HilscherMapping Clone()
        {
            return (HilscherMapping)((System.ICloneable)this).Clone();
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The long sum avoids int overflow before folding to an int. Kind is included to match
            // Equals.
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
            HilscherMapping that = obj as HilscherMapping;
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
            // The enum member name is the element tag, and FromXml parses it back.
            string tag = Enum.GetName(typeof(HilscherMappingKind), this.Kind);
            XmlElement mapping = xmlDoc.CreateElement(tag, "http://www.motion-schemas.example/xsd/Controller/Parameters/2009/");
            this.WriteToElement(mapping);

            return mapping;
        }

        void IParameterFileStorable.FromXml(XmlElement element)
        {
            // The base values are loaded before Kind is set, the same order as the other mappings.
            this.PopulateFromElement(element);
            // An element name that is not a member name makes Enum.Parse throw ArgumentException.
            this.Kind = (HilscherMappingKind)Enum.Parse(typeof(HilscherMappingKind), element.LocalName);
        }

        /// <summary>
        /// The single limit is 4294967295, the largest unsigned 32-bit value. A double holds it
        /// exactly.
        /// </summary>
        internal override double GetMaximumAddress(object state) { return 4294967295d; }

        internal override object GetStateForMaxAddress() { return kind; }
    }
}
