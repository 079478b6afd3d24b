/*
 * Counts and locates set bits in integer masks, formats doubles and floats with the en-US culture,
 * and queues delegates on one shared OrderedThreadPool that ClearAsynch resets.
 */
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

using Garvaren.Common;
using Garvaren.Common.Threading;
using Garvaren.A3200;


namespace Garvaren.A3200.LabVIEW
{	internal static class InternalUtilities
    {
        internal static OrderedThreadPool otp = new OrderedThreadPool();
        public static int MaskCount(int mask)
        {
            return MaskCount(mask, 32);
        }

        public static int MaskCount(int mask, int max)
        {
            int rt = 0;
            // Only the low max bits are examined, so for example mask 0b1011 counts 3.
            for (int i = 0; i < max; i++)
            {
                if ((mask & 1) != 0)
                    rt++;
                mask >>= 1;
            }
            return rt;
        }

        public static int Mask2Index(int mask)
        {
            return Mask2Index(mask, 32);
        }

        public static int Mask2Index(int mask, int max)
        {
            int j = 0;
            // Gives the index of the lowest set bit within the first max bits, so 0b1100 gives 2,
            // while 0 gives -1.
            for (int i = 1; j < max; i = i << 1)
            {
                if ((mask & i) != 0)
                    return j;
                j++;
            } return -1;
        }

        public static string AlwaysEnUsToString(object obj)
        {
            // The en-US culture writes 1.5 with a period whatever the machine's locale; other
            // types use their own ToString.
            CultureInfo enUsCulture = CultureInfo.CreateSpecificCulture("en-US");
            
            if (obj is double)
                return ((double)obj).ToString(enUsCulture);
            if (obj is float)
                return ((float)obj).ToString(enUsCulture);

            return obj.ToString();
        }
        internal static void ExecuteAsynch(ThreadStart p)
        {
            otp.Add(new MethodInvoker(p.Invoke));
        }

        internal static void ClearAsynch()
        {
            otp.Reset();
        }

    }
}
