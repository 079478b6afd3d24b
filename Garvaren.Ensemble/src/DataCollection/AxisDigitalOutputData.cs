/*
 * Splits packed 32-bit digital output samples into three per-sample byte values, or stores three
 * ready-made arrays, exposing them as Output0 to Output2.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Digital output data
    /// </summary>
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisDigitalOutputData
    {
        private Int32[] output0;
        private Int32[] output1;
        private Int32[] output2;

        /// <summary>
        /// The three arrays are kept by reference, so they are not copied and their lengths need
        /// not match.
        /// </summary>
        internal AxisDigitalOutputData(Int32[] digitalOutput0, Int32[] digitalOutput1, Int32[] digitalOutput2)
        {
            this.output0 = digitalOutput0;
            this.output1 = digitalOutput1;
            this.output2 = digitalOutput2;
        }

		internal AxisDigitalOutputData(Int32[] output)
        {
            this.output0 = new Int32[output.Length];
            this.output1 = new Int32[output.Length];
            this.output2 = new Int32[output.Length];

            for (Int32 i = 0; i < output.Length; i++)
            {
                // Byte 3 goes to Output2, byte 2 to Output1 and byte 0 to Output0, each masked to
                // 0 to 255; byte 1 is dropped. For example, 0x11223344 gives 0x11, 0x22 and 0x44.
                this.output2[i] = (output[i] >> 24) & 0xFF;
                this.output1[i] = (output[i] >> 16) & 0xFF;
                this.output0[i] = (output[i] & 0xFF);
            }
        }

        /// <summary>
        /// Digital Output 0
        /// </summary>
        public Int32[] Output0
        {
            get { return output0; }
        }

        /// <summary>
        /// Digitial Output 1
        /// </summary>
        public Int32[] Output1
        {
            get { return output1; }
        }

        /// <summary>
        /// Digital Output 2
        /// </summary>
        public Int32[] Output2
        {
            get { return output2; }
        }
    }
}
