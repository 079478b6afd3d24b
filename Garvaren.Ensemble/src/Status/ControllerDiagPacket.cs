/*
 * Builds one controller-wide diagnostic snapshot from a controller packet and an array of per-axis
 * packets. The constructor sets the controller and packet fields, then builds an axis entry for
 * each axis bit set in the controller's axis mask and fills the plane statuses. Next it converts
 * each task's program counter into a file position when that task's debug symbols are loaded, and
 * finally builds the joystick data. An optional previous snapshot is passed through to each axis
 * packet and must have the same axis mask.
 */
using System;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Tasks;
using Garvaren.Common.Collections;
using Garvaren.Common;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.AeroBasic;
using System.Diagnostics.CodeAnalysis;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble;

namespace Garvaren.Ensemble.Status {
    /// <summary>
    /// Holds the results of parsing a packet from the controller
    /// </summary>
    public class ControllerDiagPacket : NamedMaskedConstantCollection<AxisDiagPacket, string, AxisMask> {
        #region Variables and Static Methods
        private Controller controller;
        private DiagPacket data;
        private TaskInfoCollection<FilePoint> programPosition;
        private JoystickDiagPacket joystickDiagPacket;

        /// <summary>
        /// Index 0 stays 0 and indexes 1 to 4 hold tasks 1 to 4, while the task 0 counter is stored
        /// at index 5.
        /// </summary>
        internal static TaskInfoCollection<int> GetTaskInformation(DiagPacket diagPacket) {
            int[] programCounters = new int[6];

            programCounters[1] = diagPacket.ProgramCountTask1;
            programCounters[2] = diagPacket.ProgramCountTask2;
            programCounters[3] = diagPacket.ProgramCountTask3;
            programCounters[4] = diagPacket.ProgramCountTask4;
            programCounters[5] = diagPacket.ProgramCountTask0;

            return new TaskInfoCollection<int>(programCounters, 6);
        }
        #endregion

        /// <summary>
        /// The fields must be assigned first, because initControllerPacket reads
        /// controller.Information and ProgramCounter reads data.
        /// </summary>
        internal ControllerDiagPacket(Controller controller, DiagPacket contData, DiagPacket[] data, ControllerDiagPacket prev)
            : base() {
            this.data = contData;
            this.controller = controller;
            initControllerPacket(data, contData, prev);
            INamedConstantCollection<int, TaskId> programCounter = ProgramCounter;
            // Sized by the task capacity and indexed by the task's integer value; tasks without
            // loaded symbols keep the default entry.
            FilePoint[] instructions = new FilePoint[this.controller.Tasks.Capacity];
            foreach (TaskId task in Enum.GetValues(typeof(TaskId))) {
                if (this.controller.Tasks.AllTasks[(int)task].Program.Debug.SymbolsLoaded) {
                    // Any exception from CounterToPosition is swallowed, so that task keeps the
                    // default position rather than failing the whole packet.
                    try {   // No DebugInfo
                        instructions[(int)task] = this.controller.Tasks.AllTasks[(int)task].Program.Debug.CounterToPosition(programCounter[task]);
                    }
                    catch { }   // Packet just wasn't initialized
                }
            }
            programPosition = new TaskInfoCollection<FilePoint>(instructions, 6);
            initJoystick(data);
        }

        /// <summary>
        /// Gets the program counter for all tasks.
        /// </summary>
        public INamedConstantCollection<int, TaskId> ProgramCounter {
            // Rebuilt from the raw packet on each read rather than cached.
            get { return GetTaskInformation(data); }
        }

        /// <summary>
        /// Gets the debug flags that the controller currently has.
        /// </summary>
        public DebugFlags DebugFlags {
            get {
                return new DebugFlags(data.DebugFlags);
            }
        }

        /// <summary>
        /// Gets the time (in milliseconds) that the diagnostic packet was collected.
        /// </summary>
        public long PacketTime {
            get {
                // The raw value is divided by 20 to give milliseconds, so a raw value of 2000
                // reads as 100.
                return data.PacketTime / 20;
            }
        }

        /// <summary>
        /// Gets the program instructions.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public INamedConstantCollection<FilePoint, TaskId> ProgramPosition {
            get { return programPosition; }
        }

        /// <summary>
        /// Gets the joystick diagnostic data.
        /// </summary>
        public JoystickDiagPacket Joystick {
            get { return joystickDiagPacket; }
        }

        private void initControllerPacket(DiagPacket[] data, DiagPacket contData, ControllerDiagPacket prev) {
            // Previous axis packets are paired by index, so a changed axis set would pair them
            // with the wrong axis.
            if (prev != null && this.controller.Information.Axes.Mask != prev.Mask) {
                throw new InvalidOperationException(Resources.ErrorInvalidAxesSet);
            }

            AxisDiagPacket[] axes = new AxisDiagPacket[data.Length];
            // The bit walks one position per axis: i=0 tests 1, i=1 tests 2, i=2 tests 4. Axes
            // whose bit is clear stay null.
            for (int i = 0, axisMask = 1; i < axes.Length; i++, axisMask <<= 1) {
                if (((int)this.controller.Information.Axes.Mask & (axisMask)) != 0) {
                    axes[i] = new AxisDiagPacket(this.controller.Information.Axes[i], data[i], (prev == null ? null : prev[i]), this.controller.Information.Axes[i].PositionScaleFactor);
                }
            }
            Objects = axes;
            ObjectMask = this.controller.Information.Axes.Mask;

            // A control master reports four plane statuses, and any other master type reports two.
            if (this.controller.Information.MasterType == ComponentType.Control) {
                planeStatuses = new PlaneStatus[] { new PlaneStatus((int)contData.PlaneStatus0), new PlaneStatus((int)contData.PlaneStatus1), 
                                                        new PlaneStatus((int)contData.PlaneStatus2), new PlaneStatus((int)contData.PlaneStatus3)};
            }
            else {
                planeStatuses = new PlaneStatus[] { new PlaneStatus((int)contData.PlaneStatus0), new PlaneStatus((int)contData.PlaneStatus1) };
            }
        }
        private void initJoystick(DiagPacket[] dataArr) {
            // Receives both the controller packet field and the per-axis array.
            joystickDiagPacket = new JoystickDiagPacket(controller, data, dataArr);
        }
        /// <summary>
        /// This empty default is always replaced by initControllerPacket during construction.
        /// </summary>
        private PlaneStatus[] planeStatuses = new PlaneStatus[0];

        /// <summary>
        /// Gets the status of each plane (four for a control master, otherwise two).
        /// </summary>
        public PlaneStatus[] PlaneStatus {
            get { return planeStatuses; }
        }
    }
}
