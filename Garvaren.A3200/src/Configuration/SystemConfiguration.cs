/*
 * Creates one instance of each machine configuration component, each reading its section with a
 * null path, and keeps them in a list. Every component's change event leads to componentChanged.
 * When AutoCommit is on, that opens one configuration handle, has every component write its full
 * state, then saves and closes. The SMC, parameter file, logging and output directory properties
 * bypass the components: they call the native get and set functions with a zero handle on each
 * access and cache nothing. Commit performs the same full write regardless of AutoCommit.
 */
using System;
using System.Collections.Generic;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    public class SystemConfiguration
    {
        /// <summary>
        /// The order of this list is the order in which writeChanges commits the components;
        /// hyperwire is added last.
        /// </summary>
        private readonly List<IMachineConfigurationComponent> components = new List<IMachineConfigurationComponent>();

        /// <summary>
        /// These initializers run before the constructor body, and each reads its section at once,
        /// so a failed read throws out of the SystemConfiguration constructor.
        /// </summary>
        private readonly ConnectionConfiguration connection = new ConnectionConfiguration(null);
        private readonly ProgramAutomation programAutomation = new ProgramAutomation(null);
        private readonly MachineToolCollection machineTools = new MachineToolCollection(null);
        private readonly FireWireConfiguration firewire = new FireWireConfiguration(null);
        private readonly HyperWireCardConfiguration hyperwire = new HyperWireCardConfiguration(null);
        private readonly CncOperatorInterfaceConfiguration cncOperatorInterface = new CncOperatorInterfaceConfiguration(null);
        private readonly FieldbusDeviceCollection fieldbusDevices = new FieldbusDeviceCollection(null);
        private readonly AccessControlConfiguration accessControl = new AccessControlConfiguration(null);
        private readonly CalibrationConfiguration calibration = new CalibrationConfiguration(null);

        /// <summary>
        /// Defaults to true, so setting any component property saves the whole configuration
        /// straight away.
        /// </summary>
        private bool autoCommit = true;

        internal SystemConfiguration()
        {
            this.components.Add(this.connection);
            this.components.Add(this.programAutomation);
            this.components.Add(this.machineTools);
            this.components.Add(this.firewire);
            this.components.Add(this.cncOperatorInterface);
            this.components.Add(this.fieldbusDevices);
            this.components.Add(this.accessControl);
            this.components.Add(this.calibration);
            this.components.Add(this.hyperwire);

            foreach (var c in this.components)
            {
                // Subscribing after every component is built means the reads during construction
                // raise no commits.
                c.ComponentChanged += this.componentChanged;
            }
        }

        public string SMCArguments
        {
            get
            {
                return this.GetSmcInfo(IntPtr.Zero).szSMCArguments;
            }
            set
            {
                // Reads the current SMC record, changes one field and writes the record back, so
                // the other fields keep their stored values. The setters of
                // CommunicationServiceArguments and AutoStart follow the same pattern.
                var data = this.GetSmcInfo(IntPtr.Zero);

                data.szSMCArguments = value;

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfSMCInfoSet(IntPtr.Zero, data));
            }
        }

        public string CommunicationServiceArguments
        {
            get
            {
                return this.GetSmcInfo(IntPtr.Zero).szCommServiceArguments;
            }
            set
            {
                var data = this.GetSmcInfo(IntPtr.Zero);

                data.szCommServiceArguments = value;

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfSMCInfoSet(IntPtr.Zero, data));
            }
        }

        public string ParameterFile
        {
            get
            {
                // The buffer is created with a capacity of 260, and that capacity is passed to the
                // native call as the buffer length. The two getters below do the same.
                var buffer = new System.Text.StringBuilder(260);
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfParamFileGet(IntPtr.Zero, buffer, buffer.Capacity));
                return buffer.ToString();
            }
            set
            {
                // Null is rejected before the native call, and the other path setters do the same;
                // an empty string is passed through.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfParamFileSet(IntPtr.Zero, value));
            }
        }

        public string DistanceLoggingFile
        {
            get
            {
                var buffer = new System.Text.StringBuilder(260);
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfDistanceLoggingFileGet(IntPtr.Zero, buffer, buffer.Capacity));
                return buffer.ToString();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfDistanceLoggingFileSet(IntPtr.Zero, value));
            }
        }

        public string CompilerOutputDirectory
        {
            get
            {
                var buffer = new System.Text.StringBuilder(260);
                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCompilerOutputDirectoryGet(IntPtr.Zero, buffer, buffer.Capacity));
                return buffer.ToString();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfCompilerOutputDirectorySet(IntPtr.Zero, value));
            }
        }

        public bool AutoStart
        {
            get
            {
                // Any nonzero stored value reads as true.
                return Convert.ToBoolean(this.GetSmcInfo(IntPtr.Zero).dwAutoStart);
            }
            set
            {
                tagAERINT_SMC_INFO data = this.GetSmcInfo(IntPtr.Zero);

                // True is stored as 1 and false as 0.
                data.dwAutoStart = Convert.ToInt32(value);

                ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfSMCInfoSet(IntPtr.Zero, data));
            }
        }

        public ConnectionConfiguration Connection
        {
            get
            {
                return this.connection;
            }
        }

        /// <summary>
        /// Gets a <see cref="ProgramAutomation"/> object associated with the configuration.
        /// </summary>
        public ProgramAutomation ProgramAutomation
        {
            get
            {
                return this.programAutomation;
            }
        }

        /// <summary>
        /// Gets a <see cref="MachineToolCollection"/> object associated with the configuration.
        /// </summary>
        public MachineToolCollection MachineTools
        {
            get
            {
                return this.machineTools;
            }
        }

        /// <summary>
        /// Gets a <see cref="FireWireConfiguration"/> associated with the configuration.
        /// </summary>
        public FireWireConfiguration FireWire
        {
            get
            {
                return this.firewire;
            }
        }
        
        /// <summary>
        /// Gets a <see cref="HyperWireCardConfiguration"/> associated with the configuration.
        /// </summary>
        public HyperWireCardConfiguration HyperWire
        {
            get
            {
                return this.hyperwire;
            }
        }

        public CncOperatorInterfaceConfiguration CncOperatorInterface
        {
            get
            {
                return this.cncOperatorInterface;
            }
        }

        /// <summary>
        /// Gets a <see cref="FieldbusDeviceCollection"/> object associated with the configuration.
        /// </summary>
        public FieldbusDeviceCollection FieldbusDevices
        {
            get
            {
                return this.fieldbusDevices;
            }
        }

        /// <summary>
        /// Gets an <see cref="AccessControlConfiguration"/> object associated with the configuration.
        /// </summary>
        public AccessControlConfiguration AccessControl
        {
            get
            {
                return this.accessControl;
            }
        }

        /// <summary>
        /// Gets a <see cref="CalibrationConfiguration"/> object associated with the configuration.
        /// </summary>
        public CalibrationConfiguration Calibration
        {
            get
            {
                return this.calibration;
            }
        }

        internal bool AutoCommit
        {
            get
            {
                return this.autoCommit;
            }
            // Turning this off lets several component properties be set without a save after each
            // one, followed by a single explicit Commit.
            set
            {
                this.autoCommit = value;
            }
        }

        internal void Commit()
        {
            // Writes every component even when AutoCommit is on and nothing has changed.
            this.writeChanges();
        }
        
        private void componentChanged(object sender, MachineConfigurationComponentChangedEventArgs args)
        {
            // One changed property triggers a write of all components, not only the one that
            // raised the event.
            if (this.autoCommit)
            {
                this.writeChanges();
            }
        }

        private void writeChanges()
        {
            // One handle is shared by all components, so every Commit writes into the same open
            // configuration before the single Save.
            MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(null);

            foreach (var c in this.components)
            {
                c.Commit(handle);
            }

            MachineConfigurationInternalUtilities.Save(handle);
            MachineConfigurationInternalUtilities.Close(handle);
        }

        private tagAERINT_SMC_INFO GetSmcInfo(IntPtr handle)
        {
            tagAERINT_SMC_INFO value = new tagAERINT_SMC_INFO();

            // Native failures surface as exceptions here, so every SMC getter and setter can
            // throw.
            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfSMCInfoGet(handle, ref value));

            return value;
        }
    }
}
