using System;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// Contains information about the Communication Port and Watchdog Timeout for
    /// the server. This class is contained by the 
    /// <see cref="ConnectionConfiguration"/> class.
    /// </summary>
    public class ServerConnectionConfiguration
    {
        private int communicationPort;

        private int watchdogTimeout;

        internal ServerConnectionConfiguration(int communicationPort, int watchdogTimeout)
        {
            this.communicationPort = communicationPort;
            this.watchdogTimeout = watchdogTimeout;
        }

        /// <summary>
        /// Gets or sets the communication port of the server.
        /// </summary>
        public int CommunicationPort
        {
            get
            {
                return this.communicationPort;
            }
            set
            {
                this.communicationPort = value;
                this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the watchdog timeout of the server.
        /// </summary>
        public int WatchdogTimeout
        {
            get
            {
                return this.watchdogTimeout;
            }
            set
            {
                this.watchdogTimeout = value;
                this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
            }
        }

        internal event EventHandler<MachineConfigurationComponentChangedEventArgs> ComponentChanged;

        private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
        {
            // The handler is copied to a local first, so a concurrent unsubscribe cannot null it
            // between the check and the call.
            EventHandler<MachineConfigurationComponentChangedEventArgs> handler = this.ComponentChanged;
            if (handler != null)
            {
                handler(this, ea);
            }
        }
    }
}
