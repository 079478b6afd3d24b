/*
 * Fixed-size generic field groups and Ed25519 point records built from field elements; every type
 * here is storage only, with no methods.
 */
using System.Runtime.InteropServices;
using Garvaren.Automation1.Chaos.NaCl.Internal.Ed25519Ref10;

namespace Garvaren.Automation1.Chaos.NaCl.Internal
{
    /// <summary>
    /// Sequential layout keeps x0..x7 in declaration order; Size sets a minimum byte size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Array8<T>
    {
        public T x0;
        public T x1;
        public T x2;
        public T x3;
        public T x4;
        public T x5;
        public T x6;
        public T x7;
    }

    /// <summary>
    /// Sixteen-field counterpart, with x0..x15 in order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Array16<T>
    {
        public T x0;
        public T x1;
        public T x2;
        public T x3;
        public T x4;
        public T x5;
        public T x6;
        public T x7;
        public T x8;
        public T x9;
        public T x10;
        public T x11;
        public T x12;
        public T x13;
        public T x14;
        public T x15;
    }
}


// these types are direct transliterations of the ref10 types
namespace Garvaren.Automation1.Chaos.NaCl.Internal.Ed25519Ref10
{
    /// <summary>
    /// Completed form: x = X/Z and y = Y/T.
    /// </summary>
    internal struct GroupElementP1P1
    {
        public FieldElement X;
        public FieldElement Y;
        public FieldElement Z;
        public FieldElement T;
    }

    /// <summary>
    /// Projective form: x = X/Z and y = Y/Z.
    /// </summary>
    internal struct GroupElementP2
    {
        public FieldElement X;
        public FieldElement Y;
        public FieldElement Z;
    }

    /// <summary>
    /// Extended form: P2 plus T, with X·Y = Z·T.
    /// </summary>
    internal struct GroupElementP3
    {
        public FieldElement X;
        public FieldElement Y;
        public FieldElement Z;
        public FieldElement T;
    }

    /// <summary>
    /// Addition operand kept precomputed: Y+X, Y−X, Z and 2d·T.
    /// </summary>
    internal struct GroupElementCached
    {
        public FieldElement YplusX;
        public FieldElement YminusX;
        public FieldElement Z;
        public FieldElement T2d;
    }
}
