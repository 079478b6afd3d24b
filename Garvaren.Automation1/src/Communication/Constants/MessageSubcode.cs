namespace Garvaren.Automation1.Communication.Constants
{
	/// <summary>
	/// Routing subcodes as integer constants, named after their opcode and request, for use in a
	/// <see cref="ClientServer.RoutingKey"/>.
	/// </summary>
	internal static class MessageSubcode
	{
		internal const int SmartMemoryCollection_VariableSetGlobalStrings = (int)SmcSubcode.VariableSetGlobalStrings;
		internal const int SmartMemoryCollection_ParameterGetDoubles = (int)SmcSubcode.ParameterGetDoubles;
		internal const int SmartMemoryCollection_ParameterSetDoubles = (int)SmcSubcode.ParameterSetDoubles;
		internal const int SmartMemoryCollection_ParameterGetStrings = (int)SmcSubcode.ParameterGetStrings;
		internal const int SmartMemoryCollection_ParameterSetStrings = (int)SmcSubcode.ParameterSetStrings;
	}
}
