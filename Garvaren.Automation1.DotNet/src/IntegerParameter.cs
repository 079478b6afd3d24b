using System;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// A parameter of type integer.
	/// </summary>
	public sealed class IntegerParameter : Parameter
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
		/// Creates a new instance of the <see cref="IntegerParameter"/> class.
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
		internal IntegerParameter(ControllerContext controllerContext, int contextKey, int parameterId, string name,
			string customUnits, int defaultValue, int? maximumValue, int? minimumValue, Func<Parameter, object> getter,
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
		public int DefaultValue { get; }

		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		public int Value
		{
			// Convert.ToInt32 rounds a fractional value to the nearest even integer, so 2.5 reads
			// back as 2 and 3.5 as 4. It throws OverflowException outside the Int32 range.
			get => System.Convert.ToInt32(this.getter(this));
			set
			{
				// Both bounds are inclusive. For example, with min 0 and max 1 the values 0 and 1
				// pass, and -1 and 2 throw.
				if (Minimum != null && (value < Minimum))
				{
					throw new ArgumentOutOfRangeException($"The value {value} for {Name} must be greater than or equal to the minimum value of {Minimum}.");
				}
				if (Maximum != null && (value > Maximum))
				{
					throw new ArgumentOutOfRangeException($"The value {value} for {Name} must be less than or equal to the maximum value of {Maximum}.");
				}
				this.setter(this, value);
				// The flag is set only after the setter returns, so a throw leaves the flag
				// unchanged.
				this.hasBeenModified = true;
			}
		}

		/// <summary>
		/// Gets a nullable value of the maximum. Null denotes no upper bound.
		/// </summary>
		public int? Maximum { get; }

		/// <summary>
		/// Gets a nullable value of the minimum. Null denotes no lower bound.
		/// </summary>
		public int? Minimum { get; }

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

			// An exact type match is required. A boxed long or short is rejected even when its
			// value fits in an int.
			if (value.GetType() != typeof(int))
			{
				throw new InvalidCastException("The value for " + Name + " must be of type System.Int32.");
			}

			Value = (int)value;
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

			// The file path bypasses the range checks. The XElement conversion throws
			// FormatException on text such as "1.5" and OverflowException when the number is
			// outside the Int32 range.
			this.setter(this, (int)parameterElement);
			this.hasBeenModified = true;
		}
		// ========================== Internal block ends here =====================================
	}
}
