using System.Threading;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Properties;
using LVSubVI = Garvaren.Ensemble.LabVIEW;

namespace Garvaren.Ensemble.LabVIEW.Commands {
    /// <summary>
    /// Command category for all of the root-level commands on the controller.
    /// </summary>
    public class RootCommands : CommandCategory {
        #region Constructor

        /// <summary>
        /// Launches the root commands category.
        /// </summary>
        /// <param name="controller">Controller to launch the commands on.</param>
        public RootCommands(Controller controller)
            : this(controller, (controller.Commands).TaskNumber,
            new AxisSelectionEnumerator(controller,
            controller.Information.Axes.Mask, "controller")) { }

        /// <summary>
        /// Exposes InternalUtilities.ClearAsynch to callers. The command methods in these
        /// categories hand their background work to InternalUtilities.ExecuteAsynch.
        /// </summary>
        public void ClearAsynchCommands()
        {
            InternalUtilities.ClearAsynch();
        }

		/// <summary>
		/// Gets the axes mask from a controller.
		/// </summary>
		/// <param name="controller">Controller</param>
		/// <returns>Axes Mask</returns>
		private static int GetAxesMask(Controller controller)
		{
			return (int)controller.Information.Axes.Mask;
		}

        /// <summary>
        /// Launches the root commands category with a specified task number.
        /// </summary>
        /// <param name="controller">Controller to launch the commands on.</param>
        /// <param name="taskNumber">Task to launch the commands on.</param>
        internal RootCommands(Controller controller, int taskNumber,
            AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator) {
            // Every subcategory gets the same controller, task number and axis enumerator, so
            // commands issued through any of them go to the same task and axes. They are built
            // once here, and the properties always return these instances.
            Motion_ = new MotionCommands(controller, taskNumber, axisEnumerator);
            Register_ = new RegisterCommands(controller, taskNumber, axisEnumerator);
            IO_ = new IOCommands(controller, taskNumber, axisEnumerator);
            Status_ = new StatusCommands(controller, taskNumber, axisEnumerator);
            Tuning_ = new TuningCommands(controller, taskNumber, axisEnumerator);
            Advanced_ = new AdvancedCommands(controller, taskNumber, axisEnumerator);
            DataAcquisition_ = new DataAcquisitionCommands(controller, taskNumber, axisEnumerator);
            PSO_ = new PSOCommands(controller, taskNumber, axisEnumerator);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the motion subcategory.
        /// </summary>
        public MotionCommands Motion { get { return Motion_; } }
        /// <summary>
        /// Gets the register subcategory.
        /// </summary>
        public RegisterCommands Register { get { return Register_; } }
        /// <summary>
        /// Gets the IO subcategory.
        /// </summary>
        public IOCommands IO { get { return IO_; } }
        /// <summary>
        /// Gets the status subcategory.
        /// </summary>
        public StatusCommands Status { get { return Status_; } }
        /// <summary>
        /// Gets the tuning subcategory.
        /// </summary>
        public TuningCommands Tuning { get { return Tuning_; } }
        /// <summary>
        /// Gets the advanced subcategory.
        /// </summary>
        public AdvancedCommands Advanced { get { return Advanced_; } }
        /// <summary>
        /// Gets the data acquisition subcategory.
        /// </summary>
        public DataAcquisitionCommands DataAcquisition { get { return DataAcquisition_; } }
        /// <summary>
        /// Gets the PSO subcategory.
        /// </summary>
        public PSOCommands PSO { get { return PSO_; } }
        #endregion
        #region Root Commands

        /// <summary>
        /// Sends the ACKNOWLEDGEALL command to the controller.
        /// </summary>
        /// <param name="executeInBgThread">Execute in background thread if true</param>
        public void AcknowledgeAll(bool executeInBgThread)
        {
            ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

            System.Text.StringBuilder cb = new System.Text.StringBuilder();
            // ACKNOWLEDGEALL takes no axis arguments. This method therefore makes no
            // empty-selection check and appends nothing from the axis selection.
            cb.Append("ACKNOWLEDGEALL");

            // When false, ExecuteInternal runs on the caller's thread, and any exception it throws
            // reaches the caller.
            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, cb.ToString());
            }
            else
            {
                // The lambda captures the builder and calls ToString only when the delegate runs.
                // Nothing appends to cb after this point, so the text sent matches the text built
                // here. Exceptions then arise inside the delegate rather than in this method.
                if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, cb.ToString()));
            }

            if(executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
        }

        #endregion
        #region Fields

        private MotionCommands Motion_;
        private RegisterCommands Register_;
        private IOCommands IO_;
        private StatusCommands Status_;
        private TuningCommands Tuning_;
        private AdvancedCommands Advanced_;
        private DataAcquisitionCommands DataAcquisition_;
        private PSOCommands PSO_;

        #endregion
    }
}
