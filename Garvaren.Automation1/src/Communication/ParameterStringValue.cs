using System.Text;

namespace Garvaren.Automation1.Communication
{
	/// <summary>A text parameter value together with the parameter id and context it belongs to.</summary>
	public class ParameterStringValue
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ParameterStringValue()
		{
		}

		/// <summary>Initializes a new instance of the ParameterStringValue type.</summary>
		/// <param name="parameterId">The parameter id.</param>
		/// <param name="contextKey">The context key of the parameter.</param>
		/// <param name="value">The parameter value.</param>
		public ParameterStringValue(int parameterId, int contextKey, string value)
		{
			ParameterId = parameterId;
			ContextKey = contextKey;
			Value_String = value;
		}

		/// <summary>The parameter id.</summary>
		public int ParameterId { get; internal set; }

		/// <summary>The context key of the parameter.</summary>
		public int ContextKey { get; internal set; }

		internal byte[] Value { get; set; } = new byte[0];

		internal int Value_Length
		{
			get { return Value.Length; }
		}

		/// <summary>The parameter value.</summary>
		public string Value_String
		{
			get { return Encoding.UTF8.GetString(Value); }
			internal set { Value = Encoding.UTF8.GetBytes(value); }
		}
	}
}
