using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.NetworkInformation;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using System.Text.RegularExpressions;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Communication
{
	/// <summary>
	/// An object for accessing network information contained within the controller.
	/// </summary>
	public class NetworkNode : NetworkNodeAddress
	{
		private int fpgaVersion;
		private int maxAmp;

		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="Name"/> has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler NameChanged;
		/// <summary>
		/// Called when the <see cref="Name"/> property changed.
		/// </summary>
		private void OnNameChanged( )
		{
			if ( NameChanged != null )
				NameChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Name"));
		}

		/// <summary>
		/// Gets a value representing the MAC address of the controller.
		/// </summary>
		public PhysicalAddress MACAddress
		{
			get{ return this.macAddress;}
		}
		private PhysicalAddress macAddress = null;

		/// <summary>
		/// Gets the IP address of the controller.
		/// </summary>
		public IPAddress IPAddress
		{
			get{ return this.ipAddress;}
		}
		private IPAddress ipAddress;

		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="IPAddress"/> has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler IPAddressChanged;
		/// <summary>
		/// Called when the <see cref="IPAddress"/> has changed.
		/// </summary>
		private void OnIPAddressChanged( )
		{
			if ( IPAddressChanged != null )
				IPAddressChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IPAddress"));
		}

		/// <summary>
		/// Gets the subnet mask of the controller.
		/// </summary>
		public IPAddress SubnetAddress
		{
			get { return this.subnetAddress; }
		}
		private IPAddress subnetAddress;

		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="SubnetAddress"/> has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler SubnetAddressChanged;
		/// <summary>
		/// Called when the <see cref="SubnetAddress"/> has changed.
		/// </summary>
		private void OnSubnetAddressChanged()
		{
			if ( SubnetAddressChanged != null )
				SubnetAddressChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SubnetAddress"));
		}

		/// <summary>
		/// Gets the gatway of the controller.
		/// </summary>
		public IPAddress GatewayAddress
		{
			get{ return this.gatewayAddress;}
		}
		private IPAddress gatewayAddress;

		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="GatewayAddress"/> has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler GatewayAddressChanged;
		/// <summary>
		/// Called when the <see cref="GatewayAddress"/> has changed.
		/// </summary>
		private void OnGatewayAddressChanged()
		{
			if ( GatewayAddressChanged != null )
				GatewayAddressChanged(this, new System.ComponentModel.PropertyChangedEventArgs("GatewayAddress"));
		}

		/// <summary>
		/// Gets controller's firmware version.
		/// </summary>
		public ControllerVersion Version { get { return this.version; } }
		ControllerVersion version;

		/// <summary>
		/// Gets the identification string for the controller. This string can be used with 
		/// USB/FTDI drivers to establish communication to this specific controller if that controller
		/// happens to be connected by a USB cable.
		/// </summary>
		public string UsbId
		{
			get { return this.usbId; }
		}
		private string usbId = string.Empty;
		
		/// <summary>
		/// Gets and sets whether or not the controller's IP address is set dynamically
		/// using Dynamic Host Configuration Protocol (DHCP) or statically.
		/// </summary>
		public bool DHCPActive 
		{
			get{return this.dhcpActive;}
			set
			{
				// Setting the current value does nothing and makes no driver call.
				if(value != dhcpActive)
				{
					if(CommunicationType == CommunicationType.Ethernet)
					{
						Wrapper.dllSetDHCPEnable(index, value ? 1 : 0);
					}
					else if(CommunicationType == CommunicationType.Usb)
					{
						Wrapper.dllSetUsbDHCPEnable(index, value ? 1 : 0);
					}
					else
						throw new UnknownCommunicationTypeException(this.CommunicationType);

					// The field and event change only after the driver call returns without
					// throwing, so a failed write leaves the old value in place.
					dhcpActive = value;
					OnDHCPActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="DHCPActive"/> property has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler DHCPActiveChanged;
		/// <summary>
		/// Called when the <see cref="DHCPActive"/> property has changed.
		/// </summary>
		private void OnDHCPActiveChanged()
		{
			if (DHCPActiveChanged != null)
				DHCPActiveChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DHCPActive"));
		}
		private bool dhcpActive;


		/// <summary>
		/// Gets a value representing the controller's component type.
		/// </summary>
		public ComponentType MasterType 
		{ 
			get{return this.componentType;}
		}
		private ComponentType componentType;

		internal NetworkNode(IdentifyNetworkInfo nodeInfo, CommunicationType commType)
			: base(nodeInfo.DriveName, commType)
		{
			// The byte order from BitConverter follows the machine, so the slice is reordered
			// before it becomes the PhysicalAddress.
			this.macAddress = new PhysicalAddress( System.BitConverter.GetBytes(nodeInfo.MACAddress).SubArray(0, 5).Flip() );
			// IPAddress.Parse throws FormatException on a malformed string, so a node whose
			// reported address, mask or gateway does not parse is never constructed.
			this.ipAddress = IPAddress.Parse(nodeInfo.IPAddress);
			this.subnetAddress = IPAddress.Parse(nodeInfo.SubnetMask);
			this.gatewayAddress = IPAddress.Parse(nodeInfo.Gateway);
			// Only USB nodes get a device id; Ethernet nodes keep the empty string.
			if (commType == CommunicationType.Usb)
			{
				this.usbId = nodeInfo.DeviceId;
			}
			// Every driver call on this node passes this number, so it must be set before any
			// setter or query runs.
			this.index = nodeInfo.DriveNumber;
			this.version = new ControllerVersion(nodeInfo);
			this.componentType = nodeInfo.componentType;
			this.fpgaVersion = (int)nodeInfo.FPGAVersion;
			this.maxAmp = (int)nodeInfo.DriveMaxAmp;
			// Only a reported value of exactly 1 counts as DHCP on; any other value reads as
			// static.
			this.dhcpActive = nodeInfo.DHCPEnabled == 1;
		}

		internal int Index
		{
			get
			{
				return index;
			}
		}

		/// <summary>
		/// Stays -1 only until the constructor copies the drive number.
		/// </summary>
		private int index = -1;

		/// <summary>
		///  Gets and sets the controller's unique alphanumeric network name.
		/// </summary>
		public string Name 
		{
			get { return base.Name; }
			set 
			{
				// A value equal to the current name returns at once, skipping both the format
				// check and the lock check.
				if (value != base.Name)
				{
					// One or more letters, digits, hyphens or underscores, so "Axis_1" passes
					// while an empty string or "Axis 1" is rejected. A null value makes IsMatch
					// throw ArgumentNullException.
					Regex regex = new Regex(@"^[a-zA-Z0-9\-_]+$");
					if (!regex.IsMatch(value))
					{
						throw new NetworkSetupException(ErrorCode.ControllerNameInvalid, null, Resources.ErrorInvalidControllerName);
					}

					// Format is checked before the lock, and each IsNameLocked read queries the
					// controller.
					if (IsNameLocked == true)
					{
						throw new NetworkSetupException(ErrorCode.ControllerNameIsLocked, null, Resources.ControllerNameLocked);
					}

					if (CommunicationType == CommunicationType.Ethernet)
					{
						Wrapper.dllSetDriveName(index, new StringBuilder(value));
					}
					else if (CommunicationType == CommunicationType.Usb)
					{
						Wrapper.dllSetUsbDriveName(index, new StringBuilder(value));
					}
					else
						throw new UnknownCommunicationTypeException(this.CommunicationType);

					// The cached name changes only after the driver write succeeds.
					base.Name = value;
					OnNameChanged();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the <see cref="Name"/> is locked.
		/// </summary>
		public bool IsNameLocked 
		{ 
			// Not cached: every read is a round trip to the controller, and any nonzero status
			// counts as locked.
			get
			{
				int nameLockStatus = 0;

				if (CommunicationType == CommunicationType.Ethernet)
				{
					Wrapper.dllGetDNameLockStatus(index, out nameLockStatus);
				}
				else if (CommunicationType == CommunicationType.Usb)
				{
					Wrapper.dllGetUsbDNameLockStatus(index, out nameLockStatus);
				}
				else
					throw new UnknownCommunicationTypeException(this.CommunicationType);

				if (nameLockStatus != 0) //Name is locked
					return true;
				return false; 
			}
		}

		/// <summary>
		/// An event handler that will notify subscribers when the <see cref="IsNameLocked"/> property has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler IsNamedLockedChanged;
		/// <summary>
		/// Called when <see cref="IsNameLocked"/> has changed.
		/// </summary>
		private void OnIsNameLockedChanged()
		{
			if (IsNamedLockedChanged != null)
				IsNamedLockedChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsNameLocked"));
		}


		/// <summary>
		/// Gets a value indicating whether or not the controller's component type is <see cref="ComponentType.Control"/>.
		/// </summary>
		public bool IsEpaq 
		{ 
			get
			{
				return MasterType == Information.ComponentType.Control;
			}
		}

		/// <summary>
		/// Sets the IP + network information of the controller. Since each controller is unique
		/// on a network this operation is vastly risky. If a setting is wrong the controller's
		/// IP address can appear invisible on the network.
		/// </summary>
		/// <param name="ipAddress">The new IP address of the controller.</param>
		/// <param name="subnetMask">The subnet mask of the controller. This should be the same as your PC.</param>
		/// <param name="gateway">The gateway of the controller. This should be the same as your PC.</param>
		public void ChangeEthernet(System.Net.IPAddress ipAddress, System.Net.IPAddress subnetMask, System.Net.IPAddress gateway)
		{
			// An unknown communication type throws here, before any member is changed or any event
			// is raised.
			if (CommunicationType == CommunicationType.Ethernet)
			{
				ChangeIPInfo changedIpInfo;
				Wrapper.dllChangeIP(index, new StringBuilder(ipAddress.ToString()), new StringBuilder(subnetMask.ToString()), new StringBuilder(gateway.ToString()), out changedIpInfo);
			}
			else if (CommunicationType == CommunicationType.Usb)
			{
				Wrapper.dllSetUsbIPAddress(index, new StringBuilder(ipAddress.ToString()), new StringBuilder(subnetMask.ToString()), new StringBuilder(gateway.ToString()));
			}
			else
				throw new UnknownCommunicationTypeException(this.CommunicationType);

			// Update the class members.
			this.ipAddress = ipAddress;
			// Static settings replace DHCP, so DHCPActive is forced false and its event fires even
			// if it was already false.
			this.subnetAddress = subnetMask;
			this.gatewayAddress = gateway;
			this.dhcpActive = false;

			// Notify subscribers that all of the properties have changed.
			OnIPAddressChanged();
			OnSubnetAddressChanged();
			OnGatewayAddressChanged();
			OnDHCPActiveChanged();
		}

		/// <summary>
		/// Locks the devices network name.
		/// </summary>
		/// <param name="lockCode">The key with which to unlock the device name if it ever needs to be changed.</param>
		public void LockName(string lockCode)
		{
			// The event fires without re-reading the lock state; subscribers that read
			// IsNameLocked get the controller's current answer.
			if (CommunicationType == CommunicationType.Ethernet)
			{
				Wrapper.dllSetDNameLock(index, new StringBuilder(lockCode));
				OnIsNameLockedChanged();
			}
			else if (CommunicationType == CommunicationType.Usb)
			{
				Wrapper.dllSetUsbDNameLock(index, new StringBuilder(lockCode));
				OnIsNameLockedChanged();
			}
			else
				throw new UnknownCommunicationTypeException(this.CommunicationType);
		}

		/// <summary>
		/// Unlocks the device network name.
		/// </summary>
		/// <param name="unLockCode">This is the key that was used to lock the name initially.</param>
		public void UnLockName(string unLockCode)
		{
			if (CommunicationType == CommunicationType.Ethernet)
			{
				Wrapper.dllClearDNameLock(index, new StringBuilder(unLockCode));
				OnIsNameLockedChanged();
			}
			else if (CommunicationType == CommunicationType.Usb)
			{
				Wrapper.dllClearUsbDNameLock(index, new StringBuilder(unLockCode));
				OnIsNameLockedChanged();
			}
			else
				throw new UnknownCommunicationTypeException(this.CommunicationType);
		}

		/// <summary>
		/// Tracks only the last value set through this object. It starts false, and setting the
		/// same value makes no driver call.
		/// </summary>
		public bool LEDToggle
		{
			get { return this.ledToggle; }
			set
			{
				if (value != ledToggle)
				{
					if (CommunicationType == CommunicationType.Ethernet)
					{
						if (value == true)
							Wrapper.dllToggleStart(index);
						else
							Wrapper.dllToggleStop(index);
					}
					else if (CommunicationType == CommunicationType.Usb)
					{
						if (value == true)
							Wrapper.dllUsbToggleStart(index);
						else
							Wrapper.dllUsbToggleStop(index);
					}
					else
						throw new UnknownCommunicationTypeException(this.CommunicationType);

					ledToggle = value;
					OnLEDToggleChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler LEDToggleChanged;
		private void OnLEDToggleChanged( )
		{
			if ( LEDToggleChanged != null )
				LEDToggleChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LEDToggle"));
		}
		private bool ledToggle;
	}

	/// <summary>
	/// Object for controlling the ethernet settings in the controller.
	/// </summary>
	internal class EthernetSettings
	{
		internal EthernetSettings()
		{
		}
		
		/// <summary>
		/// No node index is passed, so these values apply to the driver as a whole rather than to
		/// one controller.
		/// </summary>
		public int Timeout
		{
			get 
			{
				int rtn;
				Wrapper.dllGetEthernetTimeout(out rtn);
				return rtn;
			}
			set 
			{
				Wrapper.dllSetEthernetTimeout(value);
			}
		}
		public int MaximumRetrys
		{
			get 
			{
				int rtn;
				Wrapper.dllGetEthernetMaxRetrys(out rtn);
				return rtn;
			}
			set 
			{
				Wrapper.dllSetEthernetMaxRetrys(value);
			}
		}
	}
}
