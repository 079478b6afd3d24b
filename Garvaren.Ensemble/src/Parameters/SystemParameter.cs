/*
 * Builds a fixed tree of system parameter categories, starting from a root built with context key
 * 0. Each category's creator-based init first constructs its child categories and passes the same
 * creator and context key down to them. It then asks the creator for each of its own parameters by
 * name and casts the result to the expected typed parameter. Last, it hands its display name,
 * child array and parameter array to the base three-argument init, and it exposes every child and
 * parameter again through a read-only typed property. Because construction is depth-first, every
 * parameter of a subtree is requested from the creator before the parent's own.
 */
namespace Garvaren.Ensemble.Parameters {
    /// <summary>
    /// Root of the tree, with five child categories and six integer parameters. All of them are
    /// requested with the context key given to init, which the only constructor here sets to 0.
    /// </summary>
    public class SystemParameterCategory : ParameterCategory {
        /// <summary>
        /// Child categories are kept in typed fields as well as in the base Categories collection,
        /// so the properties below return the same instances the collection was built from.
        /// </summary>
        SystemCalibrationParameterCategory Calibration_;
        SystemCommunicationParameterCategory Communication_;
        SystemJoystickParameterCategory Joystick_;
        SystemMemoryAllocationParameterCategory MemoryAllocation_;
        SystemUserParameterCategory User_;
        /// <summary>
        /// The six root parameters are all integer-typed and are created after the children. They
        /// are therefore the last CreateSystem calls made while this tree is built.
        /// </summary>
        TypedParameter<int> TaskExecutionSetup_;
        TypedParameter<int> RequiredAxes_;
        TypedParameter<int> DisplayAxes_;
        TypedParameter<int> FaultAckMoveOutOfLimit_;
        TypedParameter<int> ExternalSyncFrequency_;
        TypedParameter<int> SoftwareExternalFaultInput_;

        /// <summary>
        /// When called from the constructor below, contextKey is 0. The same key is passed
        /// unchanged to every child and to each CreateSystem call, which ties the whole tree to one
        /// context.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            // Children are built before this category's own parameters, so the CreateSystem calls
            // made by Calibration and by Communication's subtree reach the creator before the six
            // root calls further down.
            Calibration_ = new SystemCalibrationParameterCategory(creator, contextKey);
            Communication_ = new SystemCommunicationParameterCategory(creator, contextKey);
            Joystick_ = new SystemJoystickParameterCategory(creator, contextKey);
            MemoryAllocation_ = new SystemMemoryAllocationParameterCategory(creator, contextKey);
            User_ = new SystemUserParameterCategory(creator, contextKey);
            // The cast throws InvalidCastException if the creator returns a parameter that is not
            // a TypedParameter<int>. If the creator returns null, the field is left null. The name
            // string is the only thing that differs between the six calls.
            TaskExecutionSetup_            = (TypedParameter<int>)creator.CreateSystem("TaskExecutionSetup", contextKey);
            RequiredAxes_                  = (TypedParameter<int>)creator.CreateSystem("RequiredAxes", contextKey);
            DisplayAxes_                   = (TypedParameter<int>)creator.CreateSystem("DisplayAxes", contextKey);
            FaultAckMoveOutOfLimit_        = (TypedParameter<int>)creator.CreateSystem("FaultAckMoveOutOfLimit", contextKey);
            ExternalSyncFrequency_         = (TypedParameter<int>)creator.CreateSystem("ExternalSyncFrequency", contextKey);
            SoftwareExternalFaultInput_    = (TypedParameter<int>)creator.CreateSystem("SoftwareExternalFaultInput", contextKey);

