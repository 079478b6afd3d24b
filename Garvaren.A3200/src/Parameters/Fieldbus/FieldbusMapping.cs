namespace Garvaren.A3200.Parameters.Fieldbus
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Xml;

	using Garvaren.A3200.Variables;

	/// <summary>
	/// Defines the base members for all Fieldbus mapping configurations.
	/// </summary>
	public class FieldbusMapping : Common.INamed<string>
	{
		private string name;
		private string comment;
		private int byteAddress;
		private int bitAddress;
		private int count;
		private VariableType valueType;

		/// <summary>
		/// Initializes a new instance of the <see cref="FieldbusMapping"/> class.
		/// </summary>
		/// <param name="name">Name of the variable.</param>
		/// <param name="byteAddress">Byte address.</param>
		/// <param name="valueType">Defines the data type of the mapped variable.</param>
		protected FieldbusMapping(string name, int byteAddress, VariableType valueType)
			: this(name, byteAddress, 0, 1, valueType, string.Empty)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FieldbusMapping"/> class.
		/// </summary>
		/// <remarks>
		/// Throws <see cref="ArgumentNullException"/> if the value is null.
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the bit address is less than zero or greater than the maximum size of the mapping type.
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the count is less than 1.
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the type is not a valid mapping type.
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the mapping would exceed the size of the mapping area.
		/// </remarks>
		/// <param name="name">Name of the variable.</param>
		/// <param name="byteAddress">Byte address.</param>
		/// <param name="bitAddress">Bit address.</param>
		/// <param name="count">Number of variables in the mapping.</param>
		/// <param name="valueType">Defines the data type of the mapped variable.</param>
		/// <param name="comment">Comment regarding the mapping.</param>
		protected FieldbusMapping(string name, int byteAddress, int bitAddress, int count, VariableType valueType, string comment)
		{
			// Order matters: each validator checks the size limit against the fields already set,
			// so the type comes first for the alignment check, and count stays 0 until it is
			// validated last.
			this.name = this.validateName(name, "name");
			this.valueType = this.validateValueType(valueType, "valueType");
			this.byteAddress = this.validateByteAddress(byteAddress, "byteAddress");
			this.bitAddress = this.validateBitAddress(bitAddress, "bitAddress");			
			this.count = this.validateCount(count, "count");
			this.comment = comment;
		}

		/// <summary>
		/// Leaves all fields at their defaults, including a null name, until PopulateFromElement
		/// fills them.
		/// </summary>
		internal FieldbusMapping()
		{			
		}

		internal event PropertyChangedEventHandler PropertyChanged;

		internal event PropertyChangingEventHandler PropertyChanging;

		internal event EventHandler<FieldbusMappingNameValidatingEventArgs> NameValidating;		

		/// <summary>
		/// A new array is built on each read, so callers cannot alter the shared list.
		/// </summary>
		private static VariableType[] BitTypes
		{
			get
			{
				return new VariableType[] { VariableType.Bit, VariableType.Bool };
			}
		}

		private string validateName(string value, string argumentName)
		{
			if (value == null)
			{
				throw new ArgumentNullException(argumentName);
			}

			return value;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <remarks>
		/// Throws <see cref="ArgumentNullException"/> if the value is null.
		/// </remarks>
		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				// Names are compared case-sensitively; setting the same name again raises no
				// events.
				if (this.name != null && this.name.Equals(value))
				{
					return;
				}

				string newValue = this.validateName(value, "value");
				
				// Raised before the new name is stored, so an exception from a handler leaves the
				// old name in place.
				this.notifyNameValidating(newValue);

				this.name = newValue;

				this.notifyPropertyChanging("Name");
				this.notifyPropertyChange("Name");
			}
		}

		/// <summary>
		/// Gets or sets the comment.
		/// </summary>
		public string Comment
		{
			get
			{
				return this.comment;
			}

			set
			{
				// Null and an equal string both count as no change, so no events are raised.
				if ((this.comment == null && value == null) ||
					(this.comment != null && this.comment.Equals(value)))
				{
					return;
				}

				this.notifyPropertyChanging("Comment");

				this.comment = value;

				this.notifyPropertyChange("Comment");
			}
		}

		private int validateByteAddress(int value, string argumentName)
		{
			if (value < 0)
			{
				throw new ArgumentOutOfRangeException(argumentName);
			}

			this.ValidateMaxAddress(value, this.bitAddress, this.valueType, this.count, this.GetMaximumAddress(this.GetStateForMaxAddress()));

			return value;
		}

		/// <summary>
		/// Gets or sets the byte address.
		/// </summary>
		/// <remarks>
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the value is less than zero or if the mapping would exceed the size of the mapping area.
		/// </remarks>
		public int ByteAddress
		{
			get
			{
				return this.byteAddress;
			}

			set
			{
				if (this.byteAddress == value)
				{
					return;
				}

				// Changing is raised before validation, so a rejected value raises Changing
				// without Changed and keeps the old value.
				this.notifyPropertyChanging("ByteAddress");
				
				this.byteAddress = this.validateByteAddress(value, "value");				

				this.notifyPropertyChange("ByteAddress");
			}
		}

		private int validateBitAddress(int value, string argumentName)
		{
			if (value < 0)
			{
				throw new ArgumentOutOfRangeException(argumentName);
			}

			validateByteAlignment(this.valueType, value, argumentName);

			this.ValidateMaxAddress(this.byteAddress, value, this.valueType, this.count, this.GetMaximumAddress(this.GetStateForMaxAddress()));

			return value;
		}

		/// <summary>
		/// Gets or sets the bit address.
		/// </summary>
		/// <remarks>
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the value is less than zero or if the mapping would exceed the size of the mapping area.
		/// Throws <see cref="ArgumentException"/> if a non-bit type is not byte aligned.
		/// </remarks>
		public int BitAddress
		{
			get
			{
				return this.bitAddress;
			}

			set
			{
				if (this.bitAddress == value)
				{
					return;
				}

				this.notifyPropertyChanging("BitAddress");

				this.bitAddress = this.validateBitAddress(value, "value");

				this.notifyPropertyChange("BitAddress");
			}
		}

		private int validateCount(int value, string argumentName)
		{
			if (value < 1)
			{
				throw new ArgumentOutOfRangeException(argumentName);
			}

			this.ValidateMaxAddress(this.byteAddress, this.bitAddress, this.valueType, value, this.GetMaximumAddress(this.GetStateForMaxAddress()));

			return value;
		}

		/// <summary>
		/// Gets or sets the number of variables in the mapping.
		/// </summary>
		/// <remarks>
		/// Throws <see cref="ArgumentOutOfRangeException"/> if the value is less than one or if the mapping would exceed the size of the mapping area.
		/// </remarks>
		public int Count
		{
			get
			{
				return this.count;
			}

			set
			{
				if (this.count == value)
				{
					return;
				}

				this.notifyPropertyChanging("Count");
				
				this.count = this.validateCount(value, "value");

				this.notifyPropertyChange("Count");
			}
		}

		private VariableType validateValueType(VariableType value, string argumentName)
		{
			if (!Array.Exists(FieldbusMappings.FieldbusVariableTypes, (VariableType type) => { return type == value; }))
			{
				// Does not match any of the valid types.
				throw new ArgumentOutOfRangeException(argumentName);
			}

			validateByteAlignment(value, this.bitAddress, argumentName);

			this.ValidateMaxAddress(this.byteAddress, this.bitAddress, value, this.count, this.GetMaximumAddress(this.GetStateForMaxAddress()));

			return value;
		}

		/// <summary>
		/// Gets or sets the value type.
		/// </summary>
		public VariableType ValueType
		{
			get
			{
				return this.valueType;
			}

			set
			{
				if (this.valueType == value)
				{
					return;
				}

				this.notifyPropertyChanging("ValueType");

				this.valueType = this.validateValueType(value, "value");

				this.notifyPropertyChange("ValueType");

			}
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			FieldbusMapping objectToCompare = obj as FieldbusMapping;

			if (objectToCompare == null)
			{
				return false;
			}

			return this.Name.Equals(objectToCompare.name);
		}

		internal void notifyPropertyChange(string propertyName)
		{
			// The handler is copied to a local first, so an unsubscription between the null check
			// and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		internal void notifyPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;

			if (handler != null)
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}

		internal void notifyNameValidating(string name)
		{
			EventHandler<FieldbusMappingNameValidatingEventArgs> handler = this.NameValidating;

			if (handler != null)
			{
				handler(this, new FieldbusMappingNameValidatingEventArgs(name));
			}
		}

		/// <summary>
		/// Properties are set through their setters, so each value is validated against the values
		/// already read and raises change events. The name and type attributes must be present.
		/// </summary>
		internal void PopulateFromElement(XmlElement element)
		{
			this.Name = element.Attributes["name"].Value;
			// The type name is matched without regard to case.
			this.ValueType = (VariableType)Enum.Parse(typeof(VariableType), element.Attributes["type"].Value, true);
			this.BitAddress = element.Attributes["bitAddress"] != null ? int.Parse(element.Attributes["bitAddress"].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) : 0;
			this.ByteAddress = element.Attributes["byteAddress"] != null ? int.Parse(element.Attributes["byteAddress"].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) : 0;
			this.Count = element.Attributes["count"] != null ? int.Parse(element.Attributes["count"].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) : 0;
			this.Comment = element.Attributes["comment"] != null ? element.Attributes["comment"].Value : string.Empty;
		}

		/// <summary>
		/// The type is written by its enum name, which PopulateFromElement parses back.
		/// </summary>
		internal void WriteToElement(XmlElement element)
		{
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "name", this.Name));
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "bitAddress", this.BitAddress.ToString()));
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "byteAddress", this.ByteAddress.ToString()));
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "count", this.Count.ToString()));
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "comment", this.Comment));
			element.Attributes.Append(InternalUtilities.CreateAttributeWithValue(element.OwnerDocument, "type", this.ValueType.ToString()));
		}

		/// <summary>
		/// The end of the mapping in bytes must not pass maxAddress. Bit and Bool take an eighth of
		/// a byte each, and bitAddress may exceed 7. For example, four Bits at byte 3, bit 5 end at
		/// 4 × 0.125 + 3 + 5 / 8 = 4.125.
		/// </summary>
		internal void ValidateMaxAddress(int byteAddress, int bitAddress, VariableType type, int count, double maxAddress)
		{
			double typeSize = (type == VariableType.Bit || type == VariableType.Bool) ? 0.125 : (double)CoreVariableHelper.GetSizeForVariableType(type);
			if ((typeSize * count) + (double)byteAddress + (double)bitAddress / 8.0 > maxAddress)
			{
				throw new ArgumentOutOfRangeException(Properties.Resources.MappingMaximumAddressTooHigh);
			}
		}	

		/// <summary>
		/// The returned object is passed unchanged to GetMaximumAddress, so a derived class can
		/// supply its own context for the limit.
		/// </summary>
		internal virtual object GetStateForMaxAddress()
		{
			return null;
		}

		/// <summary>
		/// The base returns -1.0, below any end address the check can compute, so every size check
		/// throws unless a derived class overrides this.
		/// </summary>
		internal virtual double GetMaximumAddress(object state)
		{
			return -1.0;
		}

		/// <summary>
		/// Bit and Bool may start at any bit. Other types must start on a byte boundary, so bit 16
		/// passes and bit 12 throws.
		/// </summary>
		private static void validateByteAlignment(VariableType type, int bitAddress, string argumentName)
		{
			if (Array.Exists(BitTypes, (VariableType valueType) => { return valueType == type; }))
			{
				// This is a bit type, no need to byte align.
				return;
			}

			if (bitAddress % 8 != 0)
			{
				throw new ArgumentException(Properties.Resources.MappingNotByteAligned, argumentName);
			}
		}
	}
}
