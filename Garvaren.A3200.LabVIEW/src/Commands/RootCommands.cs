/*
 * Exposes the library's command tree to LabVIEW for one task. The public constructor chains to the
 * internal one, which builds the twelve command categories. Every category shares the same
 * controller, task number and axis selection. The methods here either forward to the library's own
 * RootCommands, reached by casting Controller.Commands, or send raw command text to the task. The
 * partial class is completed elsewhere by AcknowledgeAll.
 */
using System.Net.Sockets;

using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Information;

    namespace Garvaren.A3200.LabVIEW.Commands
    {
    public partial class RootCommands : CommandCategory
    {
        #region Constructor / Destructor
        /// <summary>
        /// Selects every axis the controller reports by passing its axis mask. The parameter name
        /// "controller" is the one that argument errors from the enumerator will report.
        /// </summary>
        public RootCommands(Controller controller, int taskNumber)
            : this(controller, taskNumber, new AxisSelectionEnumerator(controller, controller.Information.Axes.Mask, "controller"))
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// When returnImmediately is false, the code runs synchronously on this task and the
        /// library's result is returned. Otherwise the same text is queued through
        /// InternalUtilities.ExecuteAsynch and an empty string comes back at once, so the caller
        /// never receives the command's result on that path.
        /// </summary>
        public object Exicute(string code, bool returnImmediately)
        {
            if (!returnImmediately)
            {
                return Controller.Commands[TaskNumber].Execute(code);
            }
            else
            {
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, code);});
                return "";
            }
        }

        public void Abort(string axisName)
        {
            ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.Abort(axisName);
        }

        /// <summary>
        /// The integer is cast straight to AxisMask, so its bits must follow that enum's layout.
        /// </summary>
        public void Abort(int axisMask)
        {
            ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.Abort((AxisMask)axisMask);
        }

        public void Abort(string[] axisNames)
        {
            ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.Abort(axisNames);
        }

        /// <summary>
        /// The integer waitOption is cast unchecked to WaitOption, and the timeout is passed
        /// through unchanged. The boolean returned is whatever the library's wait reports.
        /// </summary>
        public bool WaitForMotionDone(int waitOption, string axisName, int timeout)
        {
            return ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.WaitForMotionDone((Garvaren.A3200.Commands.WaitOption)waitOption, axisName, timeout);
        }

        public bool WaitForMotionDone(int waitOption, int axisMask, int timeout)
        {
            return ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.WaitForMotionDone((Garvaren.A3200.Commands.WaitOption)waitOption, (AxisMask)axisMask, timeout);
        }

        public bool WaitForMotionDone(int waitOption, string[] axisNames, int timeout)
        {
            return ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).Motion.WaitForMotionDone((Garvaren.A3200.Commands.WaitOption)waitOption, axisNames, timeout);
        }

        /// <summary>
        /// Delegates to the same InternalUtilities helper class whose ExecuteAsynch carries the
        /// background-thread command paths.
        /// </summary>
        public void ClearAsynchCommands()
        {
            InternalUtilities.ClearAsynch();
        }
        #endregion

        #region Public Properties

        private static int GetAxesMask(Controller controller)
        {
            return (int)controller.Information.Axes.Mask;
        }

        #endregion

        /// <summary>
        /// All twelve categories receive the identical enumerator instance. Any axis-scoped command
        /// issued through any of them therefore acts on the same selection.
        /// </summary>
        internal RootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {


            Motion_ = new MotionCommands(controller, taskNumber, axisEnumerator);
            Units_ = new UnitsCommands(controller, taskNumber, axisEnumerator);
            IO_ = new IOCommands(controller, taskNumber, axisEnumerator);
            Status_ = new StatusCommands(controller, taskNumber, axisEnumerator);
            Tuning_ = new TuningCommands(controller, taskNumber, axisEnumerator);
            Tasks_ = new TasksCommands(controller, taskNumber, axisEnumerator);
            Advanced_ = new AdvancedCommands(controller, taskNumber, axisEnumerator);
            Gearing_ = new GearingCommands(controller, taskNumber, axisEnumerator);
            DataAcquisition_ = new DataAcquisitionCommands(controller, taskNumber, axisEnumerator);
            Camming_ = new CammingCommands(controller, taskNumber, axisEnumerator);
            PSO_ = new PSOCommands(controller, taskNumber, axisEnumerator);
            Modbus_ = new ModbusCommands(controller, taskNumber, axisEnumerator);
        }

        private MotionCommands Motion_;
        private UnitsCommands Units_;
        private IOCommands IO_;
        private StatusCommands Status_;
        private TuningCommands Tuning_;
        private TasksCommands Tasks_;
        private AdvancedCommands Advanced_;
        private GearingCommands Gearing_;
        private DataAcquisitionCommands DataAcquisition_;
        private CammingCommands Camming_;
        private PSOCommands PSO_;
        private ModbusCommands Modbus_;

        /// <summary>
        /// These properties are read-only and return the fields set once in the constructor, so the
        /// category objects stay fixed for the life of this instance.
        /// </summary>
        public MotionCommands Motion { get { return Motion_; } }
        public UnitsCommands Units { get { return Units_; } }
        public IOCommands IO { get { return IO_; } }
        public StatusCommands Status { get { return Status_; } }
        public TuningCommands Tuning { get { return Tuning_; } }
        public TasksCommands Tasks { get { return Tasks_; } }
        public AdvancedCommands Advanced { get { return Advanced_; } }
        public GearingCommands Gearing { get { return Gearing_; } }
        public DataAcquisitionCommands DataAcquisition { get { return DataAcquisition_; } }
        public CammingCommands Camming { get { return Camming_; } }
        public PSOCommands PSO { get { return PSO_; } }
        public ModbusCommands Modbus { get { return Modbus_; } }
        }
    }
