using System;
using Microsoft.Win32;

namespace Garvaren.Ensemble
{
    /// <summary>
    /// Ensemble environment and utility information.
    /// </summary>
    public static class SoftwareEnvironment
    {
        /// <summary>
        /// Ensemble install directory path
        /// </summary>
        public static string InstallDir
        {
            get
            {
                // The buffer holds 260 characters, the classic Windows path limit; a longer path
                // will not fit.
                System.Text.StringBuilder location = new System.Text.StringBuilder(260);

                Core.Wrapper.dllGetInstallDirWrapper(location);

                return location.ToString();
            }
        }

        /// <summary>
        /// Bin directory path where the aerols.exe is located
        /// </summary>
        public static string BinDir
        {
            get
            {
                System.Text.StringBuilder location = new System.Text.StringBuilder(260);

                Core.Wrapper.dllGetBinDirWrapper(location);

                return location.ToString();
            }
        }

        /// <summary>
        /// Returns true if the loader process is running
        /// </summary>
        public static bool IsLoaderRunning
        {
            get
            {
                int value;

                Core.Wrapper.dllIsLoaderRunning(out value);

                // Any value other than 1 is reported as not running.
                return (value == 1);
            }
        }

        /// <summary>
        /// Gets the number of aerols processes running on the host PC
        /// </summary>
        public static int NumberOfProcesses
        {
            get
            {
                int numProcs;

                Core.Wrapper.dllGetNumOfProcs(out numProcs);

                return numProcs;
            }
        }

        /// <summary>
        /// Returns the product key of the machine.
        /// </summary>
        public static string ProductKey
        {
            get
            {
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GARVAREN\Ensemble");

                    if (key != null)
                    {
                        // A missing ProductKey value makes GetValue return null, and the resulting
                        // exception is caught below, so null is returned.
                        return key.GetValue("ProductKey").ToString();
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the product (assembly) version number
        /// </summary>
        public static Version Version
        {
            get
            {
                return typeof(SoftwareEnvironment).Assembly.GetName().Version;
            }
        }
    }
}
