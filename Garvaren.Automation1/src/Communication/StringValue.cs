using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary> Container class to encapsulate an array of Bytes.</summary>
    public class StringValue
    {
        /// <summary>
        /// The text is held as UTF-8 bytes. Value_String converts it on each access.
        /// </summary>
        internal byte[] Value { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal StringValue()
        {
        }

        /// <summary>Initializes a new instance of the StringValue type.</summary>
        /// <param name="value">The &quot;string&quot; value of the StringValue.</param>
        public StringValue(string value)
        {
            // A null value makes the UTF-8 encoder throw, so an empty StringValue needs an empty
            // string.
            Value_String = value;
        }

        internal int Value_Length
        {
            // This is the byte length, which can exceed the character count for non-ASCII text.
            get { return Value.Length; }
        }

        /// <summary>The &quot;string&quot; value of the StringValue.</summary>
        public string Value_String
        {
            // Invalid UTF-8 in Value decodes to replacement characters instead of throwing.
            get { return Encoding.UTF8.GetString(Value); }
            internal set { Value = Encoding.UTF8.GetBytes(value); }
        }
    }
}
