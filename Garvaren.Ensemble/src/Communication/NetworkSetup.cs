using System;
using System.Runtime.InteropServices;
using System.Text;
using Garvaren.Ensemble.Core;
using System.Collections;
using System.Collections.Generic;
using Garvaren.Common.Collections;

using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Communication
{
    /// <summary>
    /// Network setup manager. Exposed via the <see cref="Controller"/> class.
    /// </summary>
    public class NetworkSetup : INamedConstantCollection<NetworkNodeAddress, string>, IEnumerable<NetworkNodeAddress>, IEnumerable, IDisposable
    {
        bool disposed = false;

        IntPtr controllerConfig = IntPtr.Zero;

        bool autoCommit = true;

        internal NetworkSetup()
        {
            // Unmanaged memory sized for the configuration structure; it is freed only by Dispose,
            // and no finalizer is shown.
            controllerConfig = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(StandaloneConfiguration)));
            LoadFile();
        }

        #region Basic List Elements
        /// <summary>
        /// If true, the configuration file is updated as changes are made
        /// </summary>
        public bool AutoCommit
        {
            get { return autoCommit; }
            set { autoCommit = value; }
        }

        /// <summary>
        /// Gets the count of known controllers
        /// </summary>
        public int Capacity
        {
            // This returns the same value as Count, since the list has no separate capacity.
            get { return Count; }
        }

        /// <summary>
        /// Gets the count of known controllers
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;

                // Each read asks native code again, so the count follows any changes made through
                // this object.
                Core.Wrapper.dllUtilMachineConfProfileGetCount(controllerConfig, ref count);

                return count;
            }
        }
        #endregion

        #region Setup
        void LoadFile()
        {
            Core.Wrapper.dllUtilMachineConfOpen(controllerConfig);
        }

        /// <summary>
        /// Writes the network configuration to persistant storage. After this file has been saved
        /// to disk, it can be used to initially connect to the controller network.
        /// </summary>
        public void Commit()
        {
            Core.Wrapper.dllUtilMachineConfSave(controllerConfig);
        }

        /// <summary>
        /// Maps a new controller into the setup.
        /// </summary>
        /// <param name="nodeAddress">Node to add</param>
        public void Map(NetworkNodeAddress nodeAddress)
        {
            // Conflict detection
            if (IsMapped(nodeAddress))
                throw new ArgumentException(Resources.ErrorNodeAlreadyMapped);

            Core.Wrapper.dllUtilMachineConfProfileAdd(controllerConfig, new StringBuilder(nodeAddress.Name), (int)nodeAddress.CommunicationType);

            if (autoCommit)
                Commit();
        }

        /// <summary>
        /// Maps a new controller into the setup.
        /// </summary>
        /// <param name="node">Node to add</param>
        public void Map(NetworkNode node)
        {
            // Checked before mapping, so a node with firmware that is too old is never added.
            if (node.Version.FirmwareVersion < Global.MinimumSupportedFirmwareVersion)
            {
                throw new PlatformNotSupportedException(string.Format(Resources.ErrorFirmwareOutOfDate, node.Version.FirmwareVersion, Global.MinimumSupportedFirmwareVersion));
            }

            Map((NetworkNodeAddress)node);
        }

        /// <summary>
        /// Unmaps an existing controller from the setup.
        /// </summary>
        /// <param name="nodeAddress">Node to remove</param>
        public void Unmap(NetworkNodeAddress nodeAddress)
        {
            int size = Count;
            int temp = 0;
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < size; ++i)
            {
                // The 32-character buffer limits how much of a name is read back, which bounds the
                // name comparison.
                Core.Wrapper.dllUtilMachineConfProfileGet(controllerConfig, i, sb, ref temp);
                if (String.Compare(nodeAddress.Name, sb.ToString()) == 0)
                {
                    Core.Wrapper.dllUtilMachineConfProfileRemove(controllerConfig, i);
                    // Stops after the first match; if no name matches, nothing is removed, yet a
                    // commit still happens when AutoCommit is on.
                    break;
                }
            }

            if (autoCommit)
                Commit();
        }

        /// <summary>
        /// Determines whether the given controller is currently mapped.
        /// </summary>
        public bool IsMapped(NetworkNodeAddress nodeAddress)
        {
            foreach (NetworkNodeAddress node in this)
            {
                if (String.Compare(nodeAddress.Name, node.Name) == 0)
                    return true;
            }

            return false;
        }
  
        /// <summary>
        /// Remove all controllers from the network setup.
        /// </summary>
        public void UnmapAll()
        {
            int size = Count;

            for (int i = 0; i < size; ++i)
            {
                // Always removes index 0, because each removal shifts the remaining profiles down;
                // the count is read once, before the loop.
                Core.Wrapper.dllUtilMachineConfProfileRemove(controllerConfig, 0);
            }

            if (autoCommit)
                Commit();
        }

        /// <summary>
        /// Reloads the saved network information from the configuration file.
        /// </summary>
        public void Refresh()
        {
            // Closes the open configuration and reopens the saved file, so uncommitted changes are
            // dropped.
            Core.Wrapper.dllUtilMachineConfClose(controllerConfig);
            LoadFile();
        }
        #endregion

        #region Various Indexing
        /// <summary>
        /// Returns the network node having the given node index
        /// </summary>
        /// <param name="index">Controller to lookup</param>
        public NetworkNodeAddress this[int index]
        {
            get
            {
                StringBuilder name = new StringBuilder(32);

                int commType = 0;

                Core.Wrapper.dllUtilMachineConfProfileGet(controllerConfig, index, name, ref commType);

                return new NetworkNodeAddress(name.ToString(), (CommunicationType)commType);
            }
        }

        /// <summary>
        /// Returns the network node having the given name
        /// </summary>
        /// <param name="name">Controller to lookup</param>
        public NetworkNodeAddress this[string name]
        {
            get
            {
                foreach (NetworkNodeAddress node in this)
                {
                    if (String.Compare(node.Name, name) == 0)
                        return node;
                }

                // Returns null rather than throwing when the name is unknown.
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Iterates over the collection of know nodes.
        /// </summary>
        public IEnumerator<NetworkNodeAddress> GetEnumerator()
        {
            // The count is read once at the start, so removing entries while enumerating can read
            // past the end.
            int nodeCount = Count;
            int nodeLope = 0;
            while (nodeLope < nodeCount)
            {
                StringBuilder controllerName = new StringBuilder(32);
                int commType = 0;

                Core.Wrapper.dllUtilMachineConfProfileGet(controllerConfig, nodeLope, controllerName, ref commType);

                NetworkNodeAddress builtNode = new NetworkNodeAddress(controllerName.ToString(), (CommunicationType)commType);
                yield return builtNode;

                nodeLope++;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IDisposable Members

        /// <summary>
        /// Releases configuration memory
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Frees the unmanaged block only once, guarded by the disposed flag; the
                // configuration is not closed first.
                Marshal.FreeHGlobal(controllerConfig);
                disposed = true;
            }
        }

        #endregion
    }
}
