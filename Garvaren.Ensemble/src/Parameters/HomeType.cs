/*
 * Homing modes with readable labels, numbered 0 to 4 in order of declaration.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum HomeType
    {
        [CustomDisplayName("Home Past Limit to Marker")]
        PastLimittoMarker,
        [CustomDisplayName("Home to Limit and Reverse to Marker")]
        ToLimitandReversetoMarker,
        [CustomDisplayName("Home to Marker Only")]
        ToMarkerOnly,
        [CustomDisplayName("Home to Limit Only")]
        ToLimitOnly,
        [CustomDisplayName("Home at Current Position")]
        AtCurrentPosition,
        /// <summary>
        /// Set to 6 explicitly, which leaves 5 unassigned, so casting 5 gives no named mode.
        /// </summary>
        [CustomDisplayName("Home at Current Position Absolute")]
        AtCurrentPositionAbsolute = 6
    }
}
