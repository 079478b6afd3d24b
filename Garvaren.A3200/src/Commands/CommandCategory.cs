/*
 * Base for command groups: stores the controller, task number and axis selection supplied at
 * construction, and offers helpers that turn values into command text. Numbers are formatted with
 * the en-US culture through InternalUtilities, and exponent notation is rewritten as a power
 * expression. Booleans become 1 or 0, and some enum values become fixed keyword strings.
 */
namespace Garvaren.A3200.Commands
{
    using System;
    using Garvaren.A3200.Information;

    /// <summary>
    /// Base category for a list of commands.
    /// </summary>
    public class CommandCategory
    {
        #region Fields

        private readonly Controller controller;

        private readonly AxisSelectionEnumerator axisEnumerator;

        private readonly int taskNumber;
        #endregion

        #region Constructors

        internal CommandCategory(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
        {
            this.controller = controller;
            this.taskNumber = taskNumber;
            this.axisEnumerator = axisEnumerator;
        }

        #endregion

        #region Properties

        internal Controller Controller
        {
            get { return this.controller; }
        }

        internal AxisSelectionEnumerator AxisEnumerator
        {
            get { return this.axisEnumerator; }
        }

        internal int TaskNumber
        {
            get { return this.taskNumber; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the enum boxed as its underlying integral type, so an enum backed by byte comes
        /// back as a byte and formats as a number instead of a member name.
        /// </summary>
        internal object EnumToBase(Enum value)
        {
            return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
        }

        internal int ConvertToAxisNumber(string name)
        {
            return this.controller.Information.Axes[name].Number;
        }

        internal string ToString(object obj)
        {
            return InternalUtilities.AlwaysEnUsToString(obj);
        }

        /// <summary>
        /// The two listed modes need spaced keyword text; every other mode uses its enum member
        /// name.
        /// </summary>
        internal string ToString(PsoMode psoMode)
        {
            switch (psoMode)
            {
                case PsoMode.FireContinuous:
                    return "FIRE CONTINUOUS";
                case PsoMode.ArmPwm:
                    return "ARM PWM";
                default:
                    return psoMode.ToString();
            }
        }

        internal string ToString(bool obj)
        {
            return obj ? "1" : "0";
        }

        /// <summary>
        /// Unboxing cast: the argument must be a boxed int exactly, or an InvalidCastException is
        /// thrown.
        /// </summary>
        internal int ToInt(object obj)
        {
            return (int)obj;
        }

        internal string ToString(Double value)
        {
            return this.ReplaceExponent(InternalUtilities.AlwaysEnUsToString(value));
        }

        internal string ToString(Single value)
        {
            return this.ReplaceExponent(InternalUtilities.AlwaysEnUsToString(value));
        }

        internal string ReplaceExponent(string value)
        {
            // Return if there is no exponent.
            if (value.Contains("E") == false)
            {
                return value;
            }

            // Example: "1.5E-07" becomes "(1.5*(10**(-07)))"; the three added closing parentheses
            // match the three opened.
            return "(" + value.Replace("E", "*(10**(") + ")))";
        }

        /// <summary>
        /// Chooses the keyword for the cam-table wrap option.
        /// </summary>
        internal string LoadCamWrap(bool Wrap)
        {
            return Wrap ? "WRAP" : "NOWRAP";
        }

        #endregion
    }
}
