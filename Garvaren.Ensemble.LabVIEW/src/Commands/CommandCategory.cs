using System;
using Garvaren.Ensemble.Commands;
using EnCommands = Garvaren.Ensemble.Commands;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
	/// <summary>
	/// Provides a common base for command categories.
	/// </summary>
	public class CommandCategory
	{
		#region Constructor

		/// <summary>
		/// Launches a category, prepopulated with the controller and axes.
		/// </summary>
		/// <param name="controller">The controller to link the commands to.</param>
		/// <param name="taskNumber">The task number to link the commands to.</param>
		/// <param name="axisEnumerator">The axes to link the commands to.</param>
		internal CommandCategory(Controller controller, int taskNumber,
			EnCommands.AxisSelectionEnumerator axisEnumerator)
		{
			this.controller = controller;
			this.taskNumber = taskNumber;
			this.axisEnumerator = axisEnumerator;
		}

		#endregion
		#region Properties

		/// <summary>
		/// The controller to link the commands to.
		/// </summary>
		internal Controller Controller
		{
			get
			{
				return controller;
			}
		}

		/// <summary>
		/// The axes to link the commands to.
		/// </summary>
		internal EnCommands.AxisSelectionEnumerator AxisEnumerator
		{
			get
			{
				return axisEnumerator;
			}
		}

		/// <summary>
		/// Gets the task number.
		/// </summary>
		internal int TaskNumber
		{
			get
			{
				return taskNumber;
			}
		}

		#endregion
		#region Helper Methods

		/// <summary>
		/// Returns the enum boxed as its underlying integral type, so an enum backed by byte comes
		/// back as a boxed byte, not an int.
		/// </summary>
		internal object EnumToBase(Enum value)
		{
			return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
		}

		/// <summary>
		/// Formats an object as a string to be inserted into commands.  The string will use en-US
		/// formatting, regardless of the calling thread.
		/// </summary>
		/// <param name="obj">Object to convert to a string.</param>
		/// <returns>String representation of the input object.</returns>
		internal string ToString(object obj)
		{
			// A double such as 2.5 is written as "2.5" even when the calling thread's culture uses
			// a decimal comma.
			return InternalUtilities.AlwaysEnUsToString(obj);
		}

		/// <summary>
		/// This is an unboxing cast, so it succeeds only for a boxed int; a boxed long, short or
		/// byte throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		internal int ToInt(object obj)
		{
			return (int)obj;
		}

		/// <summary>
		/// Internal helper method.
		/// </summary>
		/// <param name="name">name of the axis to convert</param>
		/// <returns>Axis number</returns>
		internal int ConvertToAxisNumber(string name)
		{
			return this.controller.Information.Axes[name].Number;
		}

		internal EnCommands.EthernetStatus BaseToEthernetStatus(object value)
		{
			return (EnCommands.EthernetStatus)Enum.ToObject(typeof(EnCommands.EthernetStatus), value);
		}

		#endregion
		#region Fields

		Controller controller;
		Garvaren.Ensemble.Commands.AxisSelectionEnumerator axisEnumerator;
        int taskNumber;

		#endregion
	}
}
