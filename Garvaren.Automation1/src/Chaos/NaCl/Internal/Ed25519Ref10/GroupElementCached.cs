using System.Runtime.CompilerServices;

namespace Chaos.NaCl.Internal.Ed25519Ref10
{
    /// <summary>
    /// Represents a cached precomputed point (Y+X,Y-X,Z,T2d) on curve 25519
    /// </summary>
    internal struct GroupElementCached
    {
        /// <summary>
        /// Y+X and Y-X are stored ready-made so an addition with this point saves those steps; T2d
        /// holds T multiplied by twice the curve constant d.
        /// </summary>
        public FieldElement YplusX;
        public FieldElement YminusX;
        public FieldElement Z;
        public FieldElement T2d;
    }
}
