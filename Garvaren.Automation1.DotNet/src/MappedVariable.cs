namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// A simple class for holding and referencing Industrial Ethernet Variables on the controller.
	/// </summary>
	internal class MappedVariable
	{
		#region Internal Constructors

		/// <summary>
		/// The index is stored as given, so ArrayIndex is never null when created here and scalars
		/// carry -1.
		/// </summary>
		internal MappedVariable(string name, int index, int statusItem, int dataSignal, int argument)
		{
			this.Name = name;
			this.ArrayIndex = index;
			this.StatusItem = statusItem;
			this.DataSignal = dataSignal;
			this.Argument = argument;
		}

		#endregion Internal Constructors

		#region Internal Properties

		/// <summary>
		/// Gets the name of the variable.
		/// </summary>
		internal string Name { get; }

		/// <summary>
		/// Gets the variable array index.
		/// </summary>
		internal int? ArrayIndex { get; }

		/// <summary>
		/// These hold the raw integer values of SystemStatusItem and SystemDataSignal, for a lookup
		/// packed by GetArgument.
		/// </summary>
		internal int StatusItem { get; }

		internal int DataSignal { get; }

		internal int Argument { get; }

		#endregion Internal Properties
	}
}
