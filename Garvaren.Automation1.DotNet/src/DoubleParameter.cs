using System;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// A parameter of type double.
	/// </summary>
	public sealed class DoubleParameter : Parameter
	{
		private readonly Func<Parameter, object> getter;
		private readonly Action<Parameter, object> setter;
		/// <summary>
		/// This value is used only when no getter or setter is supplied. It holds the boxed value
		/// so the fallback lambdas can read and write it.
		/// </summary>
		private object localValue;
		private bool hasBeenModified;

		// ========================== Internal block starts here ===================================
		/// <summary>
		/// Creates a new instance of the <see cref="DoubleParameter"/> class.
		/// </summary>
		/// <param name="controllerContext">The parameter context.</param>
		/// <param name="contextKey">The context key.</param>
		/// <param name="parameterId">The id of the parameter.</param>
		/// <param name="name">The name of the parameter.</param>
		/// <param name="customUnits">The unit type of the parameter.</param>
		/// <param name="defaultValue">The default value of the parameter.</param>
		/// <param name="maximumValue">The maximum value of the parameter.</param>
		/// <param name="minimumValue">The minimum value of the parameter.</param>
		/// <param name="getter">The function to get the parameter's value.</param>
		/// <param name="setter">The action to set the parameter's value.</param>
		internal DoubleParameter(ControllerContext controllerContext, int contextKey, int parameterId, string name,
			string customUnits, double defaultValue, double? maximumValue, double? minimumValue, Func<Parameter, object> getter,
			Action<Parameter, object> setter)
		{
			ControllerContext = controllerContext;
			ContextKey = contextKey;

			Id = parameterId;
			Name = name;
			Units = customUnits;
			DefaultValue = defaultValue;
			Maximum = maximumValue;
			Minimum = minimumValue;
			// When the getter or setter is null, the parameter falls back to local storage, and
			// the value never reaches a controller.
			this.getter = getter ?? ((p)=>localValue);
			this.setter = setter ?? ((p,val)=> { localValue = val;});
			// Local storage starts at the default, so an unset parameter reads back its default
			// through the fallback getter.
			localValue = defaultValue;
		}
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the ID of the parameter.
		/// </summary>
		public override int Id { get; }

		/// <summary>
		/// Gets the name of the parameter.
		/// </summary>
		public override string Name { get; }

		/// <summary>
		/// Gets the units of the parameter.
		/// </summary>
		public string Units { get; }

		// ========================== Internal block starts here ===================================
		/// <summary>
		/// Gets the controller context of where the parameter is located.
		/// </summary>
		internal override ControllerContext ControllerContext { get; }

		/// <summary>
		/// Gets the context key of where the parameter is located.
		/// </summary>
		internal override int ContextKey { get; }

		/// <summary>
		/// Gets whether the value was modified from the default.
		/// </summary>
		internal override bool HasBeenModified { get { return this.hasBeenModified; } }
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the default value of the parameter.
		/// </summary>
		public double DefaultValue { get; }

		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		public double Value
		{
			get => System.Convert.ToDouble(this.getter(this));
			set
			{
				// A comparison with a null bound is false, but the explicit null check states the
				// intent. NaN passes both checks, because every comparison with NaN is false.
				if (Minimum != null && (value < Minimum))
				{
					throw new ArgumentOutOfRangeException($"The value {value} for {Name} must be greater than or equal to the minimum value of {Minimum}.");
				}
				if (Maximum != null && (value > Maximum))
				{
					throw new ArgumentOutOfRangeException($"The value {value} for {Name} must be less than or equal to the maximum value of {Maximum}.");
				}
				this.setter(this, value);
				// The flag is set only after the setter returns. If the range check or the setter
				// throws, the flag stays unchanged.
				this.hasBeenModified = true;
			}
		}

		/// <summary>
		/// Gets a nullable value of the maximum. Null denotes no upper bound.
		/// </summary>
		public double? Maximum { get; }

		/// <summary>
		/// Gets a nullable value of the minimum. Null denotes no lower bound.
		/// </summary>
		public double? Minimum { get; }

		/// <summary>
		/// Resets the value of the parameter to the default value.
		/// </summary>
		public override void ResetValue()
		{
			// This goes through the Value setter, so the default is range-checked and written
			// through the setter. The flag is cleared afterwards because the setter just set it.
			Value = DefaultValue;
			this.hasBeenModified = false;
		}

		// ========================== Internal block starts here ===================================
		/// <summary>
		/// Gets the default value of the parameter.
		/// </summary>
		/// <returns>Returns the default value.</returns>
		internal override object GetDefaultValue()
		{
			return DefaultValue;
		}

		/// <summary>
		/// Gets the value of the parameter.
		/// </summary>
		/// <returns>Returns the value.</returns>
		internal override object GetValue()
		{
			return Value;
		}

		/// <summary>
		/// Sets the value to the parameter.
		/// </summary>
		/// <param name="value">The value to set.</param>
		internal override void SetValue(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			// An exact type match is required. A boxed float or int is rejected here even though
			// it would convert to double without loss.
			if (value.GetType() != typeof(double))
			{
				throw new InvalidCastException("The value for " + Name + " must be of type System.Double.");
			}

			Value = (double)value;
		}

		/// <summary>
		/// Sets the value of the parameter from a parameter file.
		/// </summary>
		/// <param name="parameterElement">The parameter file element.</param>
		internal override void SetValueFromFile(XElement parameterElement)
		{
			if (parameterElement == null)
			{
				throw new ArgumentNullException(nameof(parameterElement));
			}

			// The file path bypasses the Minimum and Maximum checks, so out-of-range values from a
			// file reach the setter. The XElement explicit conversion throws FormatException on
			// text that is not a number.
			this.setter(this, (double)parameterElement);
			this.hasBeenModified = true;
		}
		// ========================== Internal block ends here =====================================
	}
}
