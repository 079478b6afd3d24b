using System;
using System.Globalization;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Information;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Base class for command categories.
	/// </summary>
	public class CommandCategory
	{
		private readonly Controller controller;
		private readonly AxisSelectionEnumerator axisEnumerator;
		private readonly int taskNumber;

		internal CommandCategory(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
		{
			this.controller = controller;
			this.taskNumber = taskNumber;
			this.axisEnumerator = axisEnumerator;
		}

		/// <summary>
		/// Stores the controller instance.
		/// </summary>
		internal Controller Controller
		{
			get { return this.controller; }
		}

		/// <summary>
		/// Stores the currently selected axes.
		/// </summary>
		internal AxisSelectionEnumerator AxisEnumerator
		{
			get { return this.axisEnumerator; }
		}

		/// <summary>
		/// Stores the task number.
		/// </summary>
		internal int TaskNumber
		{
			get { return this.taskNumber; }
		}

		/// <summary>
		/// Converts a command enumeration to its base object value.
		/// </summary>
		/// <param name="value"> The enumeration to convert. </param>
		/// <returns> The underlying type value of the enumeration. </returns>
		internal object EnumToBase(Enum value)
		{
			// The result is boxed as the enum's underlying integral type, for example Int32 for an
			// int-backed enum, not as the enum type itself.
			return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
		}

		/// <summary>
		/// Converts axis name to axis number.
		/// </summary>
		/// <param name="name"> Axis name to look up. </param>
		/// <returns> The axis number. </returns>
		internal int ConvertToAxisNumber(string name)
		{
			// Looks the name up in the controller's axis collection by name; what happens for an
			// unknown name depends on that collection's indexer.
			return ((INamedConstantCollection<AxisInfo, string>)this.controller.Information.Axes)[name].Number;
		}


		/// <summary>
		/// Converts an object to the culture-invariant string representation. This method overrides the current thread's CultureInfo property with a CultureInfo that always uses homogenous settings.
		/// </summary>
		/// <param name="obj"> The object to convert. </param>
		internal string ToString(object obj)
		{
			// Formatting does not follow the current thread culture, so numbers sent in commands
			// keep the same decimal separator on every machine.
			return InternalUtilities.AlwaysEnUsToString(obj);
		}

		/// <summary>
		/// Converts a <see cref="PsoMode"/> to its position synchronized output specific command. This is special because the "FIRE CONTINUOUS" command requires a space, unlike other commands which use multi-word enumerations.
		/// </summary>
		/// <param name="psoMode"> The PSO mode. </param>
		/// <returns> The string representation of the PSO mode enumeration. </returns>
		internal string ToString(PsoMode psoMode)
		{
			switch (psoMode)
			{
				//Only this enumeration cannot use underscores. 
				case PsoMode.FireContinuous:
					// The command text must contain a space here, while every other mode is sent
					// as its enum name unchanged.
					return "FIRE CONTINUOUS";
				default:
					return psoMode.ToString();
			}
		}

		/// <summary>
		/// Converts a boolean value to 0 or 1.
		/// </summary>
		/// <param name="obj">A boolean value to convert.</param>
		/// <returns><code>0</code> if false, <code>1</code> if true.</returns>
		internal string ToString(bool obj)
		{
			// Commands expect 1 and 0, not the "True" and "False" that bool.ToString gives.
			if (obj)
				return "1";
			return "0";
		}

		/// <summary>
		/// Converts an object to its integer representation. Performs strict type checking.
		/// </summary>
		/// <param name="obj">The plain object to convert.</param>
		/// <returns>The integer representation of the object.</returns>
		internal int ToInt(object obj)
		{
			// This is an unboxing cast, so only a boxed int passes; a boxed long, short or enum
			// throws InvalidCastException.
			return (int)obj;
		}

		/// <summary>
		/// Converts an object to its <see cref="EthernetStatus"/> representation. The object becomes the underlying type of <see cref="EthernetStatus"/> and is then cast to the <see cref="EthernetStatus"/> type. In principle, this results in <c>(EthernetStatus)(Int32)obj</c>.
		/// </summary>
		/// <param name="value">The object to convert.</param>
		/// <returns>The converted <see cref="EthernetStatus"/> object.</returns>
		internal EthernetStatus BaseToEthernetStatus(object value)
		{
			return (EthernetStatus)Convert.ChangeType(value, Enum.GetUnderlyingType(typeof(EthernetStatus)), CultureInfo.InvariantCulture);
		}
	}
}
