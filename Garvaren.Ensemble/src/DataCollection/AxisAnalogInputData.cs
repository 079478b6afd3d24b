/*
 * Holds two analog input channels per sample as Double arrays, built either by splitting packed
 * Double samples or by widening two Single arrays.
 */
using System;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Analog Input data
    /// </summary>
#warning CLSCompliant false
    [CLSCompliant(false)]
    public class AxisAnalogInputData
    {
        private double[] input0;
        private double[] input1;

        internal AxisAnalogInputData(Double[] data)
        {
            this.input0 = new Double[data.Length];
            this.input1 = new Double[data.Length];

            for (Int32 i = 0; i < data.Length; i++)
            {
                // Each 8-byte Double carries two Singles: bytes 0 to 3 become Input0 and bytes 4
                // to 7 become Input1, read in the machine byte order that BitConverter uses.
                Byte[] tmp = BitConverter.GetBytes(data[i]);
                this.input0[i] = BitConverter.ToSingle(tmp, 0);
                this.input1[i] = BitConverter.ToSingle(tmp, 4);
            }
        }

		internal AxisAnalogInputData(Single[] analogInput0, Single[] analogInput1)
        {
            this.input0 = new Double[analogInput0.Length];
            this.input1 = new Double[analogInput1.Length];

            // Array.Copy widens each Single to Double; the two channels can differ in length
            // because each is sized from its own source.
            Array.Copy(analogInput0, this.input0, analogInput0.Length);
            Array.Copy(analogInput1, this.input1, analogInput1.Length);
        }

        /// <summary>
        /// Analog Input 0
        /// </summary>
        public Double[] Input0
        {
            get { return input0; }
        }

        /// <summary>
        /// Analog Input 1
        /// </summary>
        public Double[] Input1
        {
            get { return input1; }
        }
    }
}
