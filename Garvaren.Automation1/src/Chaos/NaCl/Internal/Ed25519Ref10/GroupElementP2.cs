using System.Runtime.CompilerServices;

namespace Chaos.NaCl.Internal.Ed25519Ref10
{
    /// <summary>
    /// Represents a partially computed point (X,Y,Z) on curve 25519
    /// </summary>
    internal struct GroupElementP2
    {
        /// <summary>
        /// The affine point is X/Z, Y/Z; a Z of zero does not describe a usable point.
        /// </summary>
        public FieldElement X;
        public FieldElement Y;
        public FieldElement Z;
    }
}
