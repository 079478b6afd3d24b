using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Garvaren.A3200
{
    /// <summary>
    /// This class stores error information from functions making up the controller API.  A property is returned on most function calls allowing errors
    /// to be checked.  An exception is optionally thrown with error information filled in the exception helper class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ExcludeFromCodeCoverage]
    internal struct ErrorData
    {
        /// <summary>
        /// Stores the unique error code identifying the error.
        /// </summary>
        public int Code;

        /// <summary>
        /// Stores the error location.  The location can be used to lookup in a table the correct sequence of calls from the API that lead to the error.
        /// All errors strings are localized.  The table prevents localization issues.
        /// </summary>
        public int Location;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorData"/> struct.  This constructor is used preview packing in to structures that cannot be
        /// wrappedc with local types.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="location">The location.</param>
        public ErrorData(int code, int location)
        {
            Code = code;
            Location = location;
        }

        /// <summary>
        /// Stores the no error value.
        /// </summary>
        public static ErrorData NoError
        {
            // Returns a fresh value on every read. Because == compares fields, any instance with
            // code 0 and location 0, including default(ErrorData), equals NoError.
            get { return new ErrorData(0, 0); }
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public override int GetHashCode()
        { return base.GetHashCode(); }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Null and boxed values of other types are never equal, so the unboxing cast below
            // runs only on an ErrorData.
            if (!(obj is ErrorData))
            {
                return false;
            }
            return this == (ErrorData)obj;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">Tye left instance.</param>
        /// <param name="b">The right instance.</param>
        /// <returns>
        /// The boolean result of the comparison operation.
        /// </returns>
        public static bool operator ==(ErrorData a, ErrorData b)
        {
            // Both fields must match. The same code raised at different locations is unequal: (5,
            // 1) != (5, 2).
            return (a.Code == b.Code && a.Location == b.Location);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">Tye left instance.</param>
        /// <param name="b">The right instance.</param>
        /// <returns>
        /// The boolean result of the comparison operation.
        /// </returns>
        public static bool operator !=(ErrorData a, ErrorData b)
        {
            // Written in terms of == so the two operators can never disagree.
            return !(a == b);
        }
    }
}
