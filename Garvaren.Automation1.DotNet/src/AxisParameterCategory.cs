using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The axis parameter category.
    /// </summary>
    public sealed class AxisParameterCategory : IParameterCategory
    {
        /// <summary>
        /// All the axis parameters.
        /// </summary>
        public IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// All the axis parameter groups.
        /// </summary>
        public IReadOnlyList<ParameterGroup> AllGroups { get; }

        /// <summary>
        /// The axis index for these axis parameters.
        /// </summary>
        public int AxisIndex { get; }

        private readonly IReadOnlyDictionary<AxisParameterId, Parameter> idToParameter;

        /// <summary>
        /// Every group receives the same context key and accessor delegates, so each parameter
        /// reads and writes through the same getParameter and setParameter pair, scoped to this
        /// axis.
        /// </summary>
        internal AxisParameterCategory(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            this.AllGroups = new List<ParameterGroup>()
            {
                (this.Autofocus = new AutofocusAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.CommandShaping = new CommandShapingAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.CrossAxisFeedforward = new CrossAxisFeedforwardAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Deprecated = new DeprecatedAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Drive = new DriveAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.EnhancedThroughputModule = new EnhancedThroughputModuleAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.EnhancedTrackingControl = new EnhancedTrackingControlAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Feedback = new FeedbackAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Gantry = new GantryAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.HarmonicCancellation = new HarmonicCancellationAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Homing = new HomingAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Identification = new IdentificationAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.IO = new IOAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Motion = new MotionAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Motor = new MotorAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Protection = new ProtectionAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Servo = new ServoAxisParameterGroup(contextKey, getParameter, setParameter)),
                (this.Units = new UnitsAxisParameterGroup(contextKey, getParameter, setParameter)),
            }.AsReadOnly();

            // As in the task and system categories, the flat list is alphabetical by parameter
            // name and leaves out the Deprecated group. The Optimization group is not held: it
            // repeats the parameters of CommandShaping, CrossAxisFeedforward, EnhancedThroughputModule,
            // EnhancedTrackingControl and HarmonicCancellation, and an id may stand only once.
            this.AllParameters = this.AllGroups
                .Where(group => group != this.Deprecated)
                .SelectMany(group => group.AllParameters)
                .OrderBy(parameter => parameter.Name, StringComparer.Ordinal)
                .ToList()
                .AsReadOnly();

            // The context key doubles as the axis index.
            this.AxisIndex = contextKey;
            this.idToParameter = new ReadOnlyDictionary<AxisParameterId, Parameter>(this.AllParameters.ToDictionary((param) => (AxisParameterId)param.Id, (param) => param));
        }

        /// <summary>
        /// Gets the Parameter object using the axis parameter ID.
        /// </summary>
        /// <param name="axisParameterId">An identifier for an axis parameter.</param>
        /// <returns>The parameter object.</returns>
        public Parameter this[AxisParameterId axisParameterId]
        {
            get
            {
                if (!this.idToParameter.ContainsKey(axisParameterId))
                {
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(axisParameterId.ToString());
                }
                return this.idToParameter[axisParameterId];
            }
        }

        /// <summary>
        /// Gets the Parameter object using the axis parameter name.
        /// </summary>
        /// <param name="axisParameterName">The axis parameter name.</param>
        /// <returns>The parameter object.</returns>
        public Parameter this[string axisParameterName]
        {
            get
            {
                if (!Enum.TryParse<AxisParameterId>(axisParameterName, ignoreCase: true, out var id))
                {
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(axisParameterName);
                }
                return this[id];
            }
        }

        /// <summary>
        /// Autofocus axis parameters.
        /// </summary>
        public AutofocusAxisParameterGroup Autofocus { get; }

        /// <summary>
        /// Command shaping axis parameters.
        /// </summary>
        public CommandShapingAxisParameterGroup CommandShaping { get; }

        /// <summary>
        /// Cross axis feedforward axis parameters.
        /// </summary>
        public CrossAxisFeedforwardAxisParameterGroup CrossAxisFeedforward { get; }

        /// <summary>
        /// Deprecated axis parameters.
        /// </summary>
        public DeprecatedAxisParameterGroup Deprecated { get; }

        /// <summary>
        /// Drive axis parameters.
        /// </summary>
        public DriveAxisParameterGroup Drive { get; }

        /// <summary>
        /// Enhanced throughput module axis parameters.
        /// </summary>
        public EnhancedThroughputModuleAxisParameterGroup EnhancedThroughputModule { get; }

        /// <summary>
        /// Enhanced tracking control axis parameters.
        /// </summary>
        public EnhancedTrackingControlAxisParameterGroup EnhancedTrackingControl { get; }

        /// <summary>
        /// Feedback axis parameters.
        /// </summary>
        public FeedbackAxisParameterGroup Feedback { get; }

        /// <summary>
        /// Gantry axis parameters.
        /// </summary>
        public GantryAxisParameterGroup Gantry { get; }

        /// <summary>
        /// Harmonic cancellation axis parameters.
        /// </summary>
        public HarmonicCancellationAxisParameterGroup HarmonicCancellation { get; }

        /// <summary>
        /// Homing axis parameters.
        /// </summary>
        public HomingAxisParameterGroup Homing { get; }

        /// <summary>
        /// Identification axis parameters.
        /// </summary>
        public IdentificationAxisParameterGroup Identification { get; }

        /// <summary>
        /// IO axis parameters.
        /// </summary>
        public IOAxisParameterGroup IO { get; }

        /// <summary>
        /// Motion axis parameters.
        /// </summary>
        public MotionAxisParameterGroup Motion { get; }

        /// <summary>
        /// Motor axis parameters.
        /// </summary>
        public MotorAxisParameterGroup Motor { get; }

        /// <summary>
        /// Protection axis parameters.
        /// </summary>
        public ProtectionAxisParameterGroup Protection { get; }

        /// <summary>
        /// Servo axis parameters.
        /// </summary>
        public ServoAxisParameterGroup Servo { get; }

        /// <summary>
        /// Units axis parameters.
        /// </summary>
        public UnitsAxisParameterGroup Units { get; }

        /// <summary>
        /// Any int can be cast to the enum. IDs with no registered parameter throw through the
        /// indexer rather than returning null.
        /// </summary>
        Parameter IParameterCategory.GetByNumericId(int parameterId)
        {
            return this[(AxisParameterId)parameterId];
        }
    }
}
