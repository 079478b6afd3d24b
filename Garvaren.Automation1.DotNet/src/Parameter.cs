using System;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The base class for all Parameters. A parameter represents pieces of data that exist on an A1 controller.
    /// </summary>
    public abstract class Parameter
    {
        /// <summary>
        /// The ID of the parameter.
        /// </summary>
        public abstract int Id { get; }

        /// <summary>
        /// The name of the parameter.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// The default value of the parameter as a native data type.
        /// </summary>
        public object DefaultValue { get { return GetDefaultValue(); } }

        /// <summary>
        /// The value of the parameter as a native data type.
        /// </summary>
        public object Value { get { return GetValue();} set { SetValue(value); } }

        /// <summary>
        /// The context and key locate the parameter on the controller; the key is an index within
        /// that context.
        /// </summary>
        internal abstract ControllerContext ControllerContext { get; }

        internal abstract int ContextKey { get; }

        internal abstract bool HasBeenModified { get; }
        
        /// <summary>
        /// Resets the parameter back to its default value.
        /// </summary>
        public abstract void ResetValue();

        internal abstract object GetDefaultValue();

        internal abstract object GetValue();

        internal abstract void SetValue(object value);

        internal abstract void SetValueFromFile(XElement parameterElement);
    }

    /// <summary>
    /// Class that represents a controller string parameter.
    /// </summary>
    public sealed class StringParameter : Parameter
    {
        /// <summary>
        /// Pluggable storage: when no getter or setter is passed, the value lives only in
        /// localValue on this object.
        /// </summary>
        private readonly Func<Parameter, object> getter;
        private readonly Action<Parameter, object> setter;

        private object localValue;
        private bool hasBeenModified;

        /// <summary>
        /// An empty or whitespace-only formatRegex means no format check is applied to values.
        /// </summary>
        internal StringParameter(ControllerContext controllerContext, int contextKey, int parameterId, string name, string defaultValue, string formatRegex, Func<Parameter, object> getter, Action<Parameter, object> setter)
        {
            ControllerContext = controllerContext;
            ContextKey = contextKey;
            Id = parameterId;
            Name = name;

            DefaultValue = defaultValue;
            Format = string.IsNullOrWhiteSpace(formatRegex) ? null : new Regex(formatRegex);

            // Cannot set one without the other.
            this.getter = getter ?? (p => localValue);
            // Each fallback is chosen on its own, so a getter with no setter reads from elsewhere
            // while writes go only to localValue.
            this.setter = setter ?? ((p, val) => localValue = val);

            // Seeds the local store so an unbacked parameter reads its default before any write.
            localValue = defaultValue;
        }

        /// <inheritdoc/>
        public override int Id { get; }

        /// <inheritdoc/>
        public override string Name { get; }

        /// <summary>
        /// The default value of the parameter.
        /// </summary>
        public new string DefaultValue { get; }

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        public new string Value
        {
            get
            {
                // Convert.ToString turns a null from the getter into an empty string, so this
                // property never returns null.
                return Convert.ToString(getter(this));
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // IsMatch succeeds on any substring match unless the pattern itself is anchored,
                // so an unanchored format accepts extra characters.
                if (Format != null && !Format.IsMatch(value))
                {
                    throw new FormatException("The value '" + value + "' for " + Name + " does not match the required format.");
                }
                setter(this, value);
                // Set only after the setter returns, so a throwing setter leaves the modified flag
                // unchanged.
                hasBeenModified = true;
            }
        }

        /// <summary>
        /// The required format of the parameter.
        /// </summary>
        public Regex Format { get; }

        internal override ControllerContext ControllerContext { get; }

        internal override int ContextKey { get; }

        internal override bool HasBeenModified { get { return hasBeenModified; } }

        /// <inheritdoc/>
        public override void ResetValue()
        {
            // Goes through the Value setter, so the default must also pass Format and must not be
            // null, or the reset throws before the flag is cleared.
            Value = DefaultValue;
            // Must follow the assignment, because the Value setter has just set the flag to true.
            hasBeenModified = false;
        }

        internal override object GetDefaultValue()
        {
            return DefaultValue;
        }

        internal override object GetValue()
        {
            return Value;
        }

        internal override void SetValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // An exact type check, so a value that merely converts to string is rejected rather
            // than converted.
            if (value.GetType() != typeof(string))
            {
                throw new InvalidCastException("The value for " + Name + " must be of type System.String.");
            }

            Value = (string) value;
        }

        internal override void SetValueFromFile(XElement parameterElement)
        {
            if (parameterElement == null)
            {
                throw new ArgumentNullException("parameterElement");
            }

            // Bypasses the Format check, so values loaded from a file are stored even when they
            // would fail the Value setter. The cast reads the element's text content.
            setter(this, (string)parameterElement);
            hasBeenModified = true;
        }
    }
}
