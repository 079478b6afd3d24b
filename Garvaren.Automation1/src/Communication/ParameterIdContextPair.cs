namespace Garvaren.Automation1.Communication
{
	/// <summary>Names one parameter value: the parameter id and the context (axis, task or system) it belongs to.</summary>
	public class ParameterIdContextPair
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ParameterIdContextPair()
		{
		}

		/// <summary>Initializes a new instance of the ParameterIdContextPair type.</summary>
		/// <param name="parameterId">The parameter id.</param>
		/// <param name="contextKey">The context key of the parameter.</param>
		public ParameterIdContextPair(int parameterId, int contextKey)
		{
			ParameterId = parameterId;
			ContextKey = contextKey;
		}

		/// <summary>The parameter id.</summary>
		public int ParameterId { get; internal set; }

		/// <summary>The context key of the parameter.</summary>
		public int ContextKey { get; internal set; }
	}
}
