namespace Garvaren.Ensemble.Firmware
{
    using System;
    using System.IO; 
    using System.ComponentModel;
    
    using Garvaren.Ensemble.Core;

    using System.Text; 
    /// <summary>
    /// Static methods used to update controller firmware.
    /// </summary>
    /// <remarks>
    /// Updates the firmware on a controller.  The firmware file should only be used to update the firmware on a controller of the targeteded type.
    /// Must connect to a controller before calling this method.<para />
    /// Firmware updates requires a restart of the controller after firmware has been committed / updated.
    /// </remarks>
    public static class Loader 
    {
        /// <summary>
        /// Loads the firmware of specified <paramref name="mlodFileName" />.
        /// </summary>
        /// <param name="mlodFileName">The firmware file containing new software to install.</param>
        public static void Load(string mlodFileName) 
        {
            FirmwareUpdateStatus lofs = new FirmwareUpdateStatus();
            // The path is made absolute before it is handed to the native loader, so a relative
            // name resolves against the current working directory. Any status other than
            // NoStatus is thrown as a plain Exception carrying the status name.
            Wrapper.dllLoadFirmware(new StringBuilder(Path.GetFullPath(mlodFileName)), out lofs); 

            if (lofs.Status != UpdateStatus.NoStatus) 
                throw new Exception(lofs.Status.ToString());
        }

        /// <summary>
        /// Loads the firmware of specified <paramref name="mlodFileName" />.
        /// </summary>
        /// <param name="mlodFileName">The firmware file containing new software to install.</param>
        /// <param name="progressChangedEventHandler">The progress changed event handler.</param>
        public static void Load(string mlodFileName, ProgressChangedEventHandler progressChangedEventHandler)
        {
            // Runs the blocking Load through ExecuteAsynch with progress reporting. Loads share
            // one lock object and commits use a separate one, so a load and a commit are not
            // serialized against each other by these locks.
            InternalUtilities.ExecuteAsynch(
                null,
                delegate()
                {
                    Load(mlodFileName);
                    return true;
                },
                ProgressType.FirmLoad,
                Loader.loadFirmwareSemaphore,
                progressChangedEventHandler
            );
        }

        /// <summary>
        /// Burns the firmware into non-volatile memory, making it the permanent firmware.
        /// </summary>
        public static void Commit()
        {
            FirmwareUpdateStatus lofs = new FirmwareUpdateStatus();
            // Commit writes to non-volatile memory, and the controller must be restarted before
            // the new firmware takes effect.
            Wrapper.dllBurnFirmware(out lofs);

            if (lofs.Status != UpdateStatus.NoStatus) 
                throw new Exception(lofs.Status.ToString());
        }
        /// <summary>
        /// Burns the firmware into non-volatile memory, making it the permanent firmware.
        /// </summary>
        /// <param name="progressChangedEventHandler">The progress changed event handler.</param>
        public static void Commit(ProgressChangedEventHandler progressChangedEventHandler)
        {
            InternalUtilities.ExecuteAsynch(
                null,
                delegate()
                {
                    Commit();
                    return true;
                },
                ProgressType.FirmBurn,
                burnFirmwareSemaphore,
                progressChangedEventHandler
            );
        }

        private static readonly object loadFirmwareSemaphore = new object();
        private static readonly object burnFirmwareSemaphore = new object();
    }
}
