namespace Garvaren.Automation1.Communication
{
    /// <summary> Class to store information relating to an asynchronous command.</summary>
    public class AsyncCommand
    {
        /// <summary>Internal default constructor.</summary>
        internal AsyncCommand()
        {
        }

        /// <summary>Initializes a new instance of the AsyncCommand type.</summary>
        /// <param name="command">The async command to run.</param>
        /// <param name="arg1">The most significant 32 bits of the program label, if the command would be a StartAt command.</param>
        /// <param name="arg2">The least significant 32 bits of the program label, if the command would be a StartAt command.</param>
        /// <param name="arg3">The reserved argument for an async command.</param>
        public AsyncCommand(uint command, uint arg1, uint arg2, uint arg3)
        {
            // Arg1 and Arg2 together form a 64-bit program label for StartAt. For example, a label
            // of 0x0000000100000002 gives Arg1 = 1 and Arg2 = 2.
            Command = command;
            Arg1 = arg1;
            Arg2 = arg2;
            Arg3 = arg3;
        }

        /// <summary>The async command to run.</summary>
        public uint Command { get; internal set; }

        /// <summary>The most significant 32 bits of the program label, if the command would be a StartAt command.</summary>
        public uint Arg1 { get; internal set; }

        /// <summary>The least significant 32 bits of the program label, if the command would be a StartAt command.</summary>
        public uint Arg2 { get; internal set; }

        /// <summary>The reserved argument for an async command.</summary>
        public uint Arg3 { get; internal set; }
    }

    /// <summary> Class to store information relating to the responses for an asynchronous command.</summary>
    public class AsyncResponse
    {
        /// <summary>Internal default constructor.</summary>
        internal AsyncResponse()
        {
        }

        /// <summary>Initializes a new instance of the AsyncResponse type.</summary>
        /// <param name="resp0">Is 1 when the transmission went through and 0 when there is a failure with transmission.</param>
        /// <param name="resp1">Is the controller response to the executed async command.</param>
        /// <param name="resp2">Is 1 when the async command was successfully executed and 0 for failure.</param>
        /// <param name="resp3">The reserved response for an async command.</param>
        public AsyncResponse(uint resp0, uint resp1, uint resp2, uint resp3)
        {
            // Resp0 reports transmission and Resp2 reports execution. Both must be 1 for the
            // command to have run successfully.
            Resp0 = resp0;
            Resp1 = resp1;
            Resp2 = resp2;
            Resp3 = resp3;
        }

        /// <summary>Is 1 when the transmission went through and 0 when there is a failure with transmission.</summary>
        public uint Resp0 { get; internal set; }

        /// <summary>Is the controller response to the executed async command.</summary>
        public uint Resp1 { get; internal set; }

        /// <summary>Is 1 when the async command was successfully executed and 0 for failure.</summary>
        public uint Resp2 { get; internal set; }

        /// <summary>The reserved response for an async command.</summary>
        public uint Resp3 { get; internal set; }
    }
}
