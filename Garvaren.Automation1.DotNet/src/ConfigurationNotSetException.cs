namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error that occurs when the controller has no existing configuration.
	/// </summary>
	public class ConfigurationNotSetException : ConfigurationException
	{
		/// <summary>
		/// Derives from ConfigurationException, so a handler for the base type also catches this
		/// case.
		/// </summary>
		internal ConfigurationNotSetException(string message)
			: base(message) { }
	}
}
