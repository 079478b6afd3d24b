using System;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Represents an active Matrix transformation state.</summary>
    public class MatrixTransformationState
    {
        /// <summary>Internal default constructor.</summary>
        internal MatrixTransformationState()
        {
        }

        /// <summary>Initializes a new instance of the MatrixTransformationState type.</summary>
        /// <param name="index">Supported by Model .</param>
        /// <param name="isEnabled">Supported by Model .</param>
        /// <param name="rate">Supported by Model .</param>
        /// <param name="argumentAxes">Supported by Model .</param>
        /// <param name="inputAxisMap">Supported by Model .</param>
        /// <param name="outputAxisMap">Supported by Model .</param>
        /// <param name="relatedAxes">Supported by Model .</param>
        public MatrixTransformationState(uint index, bool isEnabled, uint rate, uint[] argumentAxes, uint[] inputAxisMap, uint[] outputAxisMap, uint[] relatedAxes)
        {
            // All fields are stored as given. The four axis arrays are kept by reference.
            Index = index;
            IsEnabled = isEnabled;
            Rate = rate;
            // ArgumentAxes is separate from the input and output maps. No relation between them is
            // enforced.
            ArgumentAxes = argumentAxes;
            InputAxisMap = inputAxisMap;
            OutputAxisMap = outputAxisMap;
            RelatedAxes = relatedAxes;
        }

        /// <summary>Supported by Model .</summary>
        public uint Index { get; internal set; }

        /// <summary>Supported by Model .</summary>
        public bool IsEnabled { get; internal set; }

        /// <summary>Supported by Model .</summary>
        public uint Rate { get; internal set; }

        internal int ArgumentAxes_Length
        {
            // This is the element count of ArgumentAxes.
            get { return ArgumentAxes.Length; }
        }

        /// <summary>Supported by Model .</summary>
        public uint[] ArgumentAxes { get; internal set; } = new uint[0];

        internal int InputAxisMap_Length
        {
            // This is the element count of InputAxisMap.
            get { return InputAxisMap.Length; }
        }

        /// <summary>Supported by Model .</summary>
        public uint[] InputAxisMap { get; internal set; } = new uint[0];

        internal int OutputAxisMap_Length
        {
            // This is the element count of OutputAxisMap.
            get { return OutputAxisMap.Length; }
        }

        /// <summary>Supported by Model .</summary>
        public uint[] OutputAxisMap { get; internal set; } = new uint[0];

        internal int RelatedAxes_Length
        {
            // This is the element count of RelatedAxes.
            get { return RelatedAxes.Length; }
        }

        /// <summary>Supported by Model .</summary>
        public uint[] RelatedAxes { get; internal set; } = new uint[0];
    }
}
