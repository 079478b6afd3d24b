/*
 * Builds the parameter groups for one task and exposes their parameters through a single flat list
 * and three lookups. The constructor hands the same context key and the same get/set delegates to
 * every group, then picks parameters out of the finished groups, so the groups must exist before
 * the list is filled. The list is then turned into a dictionary keyed by each parameter's id. The
 * enum indexer, the name indexer and the numeric-id method all end in that dictionary, so a
 * parameter can only be found if it is in AllParameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The task parameter category.
    /// </summary>
    public sealed class TaskParameterCategory : IParameterCategory
    {
        /// <summary>
        /// All the task parameters.
        /// </summary>
        public IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// All the task parameter groups.
        /// </summary>
        public IReadOnlyList<ParameterGroup> AllGroups { get; }

        /// <summary>
        /// The task index for these task parameters.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Built once from AllParameters and never changed afterwards, so it holds exactly the
        /// parameters in that list and no others.
        /// </summary>
        private readonly IReadOnlyDictionary<TaskParameterId, Parameter> idToParameter;

        /// <summary>
        /// The context key serves as both the task index and the key each group stores in its
        /// parameters. The two delegates are passed through unchanged, so reads and writes on every
        /// parameter in this category use the same callbacks.
        /// </summary>
        internal TaskParameterCategory(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Each group is assigned to its property inside the initializer. Those properties are
            // read by the next statement, so this block has to run first.
            this.AllGroups = new List<ParameterGroup>(new ParameterGroup[]
            {
                this.Deprecated = new DeprecatedTaskParameterGroup(contextKey, getParameter, setParameter),
                this.Identification = new IdentificationTaskParameterGroup(contextKey, getParameter, setParameter),
                this.Joystick = new JoystickTaskParameterGroup(contextKey, getParameter, setParameter),
                this.Motion = new MotionTaskParameterGroup(contextKey, getParameter, setParameter),
                this.Programming = new ProgrammingTaskParameterGroup(contextKey, getParameter, setParameter),
                this.Protection = new ProtectionTaskParameterGroup(contextKey, getParameter, setParameter),
            }).AsReadOnly();

            // Parameters are named one by one from the groups rather than gathered from each
            // group's AllParameters. The Deprecated group contributes none. A parameter added to a
            // group is only reachable through the indexers once it is also listed here.
            this.AllParameters = new List<Parameter>
            {
                this.Motion.CoordinatedAccelLimitSetup,
                this.Motion.CoordinatedMoveDurationMinimum,
                this.Motion.CutterTolerance,
                this.Motion.DefaultCoordinatedAccelLimit,
                this.Motion.DefaultCoordinatedCircularAccelLimit,
                this.Motion.DefaultCoordinatedRampMode,
                this.Motion.DefaultCoordinatedRampRate,
                this.Motion.DefaultCoordinatedRampTime,
                this.Motion.DefaultCoordinatedRampType,
                this.Motion.DefaultCoordinatedSCurvePercentage,
                this.Motion.DefaultCoordinatedSpeed,
                this.Motion.DefaultDependentCoordinatedAccelLimit,
                this.Motion.DefaultDependentCoordinatedRampRate,
                this.Motion.DefaultDependentCoordinatedSpeed,
                this.Motion.DefaultSpindleSpeed,
                this.Motion.DefaultTaskMotionMode,
                this.Motion.DefaultTaskTargetMode,
                this.Motion.DefaultTaskTimeUnits,
                this.Motion.DefaultTaskWaitMode,
                this.Programming.ExecuteNumLines,
                this.Programming.ExecuteNumLinesAfterMove,
                this.Motion.FeedholdInput,
                this.Motion.FeedholdSetup,
                this.Joystick.JoystickAxesSelect,
                this.Joystick.JoystickInput0,
                this.Joystick.JoystickInput0Deadband,
                this.Joystick.JoystickInput0MaxVoltage,
                this.Joystick.JoystickInput0MinVoltage,
                this.Joystick.JoystickInput1,
                this.Joystick.JoystickInput1Deadband,
                this.Joystick.JoystickInput1MaxVoltage,
                this.Joystick.JoystickInput1MinVoltage,
                this.Joystick.JoystickInput2,
                this.Joystick.JoystickInput2Deadband,
                this.Joystick.JoystickInput2MaxVoltage,
                this.Joystick.JoystickInput2MinVoltage,
                this.Joystick.JoystickInterlock,
                this.Joystick.JoystickSpeedSelect,
                this.Motion.MaxLookaheadMoves,
                this.Motion.MaxRetraceMoves,
                this.Motion.MfoAnalogInput,
                this.Motion.MfoAnalogMaxVoltage,
                this.Motion.MfoAnalogMinVoltage,
                this.Motion.MfoAnalogStep,
                this.Motion.MfoMaximum,
                this.Motion.MfoMinimum,
                this.Motion.MotionInterpolationMode,
                this.Motion.MotionUpdateRate,
                this.Motion.RadiusCorrectionThreshold,
                this.Motion.RadiusErrorThreshold,
                this.Motion.SpindleAxis,
                this.Motion.SpindleMsoInput,
                this.Programming.StackSize,
                this.Programming.StringStackSize,
                this.Protection.TaskErrorAbortAxes,
                this.Programming.TaskIntegers,
                this.Identification.TaskName,
                this.Programming.TaskReals,
                this.Protection.TaskStopAbortAxes,
                this.Programming.TaskStrings,
                this.Protection.TaskTerminationAxes
            }.AsReadOnly();

            // The same value passed to every group above, which ties each group's parameters to
            // this task.
            this.TaskIndex = contextKey;
            // ToDictionary throws if two listed parameters share an id, so a duplicate entry in
            // the list above makes the constructor fail. The key is the parameter's numeric id
            // cast to TaskParameterId.
            this.idToParameter = new ReadOnlyDictionary<TaskParameterId, Parameter>(this.AllParameters.ToDictionary((param) => (TaskParameterId)param.Id, (param) => param));
        }

        /// <summary>
        /// Gets the Parameter object using the task parameter ID.
        /// </summary>
        /// <param name="taskParameterId">An identifier for a task parameter.</param>
        /// <returns>The parameter object.</returns>
        public Parameter this[TaskParameterId taskParameterId]
        {
            get
            {
                // This check runs before the dictionary read, so an unknown id raises the
                // library's parameter-does-not-exist error and not the dictionary's own exception.
                if (!this.idToParameter.ContainsKey(taskParameterId))
                {
                    // For an id with no enum name, ToString gives the number, so the message shows
                    // a value such as "999".
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(taskParameterId.ToString());
                }
                return this.idToParameter[taskParameterId];
            }
        }

        /// <summary>
        /// Gets the Parameter object using the task parameter name.
        /// </summary>
        /// <param name="taskParameterName">The task parameter name.</param>
        /// <returns>The parameter object.</returns>
        public Parameter this[string taskParameterName]
        {
            get
            {
                // Enum.TryParse also accepts numeric strings. For example, "5" parses to
                // (TaskParameterId)5 even if no member has that value, and is then rejected by the
                // id indexer if no parameter has that id. A null or unmatched name makes TryParse
                // return false.
                if (!Enum.TryParse<TaskParameterId>(taskParameterName, ignoreCase: true, out var id))
                {
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(taskParameterName);
                }
                // Goes through the id indexer so both lookup paths share one existence check and
                // one error.
                return this[id];
            }
        }

        /// <summary>
        /// Deprecated task parameters.
        /// </summary>
        public DeprecatedTaskParameterGroup Deprecated { get; }

        /// <summary>
        /// Identification task parameters.
        /// </summary>
        public IdentificationTaskParameterGroup Identification { get; }

        /// <summary>
        /// Gets the joystick task parameters.
        /// </summary>
        public JoystickTaskParameterGroup Joystick { get; }

        /// <summary>
        /// Motion task parameters.
        /// </summary>
        public MotionTaskParameterGroup Motion { get; }

        /// <summary>
        /// Programming task parameters.
        /// </summary>
        public ProgrammingTaskParameterGroup Programming { get; }

        /// <summary>
        /// Protection task parameters.
        /// </summary>
        public ProtectionTaskParameterGroup Protection { get; }

        /// <summary>
        /// This implementation is explicit, so it is reachable only through IParameterCategory. The
        /// int is cast without a range check, so any value reaches the id indexer, which throws
        /// when no parameter has that id.
        /// </summary>
        Parameter IParameterCategory.GetByNumericId(int parameterId)
        {
            return (Parameter)this[(TaskParameterId)parameterId];
        }
    }
}
