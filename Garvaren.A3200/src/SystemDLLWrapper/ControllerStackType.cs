namespace Garvaren.A3200.SystemDLLWrapper
{
	/// <summary>
	/// The stacks that status items are read from, numbered like the parameter contexts.
	/// </summary>
	internal enum ControllerStackType : short
	{
		Axis = 0,
		Task = 1,
		SystemProfile = 2,
	}

	/// <summary>
	/// Kinds of interrupt that the communication service registers.
	/// </summary>
	internal static class AerIntCommType_enum
	{
		/// <summary>
		/// An asynchronous event raised by a task, such as a callback.
		/// </summary>
		internal const int ASYNCEVENT = 0;
	}
}
