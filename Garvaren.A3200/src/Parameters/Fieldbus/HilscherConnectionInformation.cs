using System;
using System.Globalization;
using Garvaren.A3200.Configuration;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Contains the information for a Hilscher device.
	/// </summary>
	public class HilscherConnectionInformation : FieldbusConnectionInformation, ICloneable, IParameterFileStorable, IComparable
	{
		/// <summary>
		/// Id ranges from -1 to 65535.
		/// </summary>
		private int id;
		private FieldbusType kind;

		/// <summary>
		/// Initializes a new instance of the <see cref="HilscherConnectionInformation"/> class.
		/// </summary>
		/// <param name="name">A unique identifier for the connection.</param>
		/// <param name="id">Identifier for the Hilscher card.</param>
		/// <param name="kind">The type of the Hilscher card.</param>
		/// <exception cref="ArgumentNullException">When <paramref name="name" /> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="id" /> is outside the range of -1 - 65535.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="name" /> is a zero-length string.</exception>
		public HilscherConnectionInformation(string name, int id, FieldbusType kind) : base(name)
		{
			this.id = validateId(id, "id");
			this.kind = validateKind(kind, "kind");
		}

		// DO NOT REMOVE: Needed for Activator.CreateInstance
		internal HilscherConnectionInformation() {}

		private int validateId(int value, string argumentName)
		{
			if (value < -1 || value > 65535)
				throw new ArgumentOutOfRangeException(argumentName);
			return value;
		}

		/// <summary>
		/// The identifier for the Hilscher card.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">When set to outside the range of -1 - 65535.</exception>
		public int Id
		{
			get { return this.id; }
			set
			{
				// Equal values return early so no change notifications are raised.
				if (this.id == value) return;

				// The id is set before notifyPropertyChanging, so a listener that vetoes with
				// InvalidOperationException sees the new value; the old one is then restored
				// before rethrowing.
				int existing = this.id;
				this.id = validateId(value, "value");
				try
				{
					notifyPropertyChanging("Id");
				}
				catch (InvalidOperationException ex)
				{
					this.id = existing;
					// Rethrowing with "throw ex" resets the stack trace to this point.
					throw ex;
				}
				notifyPropertyChange("Id");
			}
		}

		/// <summary>
		/// Any FieldbusType value is accepted, including values not defined in the enum.
		/// </summary>
		private FieldbusType validateKind(FieldbusType value, string valueName) { return value; }

		/// <summary>
		/// Gets or sets the type of the Hilscher card.
		/// </summary>
		/// <value>The type of the Hilscher card.</value>
		public FieldbusType Kind
		{
			get { return this.kind; }
			set
			{
				if (this.kind == value) return;

				notifyPropertyChanging("Kind");
				this.kind = validateKind(value, "value");
				notifyPropertyChange("Kind");
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// Summing into a long avoids int overflow before the final hash is taken.
			long result = base.GetHashCode() + this.Id.GetHashCode() + this.Kind.GetHashCode();
			return result.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object" /> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="Object" /> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			HilscherConnectionInformation value = obj as HilscherConnectionInformation;
			if (value == null) return false;

			if (base.Equals(value))
				if (this.Id.Equals(value.Id))
					if (this.Kind.Equals(value.Kind)) return true;
			return false;
		}

		/// <summary>
		/// The clone goes through the public constructor, so it fails the same validation as a new
		/// instance would.
		/// </summary>
		object ICloneable.Clone() { return new HilscherConnectionInformation(this.Name, this.Id, this.Kind); }
		public new HilscherConnectionInformation Clone() { return (HilscherConnectionInformation)((ICloneable)this).Clone(); }


		/// <summary>
		/// Compares the current object with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		/// 	A value that indicates the relative order of the objects being compared.
		/// </returns>
		public int CompareTo(object obj)
		{
			HilscherConnectionInformation value = obj as HilscherConnectionInformation;
			// Any object that is not a HilscherConnectionInformation, including null, sorts before
			// this one.
			if (value == null) return 1;

			int result = base.CompareTo(value);
			if (result != 0) return result;

			// Kind does not take part in ordering, so two cards differing only in Kind compare as
			// 0 while Equals says they differ.
			return this.Id.CompareTo(value.Id);
		}


		XmlElement IParameterFileStorable.ToXml(XmlDocument xmlDoc)
		{
			XmlElement portElement = xmlDoc.CreateElement("HilscherCard", "http://www.controller.example/xsd/Controller/Parameters/2009/");
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "name", this.Name));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "id", this.Id.ToString()));
			// Kind is written as its integer value and read back the same way in FromXml.
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "type", ((int)this.Kind).ToString()));

			return portElement;
		}
		void IParameterFileStorable.FromXml(System.Xml.XmlElement sourceElement)
		{
			// A missing name attribute becomes an empty string, which the base may reject; missing
			// id or type attributes throw.
			Name = (sourceElement.Attributes["name"] != null) ? sourceElement.Attributes["name"].Value : string.Empty;
			// Values go through the property setters, so a loaded id outside -1 to 65535 throws
			// and change notifications fire per field.
			Id = int.Parse(sourceElement.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat);
			Kind = (FieldbusType)int.Parse(sourceElement.Attributes["type"].Value, CultureInfo.InvariantCulture.NumberFormat);
		}
	}
}
