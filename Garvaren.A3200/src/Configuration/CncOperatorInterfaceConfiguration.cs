/*
 * Holds the file name for the operator interface's customizable buttons. The name is read once
 * from the machine configuration and kept in memory. Setting the property raises ComponentChanged.
 * Commit writes the value back through a handle that the caller opens.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    public class CncOperatorInterfaceConfiguration : IMachineConfigurationComponent
    {
        private string customizableButtonsFile;
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        /// <summary>
        /// Opens the configuration at the given path and reads the operator interface record. It
        /// keeps only the buttons file name and disposes the handle before returning. A native
        /// error code is turned into an exception by ExceptionResolver.
        /// </summary>
        internal CncOperatorInterfaceConfiguration(string machiConfPath)
        {
            using (MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(machiConfPath))
            {
                tagAERINT_CNC_OI_SETUP data = new tagAERINT_CNC_OI_SETUP();

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCNCOISetupGet(handle.Value, ref data));

                this.customizableButtonsFile = data.szCustomizableButtonsFile;
            }
        }

        public string CustomizableButtonsFile
        {
            get
            {
                return this.customizableButtonsFile;
            }
            set
            {
                this.customizableButtonsFile = value;
                // The event fires after the field is stored, so a listener that commits at once
                // writes the new value.
                this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
            }
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            // Starts from a new record and sets only the buttons file name, so the other fields of
            // the struct are written with their default values.
            tagAERINT_CNC_OI_SETUP data = new tagAERINT_CNC_OI_SETUP();

            data.szCustomizableButtonsFile = this.CustomizableButtonsFile;

            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCNCOISetupSet(handle.Value, data));
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }

        private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe between the null
            // check and the call from leaving a null delegate.
            EventHandler<MachineConfigurationComponentChangedEventArgs> handler = this.componentChanged;
            if (handler != null)
            {
                handler(this, ea);
            }
        }
    }
}
