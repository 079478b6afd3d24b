using System.Text;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// An error as it travels in a message: the error id, a numeric token and a text token held as
	/// UTF-8 bytes.
	/// </summary>
	public class RequestException
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal RequestException()
		{
		}

		/// <summary>Initializes a new instance of the RequestException type.</summary>
		/// <param name="errorId">The error id; 0 means no error.</param>
		/// <param name="integerToken0">The numeric detail of the error.</param>
		/// <param name="stringToken0">The text detail of the error.</param>
		public RequestException(int errorId, int integerToken0, string stringToken0)
		{
			ErrorId = errorId;
			IntegerToken0 = integerToken0;
			StringToken0_String = stringToken0;
		}

		/// <summary>Gets the error id.</summary>
		public int ErrorId { get; internal set; }

		/// <summary>Gets the numeric detail of the error.</summary>
		public int IntegerToken0 { get; internal set; }

		internal byte[] StringToken0 { get; set; } = new byte[0];

		internal int StringToken0_Length
		{
			get { return StringToken0.Length; }
		}

		/// <summary>Gets the text detail of the error.</summary>
		public string StringToken0_String
		{
			get { return Encoding.UTF8.GetString(StringToken0); }
			internal set { StringToken0 = Encoding.UTF8.GetBytes(value); }
		}
	}
}
