using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A group of parameters for configuring the communications with the controller.
    /// </summary>
    public sealed class CommunicationSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Communication";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get;  }

        /// <summary>
        /// Character to send when there is a fault on the ASCII Interface. When set to zero, this character is ignored.
        /// </summary>
        public IntegerParameter AsciiInterfaceFaultCharacter { get; }

        /// <summary>
        /// Character to send when the ASCII character interface receives an invalid character. When set to zero, this character is ignored.
        /// </summary>
        public IntegerParameter AsciiInterfaceInvalidCharacter { get; }

        /// <summary>
        /// The TCP/IP port used when communicating over Ethernet. A TCP/IP streaming connection can be made when the client opens a connection to the controller using this port. An ASCII control channel (AsciiInterfaceSetup.0 = True), or an IEEE-485.2 control channel (AsciiInterfaceSetup.1 = True) can be enabled by using the command prompt on CommandPromptPort. Any command received on this channel will initiate a connection the controller using AsciiInterfacePort. If both the ASCII and IEEE are enabled the port parameter is made up of two sequential numbers. The first number is the ASCII port number and the second is the IEEE port number.
        /// </summary>
        public IntegerParameter AsciiInterfacePort { get; }
        
        /// <summary>
        /// Setup flags for the ASCII interface. AsciiInterfaceSetup controls which interfaces are enabled. The current state of AsciiInterfaceSetup can be monitored by the AcapAsciiEnabled and AcapIEEE488Enabled application parameters.
        /// </summary>
        public IntegerParameter AsciiInterfaceSetup { get; }

        /// <summary>
        /// Character to send when the controller has successfully processed a command returned via an ASCII connection. When set to zero, this character is ignored.
        /// </summary>
        public IntegerParameter AsciiInterfaceSuccessCharacter { get; }

        /// <summary>
        /// Character to terminate messages sent with the ASCII interface. When set to zero, this character is ignored.
        /// </summary>
        public IntegerParameter AsciiInterfaceTerminatingCharacter { get; }

        /// <summary>
        /// Each parameter is built with the System context and the given key. The integer after the
        /// name is that parameter's fixed ID, so changing it points the property at a different
        /// controller setting.
        /// </summary>
        internal CommunicationSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            // The properties are assigned inside the initializer, so each property and its
            // AllParameters entry are the same object.
            var allParameters = new List<Parameter>(new Parameter[]
            {
                this.AsciiInterfaceFaultCharacter = new IntegerParameter(ControllerContext.System, contextKey, 120, "AsciiInterfaceFaultCharacter", null, 35, 127, 1, getParameter, setParameter),
                this.AsciiInterfaceInvalidCharacter = new IntegerParameter(ControllerContext.System, contextKey, 119, "AsciiInterfaceInvalidCharacter", null, 33, 127, 1, getParameter, setParameter),
                this.AsciiInterfacePort = new IntegerParameter(ControllerContext.System, contextKey, 96, "AsciiInterfacePort", null, 8000, 65535, 1, getParameter, setParameter),
                this.AsciiInterfaceSetup = new IntegerParameter(ControllerContext.System, contextKey, 100, "AsciiInterfaceSetup", null, 65536, null, null, getParameter, setParameter),
                this.AsciiInterfaceSuccessCharacter = new IntegerParameter(ControllerContext.System, contextKey, 118, "AsciiInterfaceSuccessCharacter", null, 37, 127, 1, getParameter, setParameter),
                this.AsciiInterfaceTerminatingCharacter = new IntegerParameter(ControllerContext.System, contextKey, 117, "AsciiInterfaceTerminatingCharacter", null, 10, 127, 0, getParameter, setParameter),
            });

            // Wrapping the list in a read-only view stops callers from adding or removing
            // parameters through AllParameters.
            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
