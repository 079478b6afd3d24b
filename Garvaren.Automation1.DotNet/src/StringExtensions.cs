using System.Globalization;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Formatting helpers for building command text. The invariant culture keeps the decimal
    /// point a '.', whatever the culture of the calling thread.
    /// </summary>
    internal static class StringExtensions
    {
        internal static string InvariantFormat(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
