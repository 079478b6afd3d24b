using System;
using System.Globalization;
using Garvaren.A3200.Configuration;
using System.Net;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Contains the information for a Modbus slave device with multiple axes, such as a drive.
	/// </summary>
	public class DriveModbusMasterConnectionInformation : ModbusMasterConnectionInformation, ICloneable, IParameterFileStorable, IComparable
	{
		/// <summary>
		/// Axis number ranges from 0 to 31.
		/// </summary>
		private int axisNumber;

		/// <summary>
		/// Initializes a new instance of the <see cref="DriveModbusMasterConnectionInformation"/> class.
		/// </summary>
		/// <param name="name">A unique identifier for the connection.</param>
		/// <param name="slaveId">Identifier for the Modbus slave device.</param>
		/// <param name="slaveIPAddress">The IP address of the Modbus slave device.</param>
		/// <param name="slavePort">The IP port of the Modbus slave device.</param>
		/// <param name="axisNumber">The A3200 axis number mapped for this device.</param>
		/// <exception cref="ArgumentNullException">When <paramref name="name"/> or <paramref name="slaveIPAddress"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="slaveId" /> is outside the range of 0 - 255.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="slavePort" /> is outside the range of 0 - 65535.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="name" /> is a zero-length string.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="axisNumber" /> is outside the range of 0 - 31.</exception>
		public DriveModbusMasterConnectionInformation(string name, int slaveId, IPAddress slaveIPAddress, int slavePort, int axisNumber) : base(name, slaveId, slaveIPAddress, slavePort)
		{
			this.axisNumber = validateAxisNumber(axisNumber, "axisNumber");
		}

		// DO NOT REMOVE: Needed for Activator.CreateInstance
		internal DriveModbusMasterConnectionInformation() {}

		private int validateAxisNumber(int value, string argumentName)
		{
			// Upper limit 32 is exclusive, so 31 is the highest accepted axis.
			if (value < 0 || value >= 32)
                throw new ArgumentOutOfRangeException(argumentName);
			return value;
		}

		/// <summary>
		/// The A3200 axis number mapped for this device.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">When set to outside the range of 0 - 31.</exception>
		public int AxisNumber
		{
			get { return this.axisNumber; }
			set
			{
				if (this.axisNumber == value) return;

                // Unlike Id, validation runs inside the try, so an out-of-range value throws
                // ArgumentOutOfRangeException before any notification; only an
                // InvalidOperationException veto restores the old value.
                int existing = axisNumber;
                try
                {
                    this.axisNumber = validateAxisNumber(value, "value");
                    notifyPropertyChanging("AxisNumber");
                }
                catch (InvalidOperationException ex)
                {
                    this.axisNumber = existing;
                    throw ex;
                }
				notifyPropertyChange("AxisNumber");
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// AxisNumber is added directly to the base hash; the long sum avoids int overflow.
			long result = base.GetHashCode() + this.AxisNumber;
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
			DriveModbusMasterConnectionInformation value = obj as DriveModbusMasterConnectionInformation;
			if (value == null) return false;

			if (base.Equals(value))
				if (this.AxisNumber.Equals(value.AxisNumber)) return true;
			return false;
		}

		/// <summary>
		/// Compares the current object with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		/// 	A value that indicates the relative order of the objects being compared.
		/// </returns>
		public int CompareTo(object obj)
		{
			DriveModbusMasterConnectionInformation value = obj as DriveModbusMasterConnectionInformation;
			// A plain ModbusMasterConnectionInformation is not a drive connection and so sorts
			// before this one.
			if (value == null) return 1;

			int result = base.CompareTo(value);
			if (result != 0) return result;

			return this.AxisNumber.CompareTo(value.AxisNumber);
		}

		object ICloneable.Clone()
		{
			return new DriveModbusMasterConnectionInformation(Name, SlaveId, SlaveIPAddress, SlavePort, AxisNumber);
		}

		/// <summary>
		/// Returns a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public new DriveModbusMasterConnectionInformation Clone()
		{
			return (DriveModbusMasterConnectionInformation)((ICloneable)this).Clone();
		}


		XmlElement IParameterFileStorable.ToXml(System.Xml.XmlDocument xmlDoc)
		{
			// The element name DriveModbusMaster distinguishes drive connections from
			// PcModbusMaster when the file is read back.
			XmlElement portElement = xmlDoc.CreateElement("DriveModbusMaster", "http://www.controller.example/xsd/Controller/Parameters/2009/");
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "name", this.Name));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slaveId", this.SlaveId.ToString()));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slaveIp", this.SlaveIPAddress.ToString()));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slavePort", this.SlavePort.ToString()));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "axis", this.AxisNumber.ToString()));

			return portElement;
		}
		void IParameterFileStorable.FromXml(System.Xml.XmlElement sourceElement)
		{
			Name = (sourceElement.Attributes["name"] != null) ? sourceElement.Attributes["name"].Value : string.Empty;

			SlaveId = (sourceElement.Attributes["slaveId"] != null) ? int.Parse(sourceElement.Attributes["slaveId"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
			SlavePort = (sourceElement.Attributes["slavePort"] != null) ? int.Parse(sourceElement.Attributes["slavePort"].Value, CultureInfo.InvariantCulture.NumberFormat) : DefaultModbusPort;
			SlaveIPAddress = IPAddress.Parse(sourceElement.Attributes["slaveIp"].Value);
			// The axis attribute is required here; a missing one throws, while slaveId and
			// slavePort keep the same defaults as the base.
			AxisNumber = int.Parse(sourceElement.Attributes["axis"].Value, CultureInfo.InvariantCulture.NumberFormat);
		}
	}
}
