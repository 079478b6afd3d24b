/*
 * Holds a time as hour, minute and an inline DayTime string of at most four characters.
 */
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.Core
{
    internal struct TimeInfo
    {
        public int Hour;
        public int Minute;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string DayTime;
    }
}
