/*
 * Packs and unpacks runs of virtual binary I/O bits that the controller stores in 16-bit words.
 * Both public methods first work out the span of whole words that covers the requested bits and
 * read that span through the supplied get delegate. A read then pulls the requested bits out of
 * those words. A write changes only the requested bits and sends the whole span back through the
 * set delegate, so other bits in the first and last word keep their values. Error codes from the
 * delegates are raised through ExceptionResolver.
 */
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Variables
{
    internal static class CoreVirtualIOHelper
    {
        public static bool[] ChunkBinaryRead(Controller c, VirtualBinaryGetSetDelegate getDelegate, int start, int count)
        {
            short[] shortData = chunkBinaryReadInternal(c, getDelegate, start, count);
            return word2boolTrim(shortData, start % 16, count);
        }

        /// <summary>
        /// Word span example: start 20 and count 20 give startShort 1, startBit 4 and endShort 1 +
        /// 24/16 = 2. Because 24 % 16 is 8, extra is 1, so two words (1 and 2) are read, covering
        /// bits 16 to 47.
        /// </summary>
        private static short[] chunkBinaryReadInternal(Controller c, VirtualBinaryGetSetDelegate getDelegate, int start, int count)
        {
            int startShort = start / 16;
            int startBit = start % 16;
            int endShort = startShort + (startBit + count) / 16;
            int extra = ((startBit + count) % 16) == 0 ? 0 : 1;

            var data = new short[(endShort + extra) - startShort];
            ExceptionResolver.ResolveThrow(c, getDelegate(c.Handle.Value, startShort, data, data.Length));
            return data;
        }

        public static void ChunkBinaryWrite(Controller c, VirtualBinaryGetSetDelegate getDelegate, VirtualBinaryGetSetDelegate setDelegate, bool[] data, int startBit)
        {
            // The words are read before they are modified so that bits outside the written range,
            // but in the same words, are written back unchanged.
            short[] shortData = chunkBinaryReadInternal(c, getDelegate, startBit, data.Length);
            copyBoolsToShorts(shortData, data, startBit % 16);
            ExceptionResolver.ResolveThrow(c, setDelegate(c.Handle.Value, startBit / 16, shortData, shortData.Length));
        }

        private static void copyBoolsToShorts(short[] destData, bool[] sourceData, int start)
        {
            for (int i = 0; i < sourceData.Length; i++)
            {
                // Bit i sits at offset start + i, counted from the first word read, so both the
                // word index and the bit within that word come from that sum.
                int shortBit = (i + start) % 16;
                int index = (i + start) / 16;
                int currentValue = sourceData[i] ? destData[index] | (1 << shortBit) : destData[index] & ~(1 << shortBit);
                // Masking to 16 bits keeps the bit pattern when the short is stored back; with bit
                // 15 set, the stored short is negative.
                destData[index] = (short)(currentValue & 0xFFFF);
            }
        }

        private static bool[] word2boolTrim(short[] data, int startBit, int bitCount)
        {
            var retVal = new bool[bitCount];
            for (int i = 0; i < bitCount; i++)
            {
                // data[0] is the word that contains startBit, so each position is counted from
                // startBit inside that first word.
                int startShort = (startBit + i) / 16;
                int shortBit = (startBit + i) % 16;
                retVal[i] = (data[startShort] & (1 << shortBit)) != 0;
            }

            return retVal;
        }
    }
}