            // Binds to the base three-argument overload. It sets Name to System, wraps the five
            // children and stores the six parameters, in this order, as the Objects array.
            init(
                "System",
                new ParameterCategory[] {
                    Calibration_,
                    Communication_,
                    Joystick_,
                    MemoryAllocation_,
                    User_,
                },
                new Parameter[] {
                    TaskExecutionSetup_,
                    RequiredAxes_,
                    DisplayAxes_,
                    FaultAckMoveOutOfLimit_,
                    ExternalSyncFrequency_,
                    SoftwareExternalFaultInput_,

                });
            }
            /// <summary>
            /// Read-only views over the fields assigned in init. They return the same objects that
            /// were placed in the arrays passed to the base init.
            /// </summary>
            public SystemCalibrationParameterCategory Calibration { get { return Calibration_; } }
            public SystemCommunicationParameterCategory Communication { get { return Communication_; } }
            public SystemJoystickParameterCategory Joystick { get { return Joystick_; } }
            public SystemMemoryAllocationParameterCategory MemoryAllocation { get { return MemoryAllocation_; } }
            public SystemUserParameterCategory User { get { return User_; } }
            public TypedParameter<int> TaskExecutionSetup { get { return TaskExecutionSetup_; } }
            public TypedParameter<int> RequiredAxes { get { return RequiredAxes_; } }
            public TypedParameter<int> DisplayAxes { get { return DisplayAxes_; } }
            public TypedParameter<int> FaultAckMoveOutOfLimit { get { return FaultAckMoveOutOfLimit_; } }
            public TypedParameter<int> ExternalSyncFrequency { get { return ExternalSyncFrequency_; } }
            public TypedParameter<int> SoftwareExternalFaultInput { get { return SoftwareExternalFaultInput_; } }

