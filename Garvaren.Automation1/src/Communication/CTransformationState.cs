namespace Garvaren.Automation1.Communication
{
    /// <summary>Represents an active C transformation state.</summary>
    public class CTransformationState
    {
        /// <summary>Internal default constructor.</summary>
        internal CTransformationState()
        {
        }

        /// <summary>Initializes a new instance of the CTransformationState type.</summary>
        /// <param name="name">The name of the transformation.</param>
        /// <param name="isEnabled">Whether the transformation is currently enabled.</param>
        /// <param name="rate">Supported by Model .</param>
        /// <param name="inputAxisMap">The axes that the transformation uses for inputs.</param>
        /// <param name="outputAxisMap">The axes that the transformation assigns outputs to.</param>
        /// <param name="relatedAxes">Supported by Model .</param>
        /// <param name="errorCallbackFunction">The function name registered as an error callback.</param>
        /// <param name="errorCallbackReturnValue">The return value from the error callback function. Zero if the error callback ran successfully.</param>
        public CTransformationState(byte[] name, bool isEnabled, uint rate, uint[] inputAxisMap, uint[] outputAxisMap, uint[] relatedAxes, byte[] errorCallbackFunction, int errorCallbackReturnValue)
        {
            // Unlike the configuration entry, the name and callback function are exposed as raw
            // bytes here, with no _String decoding.
            Name = name;
            IsEnabled = isEnabled;
            // Rate is stored as a raw uint.
            Rate = rate;
            InputAxisMap = inputAxisMap;
            OutputAxisMap = outputAxisMap;
            RelatedAxes = relatedAxes;
            // The bytes are stored as given; no decoding or terminator handling happens here.
            ErrorCallbackFunction = errorCallbackFunction;
            // Zero means the error callback ran successfully; any other value is the callback's
            // own return code.
            ErrorCallbackReturnValue = errorCallbackReturnValue;
        }

        internal int Name_Length
        {
            // This is the byte length of the name.
            get { return Name.Length; }
        }

        /// <summary>The name of the transformation.</summary>
        public byte[] Name { get; internal set; } = new byte[0];

        /// <summary>Whether the transformation is currently enabled.</summary>
        public bool IsEnabled { get; internal set; }

        /// <summary>Supported by Model .</summary>
        public uint Rate { get; internal set; }

        internal int InputAxisMap_Length
        {
            // These _Length properties throw if a null array was passed to the constructor.
            get { return InputAxisMap.Length; }
        }

        /// <summary>The axes that the transformation uses for inputs.</summary>
        public uint[] InputAxisMap { get; internal set; } = new uint[0];

        internal int OutputAxisMap_Length
        {
            get { return OutputAxisMap.Length; }
        }

        /// <summary>The axes that the transformation assigns outputs to.</summary>
        public uint[] OutputAxisMap { get; internal set; } = new uint[0];

        internal int RelatedAxes_Length
        {
            // This is the count of related axes.
            get { return RelatedAxes.Length; }
        }

        /// <summary>Supported by Model .</summary>
        public uint[] RelatedAxes { get; internal set; } = new uint[0];

        internal int ErrorCallbackFunction_Length
        {
            // This is the byte length of the callback function name.
            get { return ErrorCallbackFunction.Length; }
        }

        /// <summary>The function name registered as an error callback.</summary>
        public byte[] ErrorCallbackFunction { get; internal set; } = new byte[0];

        /// <summary>The return value from the error callback function. Zero if the error callback ran successfully.</summary>
        public int ErrorCallbackReturnValue { get; internal set; }
    }
}
