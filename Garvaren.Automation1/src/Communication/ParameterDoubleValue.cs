namespace Garvaren.Automation1.Communication
{
	/// <summary>A numeric parameter value together with the parameter id and context it belongs to.</summary>
	public class ParameterDoubleValue
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ParameterDoubleValue()
		{
		}

		/// <summary>Initializes a new instance of the ParameterDoubleValue type.</summary>
		/// <param name="parameterId">The parameter id.</param>
		/// <param name="contextKey">The context key of the parameter.</param>
		/// <param name="value">The parameter value.</param>
		public ParameterDoubleValue(int parameterId, int contextKey, double value)
		{
			ParameterId = parameterId;
			ContextKey = contextKey;
			Value = value;
		}

		/// <summary>The parameter id.</summary>
		public int ParameterId { get; internal set; }

		/// <summary>The context key of the parameter.</summary>
		public int ContextKey { get; internal set; }

		/// <summary>The parameter value.</summary>
		public double Value { get; internal set; }
	}
}
