using System;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Provides usage information about a specific transformation.</summary>
    public class TransformationTimes
    {
        /// <summary>Internal default constructor.</summary>
        internal TransformationTimes()
        {
        }

        /// <summary>Initializes a new instance of the TransformationTimes type.</summary>
        /// <param name="inverseAvgNs">The average execution time of an transformation inverse callback, in nanoseconds.</param>
        /// <param name="inverseMaxNs">The maximum execution time of an transformation inverse callback, in nanoseconds.</param>
        /// <param name="forwardAvgNs">The average execution time of an transformation forward callback, in nanoseconds.</param>
        /// <param name="forwardMaxNs">The maximum execution time of an transformation forward callback, in nanoseconds.</param>
        public TransformationTimes(ulong inverseAvgNs, ulong inverseMaxNs, ulong forwardAvgNs, ulong forwardMaxNs)
        {
            // All four times are in nanoseconds and are 64-bit, so long-running maximums do not
            // overflow.
            InverseAvgNs = inverseAvgNs;
            InverseMaxNs = inverseMaxNs;
            // Forward and inverse timings are kept separately, and for each one the average can
            // never be known to exceed the maximum only if the sender keeps them consistent.
            ForwardAvgNs = forwardAvgNs;
            ForwardMaxNs = forwardMaxNs;
        }

        /// <summary>The average execution time of an transformation inverse callback, in nanoseconds.</summary>
        public ulong InverseAvgNs { get; internal set; }

        /// <summary>The maximum execution time of an transformation inverse callback, in nanoseconds.</summary>
        public ulong InverseMaxNs { get; internal set; }

        /// <summary>The average execution time of an transformation forward callback, in nanoseconds.</summary>
        public ulong ForwardAvgNs { get; internal set; }

        /// <summary>The maximum execution time of an transformation forward callback, in nanoseconds.</summary>
        public ulong ForwardMaxNs { get; internal set; }
    }

    /// <summary>Provides the state of a transformation. There is one transformation for each task.</summary>
    public class TransformationStatus
    {
        /// <summary>Internal default constructor.</summary>
        internal TransformationStatus()
        {
        }

        /// <summary>Initializes a new instance of the TransformationStatus type.</summary>
        /// <param name="cTransformationTimes">Execution times of the currently active C transformations.</param>
        /// <param name="matrixTransformationTimes">Execution times of the Matrix transformation.</param>
        /// <param name="cTransformationStateArray">Array of currently active C transformations.</param>
        /// <param name="matrixTransformationStateArray">Array of currently active Matrix transformations.</param>
        public TransformationStatus(TransformationTimes cTransformationTimes, TransformationTimes matrixTransformationTimes, CTransformationState[] cTransformationStateArray, MatrixTransformationState[] matrixTransformationStateArray)
        {
            // A single timing object covers all active C transformations, while the state arrays
            // hold one entry per transformation.
            CTransformationTimes = cTransformationTimes;
            MatrixTransformationTimes = matrixTransformationTimes;
            // The arrays are kept by reference. Null replaces the empty defaults and makes the
            // _Length properties throw.
            CTransformationStateArray = cTransformationStateArray;
            MatrixTransformationStateArray = matrixTransformationStateArray;
        }

        /// <summary>Execution times of the currently active C transformations.</summary>
        public TransformationTimes CTransformationTimes { get; internal set; } = new TransformationTimes();

        /// <summary>Execution times of the Matrix transformation.</summary>
        public TransformationTimes MatrixTransformationTimes { get; internal set; } = new TransformationTimes();

        internal int CTransformationStateArray_Length
        {
            // This is the number of active C transformations, and is 0 when none are active.
            get { return CTransformationStateArray.Length; }
        }

        /// <summary>Array of currently active C transformations.</summary>
        public CTransformationState[] CTransformationStateArray { get; internal set; } = new CTransformationState[0];

        internal int MatrixTransformationStateArray_Length
        {
            // This is the number of active Matrix transformations.
            get { return MatrixTransformationStateArray.Length; }
        }

        /// <summary>Array of currently active Matrix transformations.</summary>
        public MatrixTransformationState[] MatrixTransformationStateArray { get; internal set; } = new MatrixTransformationState[0];
    }
}