            /// <summary>
            /// The root takes no context key and always initializes with 0. The implicit base
            /// constructor runs first, so Name holds the error-text resource until init replaces
            /// it.
            /// </summary>
            internal SystemParameterCategory(IParameterCreator creator) {
                init(creator, 0);
                }
            }

    /// <summary>
    /// Leaf category named Calibration, with no children and two string-typed parameters.
    /// </summary>
    public class SystemCalibrationParameterCategory : ParameterCategory {
        TypedParameter<string> CalibrationFile1D_;
        TypedParameter<string> CalibrationFile2D_;

        /// <summary>
        /// Every child category follows this pattern: the constructor only forwards the creator and
        /// the key to its own init override.
        /// </summary>
        internal SystemCalibrationParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// The empty child array gives an empty Categories collection rather than null, which
        /// matches the default the base field starts with.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            // These two are cast to TypedParameter<string>, so the creator has to return
            // string-typed parameters for these names or the cast throws.
            CalibrationFile1D_        = (TypedParameter<string>)creator.CreateSystem("CalibrationFile1D", contextKey);
            CalibrationFile2D_        = (TypedParameter<string>)creator.CreateSystem("CalibrationFile2D", contextKey);

            // The two parameters go into the Objects array with 1D first, then 2D.
            init(
                "Calibration",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    CalibrationFile1D_,
                    CalibrationFile2D_,
                });
            }
        /// <summary>
        /// Both stay null only if the creator returned null, because init assigns them before the
        /// constructor returns.
        /// </summary>
        public TypedParameter<string> CalibrationFile1D { get { return CalibrationFile1D_; } }
        public TypedParameter<string> CalibrationFile2D { get { return CalibrationFile2D_; } }
        }

    /// <summary>
    /// Grouping-only category with eight child categories and no parameters of its own, so its
    /// Objects array has length zero.
    /// </summary>
    public class SystemCommunicationParameterCategory : ParameterCategory {
        /// <summary>
        /// Eight child-category fields and no parameter fields, so everything this category exposes
        /// is a subcategory.
        /// </summary>
        SystemCommunicationAsciiParameterCategory Ascii_;
        SystemCommunicationEthernetIPParameterCategory EthernetIP_;
        SystemCommunicationEthernetSocketsParameterCategory EthernetSockets_;
        SystemCommunicationGpibParameterCategory Gpib_;
        SystemCommunicationModbusMasterParameterCategory ModbusMaster_;
        SystemCommunicationModbusSlaveParameterCategory ModbusSlave_;
        SystemCommunicationRS232ParameterCategory RS232_;
        SystemCommunicationWebServerParameterCategory WebServer_;

        /// <summary>
        /// Passing contextKey straight through keeps the communication subtree on the same context
        /// as the root.
        /// </summary>
        internal SystemCommunicationParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// Each child's constructor runs its own init at once, so the children have already
        /// requested their parameters before the base init below runs. Ascii, EthernetIP,
        /// EthernetSockets, GPIB and ModbusMaster request 7 + 8 + 10 + 3 + 24 = 52 parameters, and
        /// they do so before ModbusSlave, RS232 and WebServer are built.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            Ascii_ = new SystemCommunicationAsciiParameterCategory(creator, contextKey);
            EthernetIP_ = new SystemCommunicationEthernetIPParameterCategory(creator, contextKey);
            EthernetSockets_ = new SystemCommunicationEthernetSocketsParameterCategory(creator, contextKey);
            Gpib_ = new SystemCommunicationGpibParameterCategory(creator, contextKey);
            ModbusMaster_ = new SystemCommunicationModbusMasterParameterCategory(creator, contextKey);
            ModbusSlave_ = new SystemCommunicationModbusSlaveParameterCategory(creator, contextKey);
            RS232_ = new SystemCommunicationRS232ParameterCategory(creator, contextKey);
            WebServer_ = new SystemCommunicationWebServerParameterCategory(creator, contextKey);


            // The empty Parameter array leaves this category's own parameter list empty, so its
            // parameters can be reached only through the children.
            init(
                "Communication",
                new ParameterCategory[] {
                    Ascii_,
                    EthernetIP_,
                    EthernetSockets_,
                    Gpib_,
                    ModbusMaster_,
                    ModbusSlave_,
                    RS232_,
                    WebServer_,
                },
                new Parameter[] {
                });
            }
        /// <summary>
        /// Each property returns the child built in init, which is also held in Categories.
        /// </summary>
        public SystemCommunicationAsciiParameterCategory Ascii { get { return Ascii_; } }
		
        public SystemCommunicationEthernetIPParameterCategory EthernetIP { get { return EthernetIP_; } }
		
        public SystemCommunicationEthernetSocketsParameterCategory EthernetSockets { get { return EthernetSockets_; } }
		
        public SystemCommunicationGpibParameterCategory Gpib { get { return Gpib_; } }
		
        public SystemCommunicationModbusMasterParameterCategory ModbusMaster { get { return ModbusMaster_; } }
		
        public SystemCommunicationModbusSlaveParameterCategory ModbusSlave { get { return ModbusSlave_; } }
		
        public SystemCommunicationRS232ParameterCategory RS232 { get { return RS232_; } }
		
        public SystemCommunicationWebServerParameterCategory WebServer { get { return WebServer_; } }
		
        }
    /// <summary>
    /// Leaf category named ASCII that holds seven integer parameters and no children.
    /// </summary>
    public class SystemCommunicationAsciiParameterCategory : ParameterCategory {
        TypedParameter<int> CommandSetup_;
        TypedParameter<int> CommandTerminatingCharacter_;
        TypedParameter<int> CommandSuccessCharacter_;
        TypedParameter<int> CommandInvalidCharacter_;
        TypedParameter<int> CommandFaultCharacter_;
        TypedParameter<int> CommandTimeout_;
        TypedParameter<int> CommandTimeoutCharacter_;

        /// <summary>
        /// As in the other leaves, nothing is stored before init runs, so all seven fields are
        /// assigned before the constructor returns.
        /// </summary>
        internal SystemCommunicationAsciiParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// The field assignment order matches the array order, so the creator receives the seven
        /// names in the same order they appear in Objects.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            CommandSetup_              = (TypedParameter<int>)creator.CreateSystem("CommandSetup", contextKey);
            CommandTerminatingCharacter_ = (TypedParameter<int>)creator.CreateSystem("CommandTerminatingCharacter", contextKey);
            CommandSuccessCharacter_   = (TypedParameter<int>)creator.CreateSystem("CommandSuccessCharacter", contextKey);
            CommandInvalidCharacter_   = (TypedParameter<int>)creator.CreateSystem("CommandInvalidCharacter", contextKey);
            CommandFaultCharacter_     = (TypedParameter<int>)creator.CreateSystem("CommandFaultCharacter", contextKey);
            CommandTimeout_            = (TypedParameter<int>)creator.CreateSystem("CommandTimeout", contextKey);
            CommandTimeoutCharacter_   = (TypedParameter<int>)creator.CreateSystem("CommandTimeoutCharacter", contextKey);

            // The display name ASCII is what Name returns. It is not the type name.
            init(
                "ASCII",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    CommandSetup_,
                    CommandTerminatingCharacter_,
                    CommandSuccessCharacter_,
                    CommandInvalidCharacter_,
                    CommandFaultCharacter_,
                    CommandTimeout_,
                    CommandTimeoutCharacter_,
                });
            }
            /// <summary>
            /// All seven getters return TypedParameter&lt;int&gt;, so character-valued settings
            /// such as the terminating character are exposed as integers.
            /// </summary>
            public TypedParameter<int> CommandSetup { get { return CommandSetup_; } }
            public TypedParameter<int> CommandTerminatingCharacter { get { return CommandTerminatingCharacter_; } }
            public TypedParameter<int> CommandSuccessCharacter { get { return CommandSuccessCharacter_; } }
            public TypedParameter<int> CommandInvalidCharacter { get { return CommandInvalidCharacter_; } }
            public TypedParameter<int> CommandFaultCharacter { get { return CommandFaultCharacter_; } }
            public TypedParameter<int> CommandTimeout { get { return CommandTimeout_; } }
            public TypedParameter<int> CommandTimeoutCharacter { get { return CommandTimeoutCharacter_; } }
        }

    /// <summary>
    /// Leaf category named Ethernet/IP with eight integer parameters, each a value paired with its
    /// Offset counterpart.
    /// </summary>
    public class SystemCommunicationEthernetIPParameterCategory : ParameterCategory {
        TypedParameter<int> Class1InputIntegers_;
        TypedParameter<int> Class1InputIntegersOffset_;
        TypedParameter<int> Class1OutputIntegers_;
        TypedParameter<int> Class1OutputIntegersOffset_;
        TypedParameter<int> Class1InputDoubles_;
        TypedParameter<int> Class1InputDoublesOffset_;
        TypedParameter<int> Class1OutputDoubles_;
        TypedParameter<int> Class1OutputDoublesOffset_;

        /// <summary>
        /// The fields start as null and are assigned only by init, which this constructor always
        /// calls.
        /// </summary>
        internal SystemCommunicationEthernetIPParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// Parameters whose names mention Doubles are still cast to TypedParameter&lt;int&gt;, so
        /// the creator has to return integer-typed parameters for all eight names.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            Class1InputIntegers_      = (TypedParameter<int>)creator.CreateSystem("Class1InputIntegers", contextKey);
            Class1InputIntegersOffset_ = (TypedParameter<int>)creator.CreateSystem("Class1InputIntegersOffset", contextKey);
            Class1OutputIntegers_     = (TypedParameter<int>)creator.CreateSystem("Class1OutputIntegers", contextKey);
            Class1OutputIntegersOffset_ = (TypedParameter<int>)creator.CreateSystem("Class1OutputIntegersOffset", contextKey);
            Class1InputDoubles_       = (TypedParameter<int>)creator.CreateSystem("Class1InputDoubles", contextKey);
            Class1InputDoublesOffset_  = (TypedParameter<int>)creator.CreateSystem("Class1InputDoublesOffset", contextKey);
            Class1OutputDoubles_      = (TypedParameter<int>)creator.CreateSystem("Class1OutputDoubles", contextKey);
            Class1OutputDoublesOffset_ = (TypedParameter<int>)creator.CreateSystem("Class1OutputDoublesOffset", contextKey);

            // The slash in Ethernet/IP is part of the string that Name returns.
            init(
                "Ethernet/IP",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    Class1InputIntegers_,
                    Class1InputIntegersOffset_,
                    Class1OutputIntegers_,
                    Class1OutputIntegersOffset_,
                    Class1InputDoubles_,
                    Class1InputDoublesOffset_,
                    Class1OutputDoubles_,
                    Class1OutputDoublesOffset_,
                });
            }
            /// <summary>
            /// Each pair of getters returns a parameter and then its Offset counterpart, in the
            /// same order as the Objects array.
            /// </summary>
            public TypedParameter<int> Class1InputIntegers { get { return Class1InputIntegers_; } }
            public TypedParameter<int> Class1InputIntegersOffset { get { return Class1InputIntegersOffset_; } }
            public TypedParameter<int> Class1OutputIntegers { get { return Class1OutputIntegers_; } }
            public TypedParameter<int> Class1OutputIntegersOffset { get { return Class1OutputIntegersOffset_; } }
            public TypedParameter<int> Class1InputDoubles { get { return Class1InputDoubles_; } }
            public TypedParameter<int> Class1InputDoublesOffset { get { return Class1InputDoublesOffset_; } }
            public TypedParameter<int> Class1OutputDoubles { get { return Class1OutputDoubles_; } }
            public TypedParameter<int> Class1OutputDoublesOffset { get { return Class1OutputDoublesOffset_; } }
        }

    /// <summary>
    /// Leaf category named Ethernet Sockets with ten integer parameters for sockets 2 and 3.
    /// </summary>
    public class SystemCommunicationEthernetSocketsParameterCategory : ParameterCategory {
        TypedParameter<int> Socket2RemoteIPAddress_;
        TypedParameter<int> Socket2Port_;
        TypedParameter<int> Socket2Setup_;
        TypedParameter<int> Socket2TransmissionSize_;
        TypedParameter<int> Socket3RemoteIPAddress_;
        TypedParameter<int> Socket3Port_;
        TypedParameter<int> Socket3Setup_;
        TypedParameter<int> Socket3TransmissionSize_;
        TypedParameter<int> Socket2Timeout_;
        TypedParameter<int> Socket3Timeout_;

        internal SystemCommunicationEthernetSocketsParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// Each socket gets five parameters, but the two timeouts are requested last rather than
        /// together with their socket's other settings.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            Socket2RemoteIPAddress_   = (TypedParameter<int>)creator.CreateSystem("Socket2RemoteIPAddress", contextKey);
            Socket2Port_              = (TypedParameter<int>)creator.CreateSystem("Socket2Port", contextKey);
            Socket2Setup_             = (TypedParameter<int>)creator.CreateSystem("Socket2Setup", contextKey);
            Socket2TransmissionSize_   = (TypedParameter<int>)creator.CreateSystem("Socket2TransmissionSize", contextKey);
            Socket3RemoteIPAddress_   = (TypedParameter<int>)creator.CreateSystem("Socket3RemoteIPAddress", contextKey);
            Socket3Port_              = (TypedParameter<int>)creator.CreateSystem("Socket3Port", contextKey);
            Socket3Setup_             = (TypedParameter<int>)creator.CreateSystem("Socket3Setup", contextKey);
            Socket3TransmissionSize_   = (TypedParameter<int>)creator.CreateSystem("Socket3TransmissionSize", contextKey);
            Socket2Timeout_            = (TypedParameter<int>)creator.CreateSystem("Socket2Timeout", contextKey);
            Socket3Timeout_            = (TypedParameter<int>)creator.CreateSystem("Socket3Timeout", contextKey);

            // The array follows the creation order. In Objects, indices 0 to 3 are socket 2
            // settings, 4 to 7 are socket 3 settings, index 8 is socket 2's timeout and index 9 is
            // socket 3's timeout.
            init(
                "Ethernet Sockets",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    Socket2RemoteIPAddress_,
                    Socket2Port_,
                    Socket2Setup_,
                    Socket2TransmissionSize_,
                    Socket3RemoteIPAddress_,
                    Socket3Port_,
                    Socket3Setup_,
                    Socket3TransmissionSize_,
                    Socket2Timeout_,
                    Socket3Timeout_,
                });
            }
            /// <summary>
            /// The getters are grouped like the array. Changing one socket's settings means
            /// updating the field, the CreateSystem call, the array entry and the getter together.
            /// </summary>
            public TypedParameter<int> Socket2RemoteIPAddress { get { return Socket2RemoteIPAddress_; } }
            public TypedParameter<int> Socket2Port { get { return Socket2Port_; } }
            public TypedParameter<int> Socket2Setup { get { return Socket2Setup_; } }
            public TypedParameter<int> Socket2TransmissionSize { get { return Socket2TransmissionSize_; } }
            public TypedParameter<int> Socket3RemoteIPAddress { get { return Socket3RemoteIPAddress_; } }
            public TypedParameter<int> Socket3Port { get { return Socket3Port_; } }
            public TypedParameter<int> Socket3Setup { get { return Socket3Setup_; } }
            public TypedParameter<int> Socket3TransmissionSize { get { return Socket3TransmissionSize_; } }
            public TypedParameter<int> Socket2Timeout { get { return Socket2Timeout_; } }
            public TypedParameter<int> Socket3Timeout { get { return Socket3Timeout_; } }
        }

    /// <summary>
    /// Leaf category named GPIB with three integer parameters.
    /// </summary>
    public class SystemCommunicationGpibParameterCategory : ParameterCategory {
        TypedParameter<int> GpibTerminatingCharacter_;
        TypedParameter<int> GpibPrimaryAddress_;
        TypedParameter<int> GpibParallelResponse_;

        internal SystemCommunicationGpibParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// Three CreateSystem calls, so this subtree adds three parameters and no children.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            GpibTerminatingCharacter_  = (TypedParameter<int>)creator.CreateSystem("GpibTerminatingCharacter", contextKey);
            GpibPrimaryAddress_       = (TypedParameter<int>)creator.CreateSystem("GpibPrimaryAddress", contextKey);
            GpibParallelResponse_     = (TypedParameter<int>)creator.CreateSystem("GpibParallelResponse", contextKey);

            // GPIB is the Name value. The child array is empty, so Categories holds nothing for
            // this leaf.
            init(
                "GPIB",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    GpibTerminatingCharacter_,
                    GpibPrimaryAddress_,
                    GpibParallelResponse_,
                });
            }
            /// <summary>
            /// The getters follow the field and array order: terminating character, primary
            /// address, parallel response.
            /// </summary>
            public TypedParameter<int> GpibTerminatingCharacter { get { return GpibTerminatingCharacter_; } }
            public TypedParameter<int> GpibPrimaryAddress { get { return GpibPrimaryAddress_; } }
            public TypedParameter<int> GpibParallelResponse { get { return GpibParallelResponse_; } }
        }

    /// <summary>
    /// Leaf category named Modbus Master, the largest here, with 24 integer parameters and no
    /// children.
    /// </summary>
    public class SystemCommunicationModbusMasterParameterCategory : ParameterCategory {
        TypedParameter<int> ModbusMasterSlaveIPAddress_;
        TypedParameter<int> ModbusMasterSlavePort_;
        TypedParameter<int> ModbusMasterSlaveID_;
        TypedParameter<int> ModbusMasterInputWords_;
        TypedParameter<int> ModbusMasterOutputWords_;
        TypedParameter<int> ModbusMasterInputBits_;
        TypedParameter<int> ModbusMasterOutputBits_;
        TypedParameter<int> ModbusMasterSetup_;
        TypedParameter<int> ModbusMasterVirtualInputs_;
        TypedParameter<int> ModbusMasterVirtualOutputs_;
        TypedParameter<int> ModbusMasterOutputWordsSections_;
        TypedParameter<int> ModbusMasterOutputBitsSections_;
        TypedParameter<int> ModbusMasterRWReadOffset_;
        TypedParameter<int> ModbusMasterInputWordsOffset_;
        TypedParameter<int> ModbusMasterOutputWordsOffset_;
        TypedParameter<int> ModbusMasterInputBitsOffset_;
        TypedParameter<int> ModbusMasterOutputBitsOffset_;
        TypedParameter<int> ModbusMasterStatusWordsOffset_;
        TypedParameter<int> ModbusMasterStatusBitsOffset_;
        TypedParameter<int> ModbusMasterVirtualInputsOffset_;
        TypedParameter<int> ModbusMasterVirtualOutputsOffset_;
        TypedParameter<int> ModbusMasterRWWriteOffset_;
        TypedParameter<int> ModbusMasterFunctions_;
        TypedParameter<int> ModbusMasterSlaveType_;

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create one. The
        /// instances shown here are built by the parent category's init.
        /// </summary>
        internal SystemCommunicationModbusMasterParameterCategory(IParameterCreator creator, int contextKey) {
            init(creator, contextKey);
            }

        /// <summary>
        /// The 24 CreateSystem calls run in field order. A failed cast on any of them throws, and
        /// that aborts construction of the whole root, because every category is built from inside
        /// its parent's init.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey) {
            ModbusMasterSlaveIPAddress_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterSlaveIPAddress", contextKey);
            ModbusMasterSlavePort_     = (TypedParameter<int>)creator.CreateSystem("ModbusMasterSlavePort", contextKey);
            ModbusMasterSlaveID_       = (TypedParameter<int>)creator.CreateSystem("ModbusMasterSlaveID", contextKey);
            ModbusMasterInputWords_    = (TypedParameter<int>)creator.CreateSystem("ModbusMasterInputWords", contextKey);
            ModbusMasterOutputWords_   = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputWords", contextKey);
            ModbusMasterInputBits_     = (TypedParameter<int>)creator.CreateSystem("ModbusMasterInputBits", contextKey);
            ModbusMasterOutputBits_    = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputBits", contextKey);
            ModbusMasterSetup_         = (TypedParameter<int>)creator.CreateSystem("ModbusMasterSetup", contextKey);
            ModbusMasterVirtualInputs_  = (TypedParameter<int>)creator.CreateSystem("ModbusMasterVirtualInputs", contextKey);
            ModbusMasterVirtualOutputs_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterVirtualOutputs", contextKey);
            ModbusMasterOutputWordsSections_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputWordsSections", contextKey);
            ModbusMasterOutputBitsSections_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputBitsSections", contextKey);
            ModbusMasterRWReadOffset_  = (TypedParameter<int>)creator.CreateSystem("ModbusMasterRWReadOffset", contextKey);
            ModbusMasterInputWordsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterInputWordsOffset", contextKey);
            ModbusMasterOutputWordsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputWordsOffset", contextKey);
            ModbusMasterInputBitsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterInputBitsOffset", contextKey);
            ModbusMasterOutputBitsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterOutputBitsOffset", contextKey);
            ModbusMasterStatusWordsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterStatusWordsOffset", contextKey);
            ModbusMasterStatusBitsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterStatusBitsOffset", contextKey);
            ModbusMasterVirtualInputsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterVirtualInputsOffset", contextKey);
            ModbusMasterVirtualOutputsOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterVirtualOutputsOffset", contextKey);
            ModbusMasterRWWriteOffset_ = (TypedParameter<int>)creator.CreateSystem("ModbusMasterRWWriteOffset", contextKey);
            ModbusMasterFunctions_     = (TypedParameter<int>)creator.CreateSystem("ModbusMasterFunctions", contextKey);
            ModbusMasterSlaveType_     = (TypedParameter<int>)creator.CreateSystem("ModbusMasterSlaveType", contextKey);

            // The Objects array lists the 24 parameters in the same order as the calls above.
            // Index 0 is ModbusMasterSlaveIPAddress and index 23 is ModbusMasterSlaveType.
            init(
                "Modbus Master",
                new ParameterCategory[] {
                },
                new Parameter[] {
                    ModbusMasterSlaveIPAddress_,
                    ModbusMasterSlavePort_,
                    ModbusMasterSlaveID_,
                    ModbusMasterInputWords_,
                    ModbusMasterOutputWords_,
                    ModbusMasterInputBits_,
                    ModbusMasterOutputBits_,
                    ModbusMasterSetup_,
                    ModbusMasterVirtualInputs_,
                    ModbusMasterVirtualOutputs_,
                    ModbusMasterOutputWordsSections_,
                    ModbusMasterOutputBitsSections_,
                    ModbusMasterRWReadOffset_,
                    ModbusMasterInputWordsOffset_,
                    ModbusMasterOutputWordsOffset_,
                    ModbusMasterInputBitsOffset_,
                    ModbusMasterOutputBitsOffset_,
                    ModbusMasterStatusWordsOffset_,
                    ModbusMasterStatusBitsOffset_,
                    ModbusMasterVirtualInputsOffset_,
                    ModbusMasterVirtualOutputsOffset_,
                    ModbusMasterRWWriteOffset_,
                    ModbusMasterFunctions_,
                    ModbusMasterSlaveType_,
                });
            }
            /// <summary>
            /// Typed access to each Modbus Master parameter. Each getter returns the exact instance
            /// stored at the matching position of Objects.
            /// </summary>
            public TypedParameter<int> ModbusMasterSlaveIPAddress { get { return ModbusMasterSlaveIPAddress_; } }
            public TypedParameter<int> ModbusMasterSlavePort { get { return ModbusMasterSlavePort_; } }
            public TypedParameter<int> ModbusMasterSlaveID { get { return ModbusMasterSlaveID_; } }
            public TypedParameter<int> ModbusMasterInputWords { get { return ModbusMasterInputWords_; } }
            public TypedParameter<int> ModbusMasterOutputWords { get { return ModbusMasterOutputWords_; } }
            public TypedParameter<int> ModbusMasterInputBits { get { return ModbusMasterInputBits_; } }
            public TypedParameter<int> ModbusMasterOutputBits { get { return ModbusMasterOutputBits_; } }
            public TypedParameter<int> ModbusMasterSetup { get { return ModbusMasterSetup_; } }
            public TypedParameter<int> ModbusMasterVirtualInputs { get { return ModbusMasterVirtualInputs_; } }
            public TypedParameter<int> ModbusMasterVirtualOutputs { get { return ModbusMasterVirtualOutputs_; } }
            public TypedParameter<int> ModbusMasterOutputWordsSections { get { return ModbusMasterOutputWordsSections_; } }
            public TypedParameter<int> ModbusMasterOutputBitsSections { get { return ModbusMasterOutputBitsSections_; } }
            public TypedParameter<int> ModbusMasterRWReadOffset { get { return ModbusMasterRWReadOffset_; } }
            public TypedParameter<int> ModbusMasterInputWordsOffset { get { return ModbusMasterInputWordsOffset_; } }
            public TypedParameter<int> ModbusMasterOutputWordsOffset { get { return ModbusMasterOutputWordsOffset_; } }
            public TypedParameter<int> ModbusMasterInputBitsOffset { get { return ModbusMasterInputBitsOffset_; } }
            public TypedParameter<int> ModbusMasterOutputBitsOffset { get { return ModbusMasterOutputBitsOffset_; } }
            public TypedParameter<int> ModbusMasterStatusWordsOffset { get { return ModbusMasterStatusWordsOffset_; } }
            public TypedParameter<int> ModbusMasterStatusBitsOffset { get { return ModbusMasterStatusBitsOffset_; } }
            public TypedParameter<int> ModbusMasterVirtualInputsOffset { get { return ModbusMasterVirtualInputsOffset_; } }
            public TypedParameter<int> ModbusMasterVirtualOutputsOffset { get { return ModbusMasterVirtualOutputsOffset_; } }
            public TypedParameter<int> ModbusMasterRWWriteOffset { get { return ModbusMasterRWWriteOffset_; } }
            public TypedParameter<int> ModbusMasterFunctions { get { return ModbusMasterFunctions_; } }
            /// <summary>
            /// Like every typed getter here, this one only reads. Replacing the array through the
            /// base Objects setter changes the parameters array but leaves these typed fields
            /// pointing at the original instances.
            /// </summary>
            public TypedParameter<int> ModbusMasterSlaveType { get { return ModbusMasterSlaveType_; } }
        }
	}
