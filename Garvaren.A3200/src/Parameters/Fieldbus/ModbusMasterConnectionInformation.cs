using System;
using System.Globalization;
using Garvaren.A3200.Configuration;
using System.Net;
using Garvaren.A3200.Properties;
using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Contains the information for a Modbus slave device.
	/// </summary>
	public class ModbusMasterConnectionInformation : FieldbusConnectionInformation, ICloneable, IParameterFileStorable, IComparable
	{
		/// <summary>
		/// The value of Modbus port, it is 502.
		/// </summary>
		internal const int DefaultModbusPort = 502;

		/// <summary>
		/// Slave id is limited to 0 to 255 and the port to 0 to 65535.
		/// </summary>
		private int slaveId;
		private IPAddress slaveIPAddress;
		private int slavePort;

		/// <summary>
		/// Initializes a new instance of the <see cref="ModbusMasterConnectionInformation"/> class.
		/// </summary>
		/// <param name="name">A unique identifier for the connection.</param>
		/// <param name="slaveId">Identifier for the Modbus slave device.</param>
		/// <param name="slaveIPAddress">The IP address of the Modbus slave device.</param>
		/// <param name="slavePort">The IP port of the Modbus slave device.</param>
		/// <exception cref="ArgumentNullException">When <paramref name="name"/> or <paramref name="slaveIPAddress"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="slaveId" /> is outside the range of 0 - 255.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="slavePort" /> is outside the range of 0 - 65535.</exception>
		/// <exception cref="ArgumentOutOfRangeException">When <paramref name="name" /> is a zero-length string.</exception>
		/// <exception cref="ArgumentException">When <paramref name="slaveIPAddress"/> is an IPv6 Address.</exception>
		public ModbusMasterConnectionInformation(string name, int slaveId, IPAddress slaveIPAddress, int slavePort) : base(name)
		{
			// Validation order decides which argument is reported when several are invalid: id,
			// then address, then port.
			this.slaveId = validateSlaveId(slaveId, "slaveId");
			this.slaveIPAddress = validateSlaveIPAddress(slaveIPAddress, "slaveIPAddress");
			this.slavePort = validateSlavePort(slavePort, "slavePort");
		}

		// DO NOT REMOVE: Needed for Activator.CreateInstance
		internal ModbusMasterConnectionInformation() {}

		private int validateSlaveId(int value, string argumentName)
		{
			if (value < 0 || value > 255)
				throw new ArgumentOutOfRangeException(argumentName);
			return value;
		}

		/// <summary>
		/// The identifier for the Modbus slave device.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">When set to outside the range of 0 - 255.</exception>
		public int SlaveId
		{
			get { return this.slaveId; }
			set
			{
				if (this.slaveId == value) return;

				notifyPropertyChanging("SlaveId");
				this.slaveId = validateSlaveId(value, "value");
				notifyPropertyChange("SlaveId");
			}
		}

		/// <summary>
		/// Only IPv4 addresses pass; IPv6 is rejected with an ArgumentException.
		/// </summary>
		private IPAddress validateSlaveIPAddress(IPAddress value, string argumentName)
		{
			if (value == null)
				throw new ArgumentNullException(argumentName);
			if (value.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
				throw new ArgumentException(Resources.IPv6NotSupported, argumentName);
			return value;
		}

		/// <summary>
		/// The IP address of the Modbus slave device.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">When set to <c>null</c>.</exception>
		public IPAddress SlaveIPAddress
		{
			get { return this.slaveIPAddress; }
			set
			{
                // The null check covers the parameterless constructor, where no address is set
                // yet.
                if (this.slaveIPAddress != null && this.slaveIPAddress.Equals(value)) return;

				// Here notification precedes validation, so an invalid value raises a changing
				// notification and then throws without changing the field.
				notifyPropertyChanging("SlaveIPAddress");
				this.slaveIPAddress = validateSlaveIPAddress(value, "value");
				notifyPropertyChange("SlaveIPAddress");
			}
		}

		private int validateSlavePort(int value, string argumentName)
		{
			if (value < 0 || value > ushort.MaxValue)
				throw new ArgumentOutOfRangeException(argumentName);
			return value;
		}

		/// <summary>
		/// The IP port of the Modbus slave device.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">When set to outside the range of 0 - 65535.</exception>
		public int SlavePort
		{
			get { return this.slavePort; }
			set
			{
				if (this.slavePort == value) return;

				notifyPropertyChanging("SlavePort");
				this.slavePort = validateSlavePort(value, "value");
				notifyPropertyChange("SlavePort");
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// Throws NullReferenceException for an instance built by the parameterless constructor
			// that has no address yet.
			long result = base.GetHashCode() + this.SlaveId.GetHashCode() + this.SlaveIPAddress.GetHashCode() + this.SlavePort.GetHashCode();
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
			ModbusMasterConnectionInformation value = obj as ModbusMasterConnectionInformation;
			if (value == null) return false;

			if (base.Equals(value))
				if (this.SlaveId.Equals(value.SlaveId))
					if (this.SlaveIPAddress.Equals(value.SlaveIPAddress))
						if (this.SlavePort.Equals(value.SlavePort)) return true;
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
			ModbusMasterConnectionInformation value = obj as ModbusMasterConnectionInformation;
			if (value == null) return 1;

			int result = base.CompareTo(value);
			if (result != 0) return result;

			result = this.SlaveId.CompareTo(value.SlaveId);
			if (result != 0) return result;

			result = this.SlavePort.CompareTo(value.SlavePort);
			if (result != 0) return result;

			return this.SlaveIPAddress.ToString().CompareTo(value.SlaveIPAddress.ToString());
		}


		object ICloneable.Clone()
		{
			return new ModbusMasterConnectionInformation(Name, SlaveId, SlaveIPAddress, SlavePort);
		}


		/// <summary>
		/// Returns a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public new ModbusMasterConnectionInformation Clone()
		{
			return (ModbusMasterConnectionInformation)((ICloneable)this).Clone();
		}

		XmlElement IParameterFileStorable.ToXml(XmlDocument xmlDoc)
		{
			XmlElement portElement = xmlDoc.CreateElement("PcModbusMaster", "http://www.controller.example/xsd/Controller/Parameters/2009/");
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "name", this.Name));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slaveId", this.SlaveId.ToString()));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slaveIp", this.SlaveIPAddress.ToString()));
			portElement.Attributes.Append(InternalUtilities.CreateAttributeWithValue(xmlDoc, "slavePort", this.SlavePort.ToString()));

			return portElement;
		}
		void IParameterFileStorable.FromXml(System.Xml.XmlElement sourceElement)
		{
			Name = (sourceElement.Attributes["name"] != null) ? sourceElement.Attributes["name"].Value : string.Empty;

			// A missing slaveId attribute falls back to 0 and a missing slavePort to 502; slaveIp
			// is required and a missing one throws.
			SlaveId = (sourceElement.Attributes["slaveId"] != null) ? int.Parse(sourceElement.Attributes["slaveId"].Value, CultureInfo.InvariantCulture.NumberFormat) : 0;
			SlavePort = (sourceElement.Attributes["slavePort"] != null) ? int.Parse(sourceElement.Attributes["slavePort"].Value, CultureInfo.InvariantCulture.NumberFormat) : DefaultModbusPort;
			// The address is set last, after id and port have been validated through their
			// setters.
			SlaveIPAddress = IPAddress.Parse(sourceElement.Attributes["slaveIp"].Value);
		}
	}
}
