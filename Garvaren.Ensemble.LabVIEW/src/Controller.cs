using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.LabVIEW.Commands;

namespace Garvaren.Ensemble.LabVIEW
{
	/// <summary>
	/// The controller that LabVIEW creates: it connects the library controller and hands out the
	/// command categories built on it.
	/// </summary>
	public class Controller
	{
		/// <summary>
		/// Connects and takes the first controller found.
		/// </summary>
		public Controller()
			: this(0)
		{
		}

		/// <summary>
		/// Connects and takes the controller at the given index among those found. Connecting
		/// again ends any earlier session, as the library's Connect does.
		/// </summary>
		/// <param name="controllerIndex">Zero-based index of the controller.</param>
		public Controller(int controllerIndex)
		{
			controller = Garvaren.Ensemble.Controller.Connect()[controllerIndex];
			root = new RootCommands(this);
		}

		/// <summary>
		/// Gets the information of the connected controller.
		/// </summary>
		public ControllerInformation Information
		{
			get
			{
				return controller.Information;
			}
		}

		/// <summary>
		/// Gets the root command category.
		/// </summary>
		public RootCommands Root
		{
			get
			{
				return root;
			}
		}

		/// <summary>
		/// Gets the command categories for the given axes (zero-based).
		/// </summary>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		public AxesRootCommands SelectAxes(int[] axisIndexes)
		{
			return new AxesRootCommands(this, Commands.TaskNumber,
				new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(controller, axisIndexes, "axisIndexes"));
		}

		/// <summary>
		/// Retrieves one diagnostics packet of the controller.
		/// </summary>
		public ControllerDiagPacket RetrieveDiagnostics()
		{
			return new ControllerDiagPacket(controller.DataCollection.RetrieveDiagnostics());
		}

		/// <summary>
		/// Disconnects from all controllers.
		/// </summary>
		public void Disconnect()
		{
			Garvaren.Ensemble.Controller.Disconnect();
		}

		/// <summary>
		/// The library commands that the command categories send their text through.
		/// </summary>
		internal Garvaren.Ensemble.Commands.RootCommands Commands
		{
			get
			{
				return controller.Commands;
			}
		}

		/// <summary>
		/// The library controller, where the command categories select axes.
		/// </summary>
		public static implicit operator Garvaren.Ensemble.Controller(Controller controller)
		{
			return controller.controller;
		}

		Garvaren.Ensemble.Controller controller;
		RootCommands root;
	}
}
