namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents a type of configuration that can be stored on a controller.
	/// </summary>
	public abstract class ConfigurationItem
	{
		/// <summary>
		/// Returns a byte representation of this item.
		/// </summary>
		/// <returns>Returns a byte representation of this item.</returns>
		internal abstract byte[] GetBytes();
	}
}
