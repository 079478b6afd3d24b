namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to the arguments that are passed to a callback.</summary>
    public class CallbackArguments
    {
        /// <summary>Internal default constructor.</summary>
        internal CallbackArguments()
        {
        }

        /// <summary>Initializes a new instance of the CallbackArguments type.</summary>
        /// <param name="integers">0-based array of integer values for the callback function to use.</param>
        /// <param name="reals">0-based array of real values for the callback function to use.</param>
        /// <param name="strings">0-based array of StringValues for the callback function to use.</param>
        public CallbackArguments(long[] integers, double[] reals, StringValue[] strings)
        {
            // The three arrays are independent and kept by reference. They can differ in length.
            Integers = integers;
            Reals = reals;
            Strings = strings;
        }

        internal int Integers_Length
        {
            // This is the number of integer arguments.
            get { return Integers.Length; }
        }

        /// <summary>0-based array of integer values for the callback function to use.</summary>
        public long[] Integers { get; internal set; } = new long[0];

        internal int Reals_Length
        {
            // This is the number of real arguments.
            get { return Reals.Length; }
        }

        /// <summary>0-based array of real values for the callback function to use.</summary>
        public double[] Reals { get; internal set; } = new double[0];

        internal int Strings_Length
        {
            // This is the number of string arguments.
            get { return Strings.Length; }
        }

        /// <summary>0-based array of StringValues for the callback function to use.</summary>
        public StringValue[] Strings { get; internal set; } = new StringValue[0];
    }
}
