using Garvaren.Automation1.Communication;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A subset of <see cref="DotNet.SystemParameters"/> that are the same for all axes.
    /// </summary>
    public sealed class SystemParameterCategory : IParameterCategory
    {
        private readonly IReadOnlyDictionary<SystemParameterId, Parameter> idToParameter;

        internal SystemParameterCategory(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Each group is created inside this list and also kept in its own property, so the
            // groups in AllGroups and the properties are the same instances.
            AllGroups = new List<ParameterGroup>
            {
                (Communication = new CommunicationSystemParameterGroup(contextKey, getParameter, setParameter)),
                (DataCollection = new DataCollectionSystemParameterGroup(contextKey, getParameter, setParameter)),
                (Deprecated = new DeprecatedSystemParameterGroup(contextKey, getParameter, setParameter)),
                (IFOV = new IFOVSystemParameterGroup(contextKey, getParameter, setParameter)),
                (MotionHealth = new MotionHealthSystemParameterGroup(contextKey, getParameter, setParameter)),
                (Programming = new ProgrammingSystemParameterGroup(contextKey, getParameter, setParameter)),
                (Protection = new ProtectionSystemParameterGroup(contextKey, getParameter, setParameter)),
                (Transformation = new TransformationSystemParameterGroup(contextKey, getParameter, setParameter))
            }.AsReadOnly();

            // Only these parameters can be found by id or name; the Deprecated group is in
            // AllGroups, but none of its parameters are listed here.
            AllParameters = new List<Parameter>()
            {
                Communication.AsciiInterfaceFaultCharacter,
                Communication.AsciiInterfaceInvalidCharacter,
                Communication.AsciiInterfacePort,
                Communication.AsciiInterfaceSetup,
                Communication.AsciiInterfaceSuccessCharacter,
                Communication.AsciiInterfaceTerminatingCharacter,
                DataCollection.DataCollectionItems,
                DataCollection.DataCollectionPoints,
                Programming.DependentSpeedScaleFactor,
                Programming.EnabledTasks,
                Protection.FaultAckMoveOutOfLimit,
                Programming.GlobalIntegers,
                Programming.GlobalReals,
                Programming.GlobalStrings,
                IFOV.IfovConfigurations,
                IFOV.IfovMaximumTime,
                Programming.PrimaryUnitsMapping,
                Protection.RequiredAxes,
                Programming.SecondaryUnitsName,
                Programming.SecondaryUnitsScaleFactor,
                MotionHealth.SignalLogAxes,
                MotionHealth.SignalLogFaultMaskTrigger,
                MotionHealth.SignalLogItems,
                MotionHealth.SignalLogPointsAfterTrigger,
                MotionHealth.SignalLogPointsBeforeTrigger,
                MotionHealth.SignalLogSamplePeriod,
                MotionHealth.SignalLogSetup,
                MotionHealth.SignalLogTasks,
                Protection.SoftwareEmergencyStopInput,
                Protection.SoftwareExternalFaultInput,
                Transformation.TransformationEnableMode,
                Transformation.TransformationExecutionOrder
            }.AsReadOnly();

            // ToDictionary throws on a repeated id, so every entry in AllParameters must have a
            // different id.
            idToParameter = new System.Collections.ObjectModel.ReadOnlyDictionary<SystemParameterId, Parameter>(AllParameters.ToDictionary(param => (SystemParameterId) param.Id, param => param));
        }

        /// <summary>
        /// Retrieves all SystemParameters
        /// </summary>
        public IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Retrieves all SystemParameterGroups
        /// </summary>
        public IReadOnlyList<ParameterGroup> AllGroups { get; }

        /// <summary>
        /// Retrieves the system parameter for the given SystemParameterId.
        /// </summary>
        /// <param name="systemParameterId">The system parameter id.</param>
        /// <returns>The system parameter for the given system parameter id.</returns>
        /// <exception cref="Garvaren.Automation1.Communication.ControllerException">The system parameter id is not supported on the controller.</exception>
        public Parameter this[SystemParameterId systemParameterId]
        {
            get
            {
                // An id that exists in the enum but is not in AllParameters still fails here, with
                // the same error as an unknown id.
                if (!idToParameter.ContainsKey(systemParameterId))
                {
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(systemParameterId.ToString());
                }

                return idToParameter[systemParameterId];
            }
        }

        /// <summary>
        /// Retrieves the system parameter for the given system parameter name, case-insensitively.
        /// </summary>
        /// <param name="systemParameterName">The system parameter name.</param>
        /// <returns>The system parameter for the given system parameter name.</returns>
        /// <exception cref="Garvaren.Automation1.Communication.ControllerException">The given name does not map to any system parameter id supported on the controller.</exception>
        public Parameter this[string systemParameterName]
        {
            get
            {
                // Enum.TryParse also accepts numeric strings, such as "5", and comma-separated
                // names, so input other than a single parameter name can still reach the id
                // lookup.
                if (!Enum.TryParse(systemParameterName, ignoreCase: true, out SystemParameterId systemParameterId))
                {
                    throw ExceptionResolver.ArgumentException_API_ParameterDoesNotExist(systemParameterName);
                }

                // Going through the id indexer means a name that parses but has no registered
                // parameter gets the same error as an unknown name.
                return this[systemParameterId];
            }
        }

        /// <summary>
        /// The collection of communication parameters.
        /// </summary>
        public CommunicationSystemParameterGroup Communication { get; }

        /// <summary>
        /// The collection of data collection parameters.
        /// </summary>
        public DataCollectionSystemParameterGroup DataCollection { get; }

        /// <summary>
        /// The collection of deprecated parameters.
        /// </summary>
        public DeprecatedSystemParameterGroup Deprecated { get; }

        /// <summary>
        /// The collection of IFOV parameters.
        /// </summary>
        public IFOVSystemParameterGroup IFOV { get; }

        /// <summary>
        /// The collection of motion health parameters.
        /// </summary>
        public MotionHealthSystemParameterGroup MotionHealth { get; }

        /// <summary>
        /// The collection of programming parameters.
        /// </summary>
        public ProgrammingSystemParameterGroup Programming { get; }

        /// <summary>
        /// The collection of protection parameters.
        /// </summary>
        public ProtectionSystemParameterGroup Protection { get; }

        /// <summary>
        /// The collection of transformation parameters.
        /// </summary>
        public TransformationSystemParameterGroup Transformation { get; }

        /// <summary>
        /// The numeric id is cast straight to the enum; a number with no matching parameter is
        /// rejected by the id indexer.
        /// </summary>
        Parameter IParameterCategory.GetByNumericId(int parameterId) => this[(SystemParameterId)parameterId];
    }
}
