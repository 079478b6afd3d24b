namespace Garvaren.Automation1.Communication.Constants
{
	/// <summary>
	/// Routing opcodes as integer constants, for use in a <see cref="ClientServer.RoutingKey"/>.
	/// </summary>
	internal static class MessageOpcode
	{
		/// <summary>Requests handled by the motion controller (the SMC).</summary>
		internal const int SmartMemoryCollection = (int)Opcode.Smc;
	}
}
