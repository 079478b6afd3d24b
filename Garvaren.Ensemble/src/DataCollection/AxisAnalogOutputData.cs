/*
 * Holds two analog output channels per sample as Double arrays, filled either by unpacking two
 * Singles from each Double or by copying two separate Single arrays.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Analog Output data
    /// </summary>
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisAnalogOutputData
    {
        private double[] output0;
        private double[] output1;

        internal AxisAnalogOutputData(Double[] data)
        {
            this.output0 = new Double[data.Length];
            this.output1 = new Double[data.Length];

            for (Int32 i = 0; i < data.Length; i++)
            {
                // The 8 bytes of each sample split in two: bytes 0 to 3 are read as Output0 and
                // bytes 4 to 7 as Output1, in BitConverter's machine byte order.
                Byte[] tmp = BitConverter.GetBytes(data[i]);
                this.output0[i] = BitConverter.ToSingle(tmp, 0);
                this.output1[i] = BitConverter.ToSingle(tmp, 4);
            }
        }

		internal AxisAnalogOutputData(Single[] analogOutput0, Single[] analogOutput1)
        {
            this.output0 = new Double[analogOutput0.Length];
            this.output1 = new Double[analogOutput1.Length];

            // Each Single is widened to Double during the copy, and each channel keeps the length
            // of its own source.
            Array.Copy(analogOutput0, this.output0, analogOutput0.Length);
            Array.Copy(analogOutput1, this.output1, analogOutput1.Length);
        }

        /// <summary>
        /// Analog Output 0
        /// </summary>
        public Double[] Output0
        {
            get { return output0; }
        }

        /// <summary>
        /// Analog Output 1
        /// </summary>
        public Double[] Output1
        {
            get { return output1; }
        }
    }
}
