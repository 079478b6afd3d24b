namespace Garvaren.Ensemble.LabVIEW.Commands
{
	/// <summary>
	/// Names, in [ItemsSource], the controller's axis names as the choices for an axis-name
	/// parameter.
	/// </summary>
	public class AxisItemsSource
	{
	}

	/// <summary>
	/// Names, in [ItemsSource], the controller's axis names and the empty name for all axes as the
	/// choices for an axis-name parameter.
	/// </summary>
	public class AxisItemsSourceWithAllAxes
	{
	}

	/// <summary>
	/// Values shared by the parameters of the command categories.
	/// </summary>
	public static class ParameterManager
	{
		/// <summary>
		/// The axis number that stands for all axes.
		/// </summary>
		public const int AllAxes = -1;
	}
}
