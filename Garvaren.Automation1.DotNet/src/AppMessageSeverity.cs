namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The severity with which a message is printed into the system log.
	/// </summary>
	/// <seealso cref="Garvaren.Automation1.DotNet.AppSubsystem.SetLogLevel(Garvaren.Automation1.DotNet.LogDestination, Garvaren.Automation1.DotNet.AppMessageSeverity)"/>
	public enum AppMessageSeverity
	{
		/// <summary>
		/// Default severity. Indicates that <see cref="Garvaren.Automation1.DotNet.AppSubsystem.SetLogLevel(Garvaren.Automation1.DotNet.LogDestination, Garvaren.Automation1.DotNet.AppMessageSeverity)"/> has not been called.
		/// </summary>
		Default = 0,

		/// <summary>
		/// This severity indicates that a message is not triggered by an error or warning condition.
		/// </summary>
		Information = 1,

		/// <summary>
		/// This severity indicates that a message is triggered by a warning condition.
		/// </summary>
		Warning = 2,

		/// <summary>
		/// This severity indicates that a message is triggered by an error condition.
		/// </summary>
		Error = 3
	}
}
