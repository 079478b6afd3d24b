using System.Runtime.CompilerServices;

namespace Chaos.NaCl.Internal.Ed25519Ref10
{
    /// <summary>
    /// Represents a nearly computed point (X,Y,Z,T) on curve 25519, satisfying T is X*Y/Z
    /// </summary>
    internal struct GroupElementP3
    {
        /// <summary>
        /// T is kept equal to X*Y/Z so additions can use it without a division; any code that
        /// changes X, Y or Z must update T too.
        /// </summary>
        public FieldElement X;
        public FieldElement Y;
        public FieldElement Z;
        public FieldElement T;
    }
}
