/*
 * Holds the remote connection settings: the connection mode, a send/receive timeout, and server
 * and client sub-settings. All of them are read from one native record when the object is
 * constructed. The two enable flags in the record are mapped to a ConnectionMode value. Changes to
 * the server or client objects are forwarded through this object's own ComponentChanged event, so
 * a listener only needs to subscribe here. Commit turns the mode back into the two flags and
 * writes the whole record through the handle the caller supplies.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    public class ConnectionConfiguration : IMachineConfigurationComponent
    {
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        /// <summary>
        /// The only setting kept at this level that can be changed; the server and client values
        /// live in their own objects.
        /// </summary>
        private ConnectionMode mode;

        /// <summary>
        /// Read in the constructor and written back unchanged by Commit; no member changes it.
        /// </summary>
        private readonly int sendReceiveTimeout;

        private readonly ServerConnectionConfiguration server;

        private readonly ClientConnectionConfiguration client;

        internal ConnectionConfiguration(string machiConfPath)
        {
            using (MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(machiConfPath))
            {
                tagAERINT_REMOTE_SERVER_SETUP inf = new tagAERINT_REMOTE_SERVER_SETUP();

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfRemoteServerGet(handle.Value, ref inf));

                bool client = inf.bEnableLocalClient;
                bool server = inf.bEnableLocalServer;

                // Both flags set, or neither set, is read as Local. Only a single flag gives
                // Client or Server. For example, client true and server false gives Client.
                if (client && server)
                {
                    this.mode = ConnectionMode.Local;
                } 
                else if (client)
                {
                    this.mode = ConnectionMode.Client;
                }
                else if (server)
                {
                    this.mode = ConnectionMode.Server;
                }
                else
                {
                    this.mode = ConnectionMode.Local;
                }

                this.sendReceiveTimeout = inf.ulSendReceiveTimeout;

                this.server = new ServerConnectionConfiguration(inf.dwLocalServerPort, inf.dwWatchdogTimeoutLocalServer);
                // Subscribing here makes a change to the server or client settings raise this
                // component's event, and through it reach whatever commits the configuration.
                this.server.ComponentChanged += this.OnChildComponentChanged;

                this.client = new ClientConnectionConfiguration(
                    inf.dwLocalClientPort,
                    inf.dwRemoteServerPort,
                    inf.szRemoteServerIpAddress,
                    inf.dwWatchdogTimeoutLocalClient);
                this.client.ComponentChanged += this.OnChildComponentChanged;
            }
        }

        public ConnectionMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
                this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
            }
        }

        /// <summary>
        /// Gets a <see cref="ServerConnectionConfiguration"/> object associated with the configuration.
        /// </summary>
        public ServerConnectionConfiguration Server
        {
            get
            {
                return this.server;
            }
        }

        /// <summary>
        /// Gets a <see cref="ClientConnectionConfiguration"/> object associated with the configuration.
        /// </summary>
        public ClientConnectionConfiguration Client
        {
            get
            {
                return this.client;
            }
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            tagAERINT_REMOTE_SERVER_SETUP data = new tagAERINT_REMOTE_SERVER_SETUP();

            bool client = false;
            bool server = false;
            // Client sets only the client flag and Server sets only the server flag. Local, and
            // any other value, leaves both flags false.
            switch (this.Mode)
            {
                case ConnectionMode.Client:
                    client = true;
                    break;
                case ConnectionMode.Server:
                    server = true;
                    break;
                case ConnectionMode.Local:
                    break;
                default:
                    break;
            }
            data.bEnableLocalClient = client;
            data.bEnableLocalServer = server;
            data.dwLocalServerPort = this.server.CommunicationPort;
            data.dwWatchdogTimeoutLocalServer = this.server.WatchdogTimeout;
            data.dwLocalClientPort = this.client.CallbackPort;
            data.dwRemoteServerPort = this.client.ServerCommunicationPort;
            // With no server address set, an empty string is written in its place.
            data.szRemoteServerIpAddress = this.client.ServerIPAddress != null ? this.client.ServerIPAddress.ToString() : string.Empty;
            data.dwWatchdogTimeoutLocalClient = this.client.WatchdogTimeout;
            data.ulSendReceiveTimeout = this.sendReceiveTimeout;

            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfRemoteServerSet(handle.Value, data));
        }

        private void OnChildComponentChanged(object sender, MachineConfigurationComponentChangedEventArgs ea)
        {
            // The child's event arguments are passed on, but the sender becomes this configuration
            // rather than the child.
            this.OnComponentChanged(ea);
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }

        private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
        {
            // Copied to a local so that a handler removed between the check and the call does not
            // cause a null call.
            EventHandler<MachineConfigurationComponentChangedEventArgs> handler = this.componentChanged;
            if (handler != null)
            {
                handler(this, ea);
            }
        }
    }
}
