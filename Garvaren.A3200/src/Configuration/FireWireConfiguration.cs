/*
 * Reads one PCI card setup record for FireWire from a machine configuration file at construction,
 * keeps its five numbers as editable properties, and writes them back on Commit. Each setter only
 * updates memory and raises the change event; nothing reaches the file until the caller runs
 * Commit with a handle it has opened. The change event and Commit are reached only through the
 * IMachineConfigurationComponent interface, since both are implemented explicitly.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Garvaren.A3200.Information;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// Represents the FireWire configuration.
  /// </summary>
  public class FireWireConfiguration : IMachineConfigurationComponent
  {
    private int deviceId;
    private int vendorId;
    private int busNumber;
    private int slotNumber;
    private int functionNumber;
    /// <summary>
    /// Backing delegate for the explicitly implemented interface event; OnComponentChanged raises
    /// it after each setter.
    /// </summary>
    private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

    /// <summary>
    /// Loads FireWire configuration data from the specified machine configuration.
    /// </summary>
    /// <param name="machiConfPath">Specifies the path to the machine configuration.</param>
    internal FireWireConfiguration(string machiConfPath)
    {
      // The handle is used only for this one read and is disposed at the end of the block, even if
      // ResolveThrow throws.
      using (MachineConfigurationHandle machiConfHandle = MachineConfigurationInternalUtilities.Open(machiConfPath))
      {
        tagPCICARD_SETUP pciCardSetup = new tagPCICARD_SETUP();
        // ResolveThrow checks the wrapper's result before any field of pciCardSetup is copied into
        // this object.
        ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfFireWireSetupGet(machiConfHandle.Value, ref pciCardSetup));
        busNumber = (int)pciCardSetup.dwPCIBusNumber;
        deviceId = (int)pciCardSetup.dwPCIDeviceID;
        // SlotNumber is kept in the struct's device-number field; Commit uses the same mapping in
        // reverse, so a value read and written back round-trips.
        slotNumber = (int)pciCardSetup.dwPCIDeviceNumber;
        functionNumber = (int)pciCardSetup.dwPCIFunctionNumber;
        vendorId = (int)pciCardSetup.dwPCIVendorID;
      }
    }


    /// <summary>
    /// Retrieves or sets the device ID.
    /// </summary>
    public int DeviceId
    {
      get
      {
        return deviceId;
      }
      set
      {
        deviceId = value;
        // Only memory changes here; listeners are told the configuration is dirty so that Commit
        // can be called later.
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// Retrieves or sets the device vendor ID.
    /// </summary>
    public int VendorId
    {
      get
      {
        return vendorId;
      }
      set
      {
        vendorId = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// Retrieves or sets the PCI bus number.
    /// </summary>
    public int BusNumber
    {
      get
      {
        return busNumber;
      }
      set
      {
        busNumber = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// Retrieves or sets the PCI slot number.
    /// </summary>
    public int SlotNumber
    {
      get
      {
        return slotNumber;
      }
      set
      {
        slotNumber = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// Retrieves or sets the PCI function number.
    /// </summary>
    public int FunctionNumber
    {
      get
      {
        return functionNumber;
      }
      set
      {
        functionNumber = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
    {
      add
      {
        componentChanged += value;
      }
      remove
      {
        componentChanged -= value;
      }
    }

    /// <summary>
    /// Builds a fresh struct from the five current fields and writes it in one call; the handle
    /// belongs to the caller, which opens and closes it.
    /// </summary>
    void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
    {
      tagPCICARD_SETUP pciCardSetup = new tagPCICARD_SETUP();
      pciCardSetup.dwPCIBusNumber = busNumber;
      pciCardSetup.dwPCIDeviceID = deviceId;
      pciCardSetup.dwPCIDeviceNumber = slotNumber;
      pciCardSetup.dwPCIFunctionNumber = functionNumber;
      pciCardSetup.dwPCIVendorID = vendorId;
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfFireWireSetupSet(handle.Value, pciCardSetup));
    }

    private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
    {
      // Copying the delegate first keeps an unsubscribe between the null check and the call from
      // causing a NullReferenceException.
      var handler = componentChanged;
      if (handler != null)
        handler(this, ea);
    }
  }
}
