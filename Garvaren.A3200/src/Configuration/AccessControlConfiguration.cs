/*
 * Holds the access control file path from a machine configuration. The constructor reads it
 * through a handle opened on the given path, and the property keeps edits in memory and raises
 * ComponentChanged. Commit writes the held value through a handle the caller supplies, so nothing
 * is written back until Commit runs.
 */
using System;
using System.Text;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// The access control file named in the machine configuration.
    /// </summary>
    public class AccessControlConfiguration : IMachineConfigurationComponent
    {
        private string accessControlFile;
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        internal AccessControlConfiguration(string machiConfPath)
        {
            using (MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(machiConfPath))
            {
                StringBuilder buffer = new StringBuilder(260);
                // The buffer's capacity is passed as the most the native call may write. An error
                // throws here, and the using block still disposes the handle.
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfAccessControlFileGet(handle.Value, buffer, buffer.Capacity));
                this.accessControlFile = buffer.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the path of the access control file.
        /// </summary>
        public string AccessControlFile
        {
            get { return this.accessControlFile; }
            set
            {
                this.accessControlFile = value;
                // Raised on every set, even when the value is unchanged.
                this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
            }
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfAccessControlFileSet(handle.Value, this.AccessControlFile));
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }

        private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
        {
            // Copied to a local so the null check and the call see the same delegate.
            EventHandler<MachineConfigurationComponentChangedEventArgs> handler = this.componentChanged;
            if (handler != null)
            {
                handler(this, ea);
            }
        }
    }
}
