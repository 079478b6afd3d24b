/*
 * Holds a variable's value in a separate field for each kind, from char to string.
 */
namespace Garvaren.Ensemble.Tasks
{
    internal struct IntrinsicVal
    {
        public char CharValue;
        public int IntValue;
        public long LongValue;
        public float FloatValue;
        public double DoubleValue;
        public string StringValue;
    }
}
