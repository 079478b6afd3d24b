/*
 * Holds a client's connection settings: a callback port, a server port, a server IP address and a
 * watchdog timeout, all stored as given when constructed. Each public setter writes its field and
 * then raises ComponentChanged through OnComponentChanged, so a listener learns of every change.
 * The watchdog timeout has no setter and never raises the event.
 */
using System;
using System.Net;
using System.Diagnostics.CodeAnalysis;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// Represents the client connection settings
  /// </summary>
  public class ClientConnectionConfiguration
  {
    internal event EventHandler<MachineConfigurationComponentChangedEventArgs> ComponentChanged;

    private int callbackPort;
    private int serverCommunicationPort;
    private IPAddress serverIPAddress;
    private int watchdogTimeout;

    internal ClientConnectionConfiguration(int callbackPort, int serverCommunicationPort, string ipAddress, int watchdogTimeout)
    {
      // Ports and timeout are stored without range checks, so zero or negative values pass through
      // unchanged.
      this.callbackPort = callbackPort;
      this.serverCommunicationPort = serverCommunicationPort;
      IPAddress.TryParse(ipAddress, out this.serverIPAddress);  // Note: A null address will be returned on failure.  Don't bother with exception handling.
      this.watchdogTimeout = watchdogTimeout;
    }

    /// <summary>
    /// Callback Port
    /// </summary>
    public int CallbackPort
    {
      get
      {
        return callbackPort;
      }
      set
      {
        callbackPort = value;
        // The event fires after the field is written, so a handler reading CallbackPort sees the
        // new value; it fires even when the value is unchanged.
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// ServerCommunicationPort
    /// </summary>
    public int ServerCommunicationPort
    {
      get
      {
        return serverCommunicationPort;
      }
      set
      {
        serverCommunicationPort = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// ServerIPAddress
    /// </summary>
    public IPAddress ServerIPAddress
    {
      get
      {
        return serverIPAddress;
      }
      set
      {
        serverIPAddress = value;
        OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
      }
    }

    /// <summary>
    /// Watchdog timeout
    /// </summary>
	  internal int WatchdogTimeout
    {
      get
      {
        return watchdogTimeout;
      }
    }

    private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
    {
      // Copying the delegate first means a handler removed between the null check and the call
      // cannot cause a NullReferenceException.
      var handler = ComponentChanged;
      if (handler != null)
        handler(this, ea);
    }
  }
}
