using System.Text;

namespace Garvaren.Automation1.Communication
{
	/// <summary>A parameter value as stored in the configuration, with flags to use the default value or to clear the stored value.</summary>
	public class ParameterConfigurationValue
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ParameterConfigurationValue()
		{
		}

		/// <summary>Initializes a new instance of the ParameterConfigurationValue type.</summary>
		/// <param name="parameterId">The parameter id.</param>
		/// <param name="contextKey">The context key of the parameter.</param>
		/// <param name="value">The parameter value as text.</param>
		/// <param name="useDefaultValue">Whether the default value is used instead of Value.</param>
		/// <param name="clearValue">Whether the stored value is cleared.</param>
		public ParameterConfigurationValue(int parameterId, int contextKey, string value, bool useDefaultValue, bool clearValue)
		{
			ParameterId = parameterId;
			ContextKey = contextKey;
			Value_String = value;
			UseDefaultValue = useDefaultValue;
			ClearValue = clearValue;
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

		/// <summary>The parameter value as text.</summary>
		public string Value_String
		{
			get { return Encoding.UTF8.GetString(Value); }
			internal set { Value = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>Whether the default value is used instead of Value.</summary>
		public bool UseDefaultValue { get; internal set; }

		/// <summary>Whether the stored value is cleared.</summary>
		public bool ClearValue { get; internal set; }
	}
}
