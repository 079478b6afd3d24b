using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameters pertaining to protection.
    /// </summary>
    public sealed class ProtectionSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Protection";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Flag to enable a fault to be cleared when the axis returns into the allowed motion range.
        /// </summary>
        public IntegerParameter FaultAckMoveOutOfLimit { get; }

        /// <summary>
        /// A bitfield defining which axes must be in the group at all times not to trigger an E-Stop fault. Typically it is equal to Group parameter.
        /// </summary>
        public IntegerParameter RequiredAxes { get; }

        /// <summary>
        /// Must be defined the input number that supply software emergency stop. Software E-Stop act as regular hardware E-stop but it can be controlled through user program.
        /// </summary>
        public IntegerParameter SoftwareEmergencyStopInput { get; }

        /// <summary>
        ///  Must be defined which input corresponds to software external fault. Note, invalid input specified here will result in not aborting motion identified with SoftwareExternalFault parameter.
        /// </summary>
        public IntegerParameter SoftwareExternalFaultInput { get; }

        /// <summary>
        /// All four parameters use the System context. RequiredAxes passes null for two numeric
        /// arguments, while the other three pass numbers.
        /// </summary>
        internal ProtectionSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // Each property is assigned inside the initializer, so it is the same object that
            // AllParameters exposes.
            var allParameters = new List<Parameter>(new Parameter[]
            {
                this.FaultAckMoveOutOfLimit = new IntegerParameter(ControllerContext.System, contextKey, 279, "FaultAckMoveOutOfLimit", null, 1, 1, 0, getParameter, setParameter),
                this.RequiredAxes = new IntegerParameter(ControllerContext.System, contextKey, 101, "RequiredAxes", null, 0, null, null, getParameter, setParameter),
                this.SoftwareEmergencyStopInput = new IntegerParameter(ControllerContext.System, contextKey, 493, "SoftwareEmergencyStopInput", null, 0, null, 0, getParameter, setParameter),
                this.SoftwareExternalFaultInput = new IntegerParameter(ControllerContext.System, contextKey, 348, "SoftwareExternalFaultInput", null, 0, null, 0, getParameter, setParameter),
            });

            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
