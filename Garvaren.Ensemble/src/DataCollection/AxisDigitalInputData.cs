/*
 * Splits packed 32-bit digital input samples into three per-sample byte arrays, or wraps three
 * arrays that are already separate.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisDigitalInputData
    {
        private Int32[] input0;
        private Int32[] input1;
        private Int32[] input2;

        /// <summary>
        /// The arrays are stored as given, so later changes by the caller show through the
        /// properties.
        /// </summary>
        internal AxisDigitalInputData(Int32[] input0, Int32[] input1, Int32[] input2)
        {
            this.input0 = input0;
            this.input1 = input1;
            this.input2 = input2;
        }

        internal AxisDigitalInputData(Int32[] input)
        {
            this.input0 = new Int32[input.Length];
            this.input1 = new Int32[input.Length];
            this.input2 = new Int32[input.Length];

            for (Int32 i = 0; i < input.Length; i++)
            {
                // For example, 0x0A0B0C0D gives Input2 0x0A, Input1 0x0B and Input0 0x0D; bits 8
                // to 15 are not kept.
                this.input2[i] = (input[i] >> 24) & 0xFF;
                this.input1[i] = (input[i] >> 16) & 0xFF;
                this.input0[i] = (input[i] & 0xFF);
            }
        }

        /// <summary>
        /// Digital Input 0
        /// </summary>
        public Int32[] Input0
        {
            get { return input0; }
        }

        /// <summary>
        /// Digital Input 1
        /// </summary>
        public Int32[] Input1
        {
            get { return input1; }
        }

        /// <summary>
        /// Digital Input 2
        /// </summary>
        public Int32[] Input2
        {
            get { return input2; }
        }
    }
}
