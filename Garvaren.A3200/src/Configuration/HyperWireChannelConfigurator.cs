/*
 * Connects to the controller, kills its server and starts it again with
 * AerSysServerStartAsyncOnly, and checks that the drives communicate through a HyperWire card. It
 * then reads the node layout into a list of DriveCommunicationInformation objects.
 * CreateDriveCommunicationInformation groups nodes that sit in consecutive backplane slots into
 * one drive. Each drive can have its NewCommunicationChannel edited and its LEDs blinked through
 * the parent's controller handle. Commit first runs CheckCommunicationChannels so that no two
 * drives claim the same channel, then writes the channel of every node. RefreshDrives replaces the
 * drive list, and Dispose or the finalizer stops the system and disconnects once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.Properties;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// Configures the communication channel of the HyperWire drives.
    /// </summary>
    public class HyperWireChannelConfigurator : IDisposable
    {
        /// <summary>
        /// Set by dispose and also by a failed constructor. This keeps the finalizer from stopping
        /// or disconnecting a handle that was already released. Commit, RefreshDrives and the drive
        /// objects check it first.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Filled by AerSysConnectSimple in the constructor (a readonly field may be passed by ref
        /// there) and used by every later native call, including those made by drive objects.
        /// </summary>
        private readonly IntPtr controllerHandle = IntPtr.Zero;
        /// <summary>
        /// Replaced as a whole by RefreshDrives. Drive objects test whether they are in this list
        /// to tell whether they are still current.
        /// </summary>
        private ReadOnlyCollection<DriveCommunicationInformation> drives;

        /// <summary>
        /// Initializes a new instance of the <see cref="HyperWireChannelConfigurator"/> class.
        /// </summary>
        public HyperWireChannelConfigurator()
        {
            Int32 err = 0;
            ExceptionResolver.ResolveThrow(
                Wrapper.AerSysConnectSimple(ref this.controllerHandle, ref err));

            // The two try blocks unwind in reverse order. A failure after the server restart stops
            // the system before disconnecting. A failure of the kill or restart itself only
            // disconnects.
            try
            {
                ExceptionResolver.ResolveThrow(Wrapper.AerSysServerKill(this.controllerHandle));
                ExceptionResolver.ResolveThrow(Wrapper.AerSysServerStartAsyncOnly(this.controllerHandle));

                try
                {
                    DriveCommunicationType dct = DriveCommunicationType.NoCard;
                    ExceptionResolver.ResolveThrow(
                        Wrapper.AerStatusGetDriveCommunicationType(this.controllerHandle, ref dct));
                    // Any card type other than HyperWire, including NoCard, which dct starts as,
                    // ends construction with InvalidOperationException.
                    if (dct != DriveCommunicationType.HyperWire)
                    {
                        throw new InvalidOperationException(Resources.HyperWireCommunicationNotUsingHyperWireCard);
                    }
                }
                catch
                {
                    Wrapper.AerSysStop(this.controllerHandle, true);

                    throw;
                }
            }
            catch
            {
                Wrapper.AerSysDisconnect(this.controllerHandle);
                this.isDisposed = true; // prevents being disposed in dispose(bool)

                throw;
            }

            // RefreshDrives runs outside both try blocks, so if it throws, isDisposed is still
            // false and the finalizer later stops and disconnects.
            this.RefreshDrives();
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="HyperWireChannelConfigurator"/> is reclaimed by garbage collection.
        /// </summary>
        ~HyperWireChannelConfigurator()
        {
            // Runs the same stop and disconnect as Dispose, but only if the object was not already
            // disposed.
            this.dispose(false);
        }

        internal IntPtr ControllerHandle
        {
            get { return this.controllerHandle; }
        }

        /// <summary>
        /// Gets whether the <see cref="HyperWireChannelConfigurator"/> is disposed.
        /// </summary>
        [Browsable(false)]
        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        /// <summary>
        /// Gets a list of HyperWire drives.
        /// </summary>
        public ReadOnlyCollection<DriveCommunicationInformation> Drives
        {
            get { return this.drives; }
        }

        /// <summary>
        /// Gets information about the HyperWire card itself.
        /// </summary>
        public Information.HyperWireCardInformation HyperWireCardInformation
        {
            get;
            private set;
        }

        /// <summary>
        /// Commits changes to the controller.
        /// </summary>
        public void Commit()
        {
            // All validation happens before any native write, so overlapping channels leave the
            // controller untouched. A native failure inside the loop throws after the earlier
            // nodes have already been written.
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            if (!CheckCommunicationChannels(this.drives))
            {
                throw new InvalidOperationException(Resources.HyperWireCommunicationChannelsNotUnqiue);
            }

            foreach (DriveCommunicationInformation information in this.Drives)
            {
                // A drive that spans several nodes gives each node the channel after the previous
                // node's channels. For example, node 4 needing one channel, with two nodes and channel 10,
                // writes node 4 to channel 10 and node 5 to channel 11.
                int channel = information.NewCommunicationChannel;
                // The nodes of one drive have consecutive node numbers, matching how
                // CreateDriveCommunicationInformation grouped them.
                for (int node = 0; node < information.NumberOfNodes; node++)
                {
                    ExceptionResolver.ResolveThrow(
                        Wrapper.AerFiberSetCommunicationChannel(
                            this.controllerHandle,
                            information.NodeNumber + node,
                            channel));
                    channel += information.AllNodes[node].dwNumChannels;
                }
            }
        }

        /// <summary>
        /// Reloads information from the controller.
        /// </summary>
        /// <exception cref="GarvarenException">The controller could not retrieve information.</exception>
        public void RefreshDrives()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            LOADER_IDENTIFY loaderIdentify = new LOADER_IDENTIFY();
            CARDLOADER_INFO localCardLoaderInfo = new CARDLOADER_INFO();
            // A single native call fills both structures: loaderIdentify gives the data for each
            // node and localCardLoaderInfo gives the card's firmware version.
            ExceptionResolver.ResolveThrow(
                Wrapper.AerLoaderResetAndIdentify(
                    this.controllerHandle,
                    true,
                    true,
                    ref loaderIdentify,
                    ref localCardLoaderInfo));
            
            // The new list replaces the old one. Any drive object from before this call then fails
            // its Contains check, which uses reference equality, and its setter and identify
            // methods throw ObjectDisposedException.
            this.drives = CreateDriveCommunicationInformation(this, loaderIdentify).AsReadOnly();

            // The card information is rebuilt on every refresh from the four firmware version
            // fields.
            this.HyperWireCardInformation = new Information.HyperWireCardInformation(
                new Version(
                    localCardLoaderInfo.dwFirmwareVersionMajor,
                    localCardLoaderInfo.dwFirmwareVersionMinor,
                    localCardLoaderInfo.dwFirmwareVersionPatch,
                    localCardLoaderInfo.dwFirmwareVersionBuild));
        }

        /// <summary>
        /// Diposes the <see cref="HyperWireChannelConfigurator"/>.
        /// </summary>
        public void Dispose()
        {
            this.dispose(true);
            // Suppressing finalization after an explicit dispose keeps the finalizer from running
            // dispose again.
            GC.SuppressFinalize(this);
        }

        internal static bool CheckCommunicationChannels(IEnumerable<DriveCommunicationInformation> drives)
        {
            IEnumerable<DriveCommunicationInformation> conflictingDrives;
            // Overload used by Commit; it discards the list of conflicting drives and returns only
            // the result.
            return CheckCommunicationChannels(drives, out conflictingDrives);
        }

        internal static bool CheckCommunicationChannels(
            IEnumerable<DriveCommunicationInformation> drives,
            out IEnumerable<DriveCommunicationInformation> conflictingDrives)
        {
            // Both tables have 32 slots. One, indexed by node number, marks drives already
            // reported. The other, indexed by channel, remembers which drive last claimed that
            // channel.
            bool[] conflictingNodeNumbers = new bool[32];
            List<DriveCommunicationInformation> tackedConflictingDrives = new List<DriveCommunicationInformation>();
            DriveCommunicationInformation[] drivesByChannel = new DriveCommunicationInformation[32];
            foreach (DriveCommunicationInformation di in drives)
            {
                int nextAvailableChannel = di.NewCommunicationChannel;
                // Claims channels from NewCommunicationChannel through NewCommunicationChannel +
                // NumberOfCommunicationChannels - 1. A drive needing zero channels claims none.
                for (int channel = nextAvailableChannel; channel <= nextAvailableChannel + di.NumberOfCommunicationChannels - 1; channel++)
                {
                    // For example, node 0 at channel 3 needing two channels claims channels 3 and
                    // 4. Node 2, set to channel 4, then finds slot 4 taken, so both drives are
                    // reported and the method returns false.
                    if (drivesByChannel[channel] != null)
                    {
                        DriveCommunicationInformation old = drivesByChannel[channel];

                        // These flags keep each conflicting drive to one entry in the list, even
                        // if it collides on several channels or with several drives.
                        if (!conflictingNodeNumbers[old.NodeNumber])
                        {
                            tackedConflictingDrives.Add(old);
                            conflictingNodeNumbers[old.NodeNumber] = true;
                        }

                        if (!conflictingNodeNumbers[di.NodeNumber])
                        {
                            tackedConflictingDrives.Add(di);
                            conflictingNodeNumbers[di.NodeNumber] = true;
                        }
                    }

                    // The later drive takes the slot, so a third drive on the same channel is
                    // compared with it; the earlier drive is already listed.
                    drivesByChannel[channel] = di;
                }
            }

            conflictingDrives = tackedConflictingDrives;
            // Input that is empty or has no overlaps leaves the list empty and returns true.
            return tackedConflictingDrives.Count == 0;
        }

        internal static List<DriveCommunicationInformation> CreateDriveCommunicationInformation(
            HyperWireChannelConfigurator parentConfigurator, LOADER_IDENTIFY loaderIdentify)
        {
            List<DriveCommunicationInformation> drives = new List<DriveCommunicationInformation>();
            // Each set bit of dwNodeMask marks a node that is present. Bits cleared inside the
            // loop below mark nodes already folded into an earlier drive, so the outer loop skips
            // them.
            BitArray nodeMask = new BitArray(BitConverter.GetBytes(loaderIdentify.dwNodeMask));
            for (int node = 0; node < nodeMask.Length; node++)
            {
                if (nodeMask[node])
                {
                    LOADER_IDENTIFYNodes lin = loaderIdentify.Nodes[node];
                    int originalMask = 1 << node;

                    List<LOADER_IDENTIFYNodes> allNodes = new List<LOADER_IDENTIFYNodes>();
                    allNodes.Add(lin);

                    string serialNumber = null;
                    // The serial number stays null when both the job number and the unit number
                    // are zero.
                    if (lin.dwFinalJobNumber != 0
                        || lin.dwFinalUnitNumber != 0)
                    {
                        serialNumber = String.Format(
                            Resources.DriveSerialNumberFormat, lin.dwFinalJobNumber, lin.dwFinalUnitNumber);
                    }

                    Version firmwareVersion = null;
                    // System.Version throws ArgumentOutOfRangeException for negative parts. A node
                    // reporting any negative part therefore gets a null FirmwareVersion instead.
                    if (lin.dwVersionMajor >= 0
                        && lin.dwVersionMinor >= 0
                        && lin.dwVersionPatch >= 0
                        && lin.dwVersionBuild >= 0)
                    {
                        firmwareVersion = new Version(
                            lin.dwVersionMajor, lin.dwVersionMinor, lin.dwVersionPatch, lin.dwVersionBuild);
                    }

                    ComponentType driveType = (ComponentType)lin.dwDriveType;
                    // These XR3 variants are all reported as the single XR3 type.
                    if (driveType == ComponentType.XR3_NoAmplifier
                        || driveType == ComponentType.XR3_XSP3
                        || driveType == ComponentType.XR3_XSL3
                        || driveType == ComponentType.XR3_QSL3e)
                    {
                        driveType = ComponentType.XR3;
                    }
                    
                    // A node in backplane slot 0 starts a group. Each following node whose slot
                    // equals its distance from the first joins the same drive and is cleared from
                    // nodeMask. For example, nodes 4, 5 and 6 in slots 0, 1 and 2, followed by
                    // node 7 in slot 0, give a drive at node 4 with nodesMask 0x70 and three
                    // nodes, plus a separate drive at node 7.
                    if (lin.dwBackplaneSlot == 0)
                    {
                        for (int offset = 1; node + offset < nodeMask.Length; offset++)
                        {
                            int newIndex = node + offset;
                            LOADER_IDENTIFYNodes lin2 = loaderIdentify.Nodes[newIndex];
                            if (lin2.dwBackplaneSlot != offset)
                            {
                                break;
                            }

                            originalMask |= 1 << newIndex;
                            
                            allNodes.Add(lin2);
                            nodeMask[newIndex] = false;
                        }
                    }

                    // The port, node number and channel of the drive all come from its first node.
                    // A node that is not in slot 0 and was not absorbed into a group becomes a
                    // drive with one node.
                    HyperWireCardPort hyperwireCardPort = (HyperWireCardPort)lin.dwPortNumber;
                    drives.Add(
                            new DriveCommunicationInformation(
                                parentConfigurator,
                                driveType: driveType,
                                hyperwireCardPort: hyperwireCardPort,
                                nodeNumber: node,
                                nodesMask: originalMask,
                                communicationChannel: lin.dwCommChannel,
                                serialNumber: serialNumber,
                                firmwareVersion: firmwareVersion,
                                allNodes: allNodes));
                }
            }

            return drives;
        }

        private void dispose(bool disposing)
        {
            // Stops the system and then disconnects, at most once, whether reached through Dispose
            // or the finalizer.
            if (!this.isDisposed)
            {
                Wrapper.AerSysStop(this.controllerHandle, true);
                Wrapper.AerSysDisconnect(this.controllerHandle);
                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Used to view and edit a HyperWire drive's communication channel.
        /// </summary>
        public class DriveCommunicationInformation
        {
            /// <summary>
            /// May be null. In that case the NewCommunicationChannel setter skips its staleness
            /// check, and StartIdentify and StopIdentify throw InvalidOperationException.
            /// </summary>
            private readonly HyperWireChannelConfigurator parentConfigurator;
            private readonly ComponentType driveType;
            private readonly HyperWireCardPort hyperwireCardPort;
            private readonly int nodeNumber;
            private readonly int nodesMask;
            private readonly int previousCommunicationChannel;
            private int newCommunicationChannel;
            private readonly string serialNumber;
            private readonly Version firmwareVersion;
            private readonly ReadOnlyCollection<LOADER_IDENTIFYNodes> allNodes;

            internal DriveCommunicationInformation(
                HyperWireChannelConfigurator parentConfigurator,
                ComponentType driveType,
                HyperWireCardPort hyperwireCardPort,
                int nodeNumber,
                int nodesMask,
                int communicationChannel,
                string serialNumber,
                Version firmwareVersion,
                IEnumerable<LOADER_IDENTIFYNodes> allNodes)
            {
                this.parentConfigurator = parentConfigurator;
                this.driveType = driveType;
                this.hyperwireCardPort = hyperwireCardPort;
                this.nodeNumber = nodeNumber;
                this.nodesMask = nodesMask;
                // The previous and new channels both start at the controller's current channel,
                // and only the new one can change afterwards.
                this.previousCommunicationChannel = communicationChannel;
                this.newCommunicationChannel = communicationChannel;
                this.serialNumber = serialNumber;
                this.firmwareVersion = firmwareVersion;
                // Copied into a new list, so later changes to the caller's collection do not reach
                // this drive.
                this.allNodes = new List<LOADER_IDENTIFYNodes>(allNodes).AsReadOnly();
            }

            /// <summary>
            /// Gets the drive's type.
            /// </summary>
            public ComponentType DriveType
            {
                get { return this.driveType; }
            }

            /// <summary>
            /// Gets the HyperWire card's port the drive is connected to.
            /// </summary>
            public HyperWireCardPort HyperWireCardPort
            {
                get { return this.hyperwireCardPort; }
            }

            /// <summary>
            /// Gets the node number.
            /// </summary>
            public int NodeNumber
            {
                get { return this.nodeNumber; }
            }

            /// <summary>
            /// Gets the number of nodes involved with the drive.
            /// </summary>
            internal int NumberOfNodes
            {
                get { return this.AllNodes.Count; }
            }

            internal int NodesMask
            {
                get { return this.nodesMask; }
            }
            
            /// <summary>
            /// Gets the previously assigned communication channel.
            /// </summary>
            public int PreviousCommunicationChannel
            {
                get { return this.previousCommunicationChannel; }
            }
            
            /// <summary>
            /// Gets or sets the communication channel to set.
            /// </summary>
            /// <remarks>
            /// The value indicates the communication channel closest to the host communication. If the drive has 2
            /// channels assigned to it and this value is 5, then communication channels 5 and 6 would be assigned.
            /// </remarks>
            /// <exception cref="ArgumentOutOfRangeException">
            /// The <see cref="NewCommunicationChannel"/> parameter specifies a value that is less than zero or greater
            /// than 31 minus the number of channels the drive requires.
            /// </exception>
            public int NewCommunicationChannel
            {
                get { return this.newCommunicationChannel; }
                set
                {
                    if (this.parentConfigurator != null)
                    {
                        // Also throws ObjectDisposedException when the parent has since run
                        // RefreshDrives and this object is no longer in its list.
                        if (this.parentConfigurator.isDisposed
                        || !this.parentConfigurator.drives.Contains(this))
                        {
                            throw new ObjectDisposedException(this.GetType().FullName);
                        }
                    }

                    // The whole channel range must fit within channels 0 through 31. With two
                    // channels, 30 is accepted (30 + 2 - 1 = 31) and 31 is rejected.
                    if (value < 0 || value + this.NumberOfCommunicationChannels - 1 >= 32)
                    {
                        throw new ArgumentOutOfRangeException("value", Resources.HyperWireCommunicationChannelOutOfRange);
                    }

                    this.newCommunicationChannel = value;
                }
            }

            /// <summary>
            /// Gets the number of communication channels required based on the drive combination, axis usage, and 
            /// feedback types.
            /// </summary>
            public int NumberOfCommunicationChannels
            {
                get
                {
                    // Recomputed on every call by adding up dwNumChannels over all nodes of the
                    // drive.
                    int value = 0;
                    foreach (LOADER_IDENTIFYNodes node in this.AllNodes)
                    {
                        value += node.dwNumChannels;
                    }

                    return value;
                }
            }

            /// <summary>
            /// Gets the drive serial number.
            /// </summary>
            public string SerialNumber
            {
                get { return this.serialNumber; }
            }

            /// <summary>
            /// Gets the drive firmware version.
            /// </summary>
            public Version FirmwareVersion
            {
                get { return this.firmwareVersion; }
            }

            /// <summary>
            /// Gets all of the nodes involved in this drive.
            /// </summary>
            internal ReadOnlyCollection<LOADER_IDENTIFYNodes> AllNodes
            {
                get { return this.allNodes; }
            }

            /// <summary>
            /// Blinks the drive LEDs.
            /// </summary>
            public void StartIdentify()
            {
                if (this.parentConfigurator == null)
                {
                    throw new InvalidOperationException();
                }

                // Same staleness check as the NewCommunicationChannel setter.
                if (this.parentConfigurator.isDisposed
                    || !this.parentConfigurator.drives.Contains(this))
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                // Sends 1 to nodes NodeNumber, NodeNumber + 1 and onward, covering every node
                // grouped into the drive. StopIdentify sends 0 to the same nodes.
                for (int node = 0; node < this.NumberOfNodes; node++)
                {
                    ExceptionResolver.ResolveThrow(
                        Wrapper.AerFiberBlink(
                        this.parentConfigurator.controllerHandle,
                        this.NodeNumber + node,
                        1));
                }
            }

            /// <summary>
            /// Stops blinking the drive LEDs.
            /// </summary>
            public void StopIdentify()
            {
                if (this.parentConfigurator == null)
                {
                    throw new InvalidOperationException();
                }

                if (this.parentConfigurator.isDisposed
                    || !this.parentConfigurator.drives.Contains(this))
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                for (int node = 0; node < this.NumberOfNodes; node++)
                {
                    ExceptionResolver.ResolveThrow(
                        Wrapper.AerFiberBlink(
                        this.parentConfigurator.controllerHandle,
                        this.NodeNumber + node,
                        0));
                }
            }
        }
    }
}
