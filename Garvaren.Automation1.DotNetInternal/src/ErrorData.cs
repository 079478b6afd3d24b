using Garvaren.Automation1.DotNet;
using Garvaren.Licensing;
using System;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Error information.
    /// </summary>
    internal struct ErrorData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorData"/> struct.
        /// </summary>
        /// <param name="code">Error code.</param>
        /// <param name="location">Error location (line number).</param>
        public ErrorData(Int32 code, Int32 location)
        {
            Code = code;
            Location = location;
        }

        /// <summary>
        /// Gets no error.
        /// </summary>
        public static ErrorData NoError
        {
            // Each call builds a new value, so changing the public fields of one copy never alters
            // what later callers get. Code and Location are both zero.
            get { return new ErrorData(0, 0); }
        }

        /// <summary>
        /// Error code.
        /// </summary>
        public Int32 Code;

        /// <summary>
        /// Error location.
        /// </summary>
        public Int32 Location;

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Null or any other type is never equal.
            if (!(obj is ErrorData))
            {
                return false;
            }

            // Defers to the operator so that Equals and == always agree.
            return this == (ErrorData)obj;
        }

        public static Boolean operator ==(ErrorData a, ErrorData b) => a.Code == b.Code &&
                                                                       a.Location == b.Location;


        public static Boolean operator !=(ErrorData a, ErrorData b) => !(a == b);
    }
}
