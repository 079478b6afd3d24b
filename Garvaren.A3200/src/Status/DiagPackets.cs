using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Tasks;
using Garvaren.A3200.Units;
using Garvaren.Common;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// The structure holding the diagnostics information from the controller.
    /// </summary>
    public class ControllerDiagPacket : NamedMaskedConstantCollection<AxisDiagPacket, string, AxisMask>
    {
        private Controller controller;

        /// <summary>
        /// data[i] is paired with controller.Parameters.Axes[i] and Information.Axes[i], so data
        /// must not have more entries than the controller has axes. Task status is read from the
        /// controller here, at construction, not taken from data or rawData.
        /// </summary>
        internal ControllerDiagPacket(Controller controller, UnitInformation units, DiagPacket[] data, double[] rawData)
        {
            this.controller = controller;
            this.units = units;
            this.rawData = rawData;
            var internalAxesData = new AxisDiagPacket[data.Length];
            for (int i = 0; i < internalAxesData.Length; i++)
                internalAxesData[i] = new AxisDiagPacket(data[i], this.controller.Parameters.Axes[i].Units.CountsPerUnit.CachedValue, this.controller.Information.Axes[i].Name);

            this.axes = new NamedMaskedConstantCollection<AxisDiagPacket, string, AxisMask>(internalAxesData);
            // The packet itself and Axes enumerate the same array, masked to all axes.
            Objects = internalAxesData;
            ObjectMask = AxisMask.All;

            // Sized to Global.MaxUserTasks. Index i is cast to TaskId, so array position and
            // TaskId must match.
            var taskData = new AER_ALL_TASK_DATA[Global.MaxUserTasks];
            Wrapper.AerStatusGetAllTaskStatus(this.controller.Handle.Value, taskData);
            var taskDiagPackets = new TaskDiagPacket[taskData.Length];
            var taskProgramPositions = new ProgramFilePoint[taskData.Length];
            for (int i = 0; i < taskData.Length; i++)
            {
                // create program line info
                var programFile = taskData[i].szCurrentPgmPathProgram;
                var programHandle = taskData[i].szCurrentPgmHandleProgram;
                // ProgramPosition and Tasks[...].ProgramLine share this same ProgramFilePoint
                // object.
                var programLineInfo = InternalUtilities.CreateProgramFilePoint(programFile, programHandle, taskData[i].dwProgramLineNumber);
                taskProgramPositions[i] = programLineInfo;

                // create motion line info
                var motionFile = taskData[i].szCurrentPgmPathMotion;
                var motionHandle = taskData[i].szCurrentPgmHandleMotion;
                var motionLineInfo = InternalUtilities.CreateProgramFilePoint(motionFile, motionHandle, taskData[i].dwMotionLineNumber);

                // create task status info
                var taskStatus = createTaskStatus(taskData[i], (TaskId)i);

                taskDiagPackets[i] = new TaskDiagPacket((TaskId)i, taskStatus, programLineInfo, motionLineInfo);
            }

            this.tasks = new NamedConstantCollection<TaskDiagPacket, TaskId>(taskDiagPackets);
            // The entry count is the full task array length, so there is one entry per possible
            // task whether or not it runs a program.
            this.programPosition = new TaskInfoCollection<ProgramFilePoint>(taskProgramPositions, taskProgramPositions.Length);
        }

        internal double[] RawData { get { return rawData; } }

        /// <summary>
        /// Gets the current program position line for each task, following the order of TaskIndex.  Entries with no line data will be null.
        /// </summary>
        [Obsolete("ControllerDiagPacket.Tasks[TaskId].ProgramLine should be used instead.")]
        public INamedConstantCollection<ProgramFilePoint, TaskId> ProgramPosition 
        { 
            get { return programPosition; }
        }
        private readonly TaskInfoCollection<ProgramFilePoint> programPosition;

        /// <summary>
        /// Gets specific information about each task, following the order of TaskIndex.
        /// </summary>
        public INamedConstantCollection<TaskDiagPacket, TaskId> Tasks
        {
            get { return tasks; }
        }
        private readonly NamedConstantCollection<TaskDiagPacket, TaskId> tasks;

        /// <summary>
        /// Gets a collection of axis diagnostic packets representing a snapshot of the controller axis statuses.
        /// </summary>
        public INamedMaskedConstantCollection<AxisDiagPacket, string, AxisMask> Axes
        {
            get { return axes; }
        }
        private readonly NamedMaskedConstantCollection<AxisDiagPacket, string, AxisMask> axes;

        /// <summary>
        /// Gets the unit information for the current controller positions and status.
        /// </summary>
        public UnitInformation Units
        {
            get { return units; }
        }
        private readonly UnitInformation units;
        private readonly double[] rawData;

        /// <summary>
        /// Converts the units of the controller position and status and returns a new <see cref="ControllerDiagPacket"/> with updated values.
        /// </summary>
        /// <param name="newUnits"><see  cref="UnitInformation"/> to be used to convert the current controller status.</param>
        /// <returns>A new <see cref="ControllerDiagPacket"/> converted to the new units.</returns>
        public ControllerDiagPacket ConvertUnits(UnitInformation newUnits)
        {
            if (newUnits == null)
                throw new ArgumentNullException("newUnits");
            // Always rescales from this packet's rawData and units, never from already converted
            // values. The result is a new packet, so the task status is read again from the
            // controller.
            var scaleData = controller.DataCollection.AxesDiagPacketRetriever.ScaleAxesDiagnostics(rawData, units, newUnits);
            return new ControllerDiagPacket(controller, newUnits, scaleData.Key, scaleData.Value);
        }

        private TaskStatus createTaskStatus(AER_ALL_TASK_DATA allTaskData, TaskId taskId)
        {
            // The raw controller words are cast to enums or wrapped without a range check, so
            // values with no named member pass through as they are.
            var taskStatus = new TaskStatus(new TaskStatusData()
            {
                ExecutionMode = (TaskExecutionMode)allTaskData.dwExecutionMode,
                Fault = allTaskData.TaskError,
                Mfo = allTaskData.dMFO,
                Mode = new TaskMode(allTaskData.dwTaskMode),
                Queue = new QueueStatus(allTaskData.dwQueueStatus),
                State = (TaskState)allTaskData.dwTaskState,
                Status0 = new TaskStatus0(allTaskData.dwTaskStatus0),
                Status1 = new TaskStatus1(allTaskData.dwTaskStatus1),
                Status2 = new TaskStatus2(allTaskData.dwTaskStatus2),
                TaskId = taskId,
                Warning = allTaskData.TaskWarning
            });

            return taskStatus;
        }
    }

    /// <summary>
    /// Represents a reported snapshot of an axis status.
    /// </summary>
    public class AxisDiagPacket : INamed<string>
    {
        private double countsPerUnit;
        /// <summary>
        /// Commanded Position (magnitude represented in position units)
        /// </summary>
        public double PositionCommand
        {
            get { return positionCommand; }
        }
        private double positionCommand;
        private double positionFeedback;
        /// <summary>
        /// Feedback Position (magnitude represented in position units)
        /// </summary>
        public double PositionFeedback
        {
            get { return positionFeedback; }
        }
        /// <summary>
        /// Worked in this packet's position units: a command of 10.5 with a feedback of 10.2 gives
        /// an error of 0.3.
        /// </summary>
        public double PositionError { get { return PositionCommand - PositionFeedback; } }

        public double PositionFeedbackAuxiliary
        {
            get { return positionFeedbackAuxiliary; }
        }
        private double positionFeedbackAuxiliary;
        private float currentCommand;
        /// <summary>
        /// Current Command (magnitude represented in amps)
        /// </summary>
        public float CurrentCommand 
        { 
            get { return currentCommand; } 
        }
        private float currentFeedback;
        /// <summary>
        /// Current Feedback (magnitude represented in amps)
        /// </summary>
        public float CurrentFeedback 
        { 
            get { return currentFeedback; } 
        }
        /// <summary>
        /// Current Error (magnitude represented in amps)
        /// </summary>
        public float CurrentError { get { return CurrentCommand - CurrentFeedback; } }

        private double programPositionCommand;
        /// <summary>
        /// Internal Trajectory Position (magnitude represented in position units)
        /// </summary>
        public double ProgramPositionCommand 
        {
            get { return programPositionCommand; }
        }
        private double programPositionFeedback;
        /// <summary>
        /// External Encoder Position (magnitude represented in position units)
        /// </summary>
        public double ProgramPositionFeedback 
        {
            get { return programPositionFeedback; }
        }
        /// <summary>
        /// Command minus feedback, like PositionError but using the program position values.
        /// </summary>
        public double ProgramPositionError { get { return ProgramPositionCommand - ProgramPositionFeedback; } }

        private double velocityCommand;
        /// <summary>
        /// Commanded Velocity (magnitude represented in velocity units)
        /// </summary>
        public double VelocityCommand { get { return velocityCommand; } }
        private double velocityFeedback;
        /// <summary>
        /// Feedback Velocity (magnitude represented in velocity units)
        /// </summary>
        public double VelocityFeedback { get { return velocityFeedback; } }
        public double VelocityError { get { return VelocityCommand - VelocityFeedback; } }

        private double accelerationCommand;
        /// <summary>
        /// Commanded Acceleration (magnitude represented in acceleration units)
        /// </summary>
        public double AccelerationCommand { get { return accelerationCommand; } }
        private double accelerationFeedback;
        /// <summary>
        /// Feedback Acceleration (magnitude represented in acceleration units)
        /// </summary>
        public double AccelerationFeedback { get { return accelerationFeedback; } }
        public double AccelerationError { get { return AccelerationCommand - AccelerationFeedback; } }

        private double analogInput0;
        /// <summary>
        /// Analog Input 0 (Volts)
        /// </summary>
        public double AnalogInput0 { get { return analogInput0; } }
        private double analogInput1;
        /// <summary>
        /// Analog Input 1 (Volts)
        /// </summary>
        public double AnalogInput1 { get { return analogInput1; } }
        private double analogInput2;
        /// <summary>
        /// Analog Input 2 (Volts)
        /// </summary>
        public double AnalogInput2 { get { return analogInput2; } }
        private double analogInput3;
        /// <summary>
        /// Analog Input 3 (Volts)
        /// </summary>
        public double AnalogInput3 { get { return analogInput3; } }
        private double analogOutput0;
        /// <summary>
        /// Analog Output 0 (Volts)
        /// </summary>
        public double AnalogOutput0 { get { return analogOutput0; } }
        private double analogOutput1;
        /// <summary>
        /// Analog Output 1 (Volts)
        /// </summary>
        public double AnalogOutput1 { get { return analogOutput1; } }
        private double analogOutput2;
        /// <summary>
        /// Analog Output 2 (Volts)
        /// </summary>
        public double AnalogOutput2 { get { return analogOutput2; } }
        private double analogOutput3;
        /// <summary>
        /// Analog Output 3 (Volts)
        /// </summary>
        public double AnalogOutput3 { get { return analogOutput3; } }

        /// <summary>
        /// Gets the axis status information for these diagnostics.
        /// </summary>
        public AxisStatus AxisStatus { get { return axisStatus; } }
        private AxisStatus axisStatus;

        /// <summary>
        /// Gets the axis fault information for these diagnostics.
        /// </summary>
        public AxisFault AxisFault { get { return axisFault; } }
        private AxisFault axisFault;
        private string name;

        /// <summary>
        /// Gets the axis name for the axis that generated these diagnostics.
        /// </summary>
        public string AxisName { get { return name; } }
        string INamed<string>.Name { get { return AxisName; } }

        /// <summary>
        /// Gets the piezo voltage command. Output is zero when the 'Piezo Active' bit is turned off.
        /// </summary>
        public double PiezoVoltageCommand { get { return piezoVoltageCommand; } }
        private double piezoVoltageCommand;

        /// <summary>
        /// Gets the piezo voltage feedback. 
        /// </summary>
        public double PiezoVoltageFeedback { get { return piezoVoltageFeedback; } }
        private double piezoVoltageFeedback;

        /// <summary>
        /// Copies every value at construction, so the packet does not change if the controller data
        /// changes later. Status, fault, drive and STO words are cast straight to their flag types.
        /// </summary>
        internal AxisDiagPacket(DiagPacket packet, double countsPerUnit, string axisName)
        {
            this.digitalInputs = packet.DigitalInputs;
            this.digitalOutputs = packet.DigitalOutputs;
            this.driveStatus = (Garvaren.A3200.Status.DriveStatus)packet.DriveStatus;
            this.countsPerUnit = countsPerUnit;
            this.positionCommand = packet.PositionCommand;
            this.positionFeedback = packet.PositionFeedback;
            this.positionFeedbackAuxiliary = packet.PositionFeedbackAuxiliary;
            this.currentCommand = packet.CurrentCommand;
            this.currentFeedback = packet.CurrentFeedback;
            this.programPositionCommand = packet.ProgramPositionCommand;
            this.programPositionFeedback = packet.ProgramPositionFeedback;
            this.velocityCommand = packet.VelocityCommand;
            this.velocityFeedback = packet.VelocityFeedback;
            this.accelerationCommand = packet.AccelerationCommand;
            this.accelerationFeedback = packet.AccelerationFeedback;
            this.analogInput0 = packet.AnalogInput0;
            this.analogInput1 = packet.AnalogInput1;
            this.analogInput2 = packet.AnalogInput2;
            this.analogInput3 = packet.AnalogInput3;
            this.analogOutput0 = packet.AnalogOutput0;
            this.analogOutput1 = packet.AnalogOutput1;
            this.analogOutput2 = packet.AnalogOutput2;
            this.analogOutput3 = packet.AnalogOutput3;
            this.axisStatus = (Garvaren.A3200.Status.AxisStatus)packet.AxisStatus;
            this.axisFault = (Garvaren.A3200.Status.AxisFault)packet.AxisFault;
            this.name = axisName;
            this.positionUnitName = packet.PositionUnitName;
            this.velocityUnitName = packet.VelocityUnitName;
            this.accelerationUnitName = packet.AccelerationUnitName;
            this.piezoVoltageCommand = packet.PiezoVoltageCommand;
            this.piezoVoltageFeedback = packet.PiezoVoltageFeedback;
            this.stoStatus = (STOStatus)packet.STOStatus;
        }

        /// <summary>
        /// Gets the position unit string (units!power) for the current <see cref="PositionCommand"/> and <see cref="PositionFeedback"/> values.
        /// </summary>
        public string PositionUnitName { get { return positionUnitName; } }
        private readonly string positionUnitName;

        /// <summary>
        /// Gets the velocity unit string (units!power) for the current <see cref="VelocityCommand"/> and <see cref="VelocityFeedback"/>.
        /// </summary>
        public string VelocityUnitName { get { return velocityUnitName; } }
        private readonly string velocityUnitName;

        /// <summary>
        /// Gets the acceleration unit string (units!power) for the current <see cref="AccelerationCommand"/> and <see cref="AccelerationFeedback"/> values.
        /// </summary>
        public string AccelerationUnitName { get { return accelerationUnitName; } }
        private readonly string accelerationUnitName;

        /// <summary>
        /// Gets the bit-mask for all of the physical digital inputs. The most significant digital input is represented by bit 31. 
        /// </summary>
        public int DigitalInputs { get { return digitalInputs; } }
        private int digitalInputs;

        /// <summary>
        /// Gets the bit-mask for all of the physical digital outputs. The most significant digital output is represented by bit 31. 
        /// </summary>
        public int DigitalOutputs { get { return digitalOutputs; } }
        private int digitalOutputs;

        /// <summary>
        /// Gets drive status components for this axis. These statuses are independent of the control loop and reflect raw drive and feedback errors. The only thing the controller uses these for is the safety subsystem. 
        /// </summary>
        public DriveStatus DriveStatus { get { return driveStatus; } }
        private DriveStatus driveStatus;

        /// <summary>
        /// Gets the safe torque off (STO) status.  'SafeStoNcStatus0' will be set for the safe torque off channel status.
        /// </summary>
        public STOStatus STOStatus { get { return stoStatus; } }
        private STOStatus stoStatus;
    }
}
