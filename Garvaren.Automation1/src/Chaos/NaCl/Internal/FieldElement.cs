namespace Garvaren.Automation1.Chaos.NaCl.Internal.Ed25519Ref10
{
    /// <summary>
    /// An element of the field of integers modulo 2^255 - 19, as the ref10 code holds it: ten
    /// signed limbs of alternately 26 and 25 bits, least significant first.
    /// </summary>
    internal struct FieldElement
    {
        internal int x0;
        internal int x1;
        internal int x2;
        internal int x3;
        internal int x4;
        internal int x5;
        internal int x6;
        internal int x7;
        internal int x8;
        internal int x9;
    }
}
