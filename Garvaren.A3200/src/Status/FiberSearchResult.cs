#pragma warning disable 1591

namespace Garvaren.A3200.Status
{
    public enum FiberSearchResult
    {
        /// <summary>
        /// Only this member is numbered by hand. Inserting or reordering any later member shifts
        /// the values of every member after it, which changes any integer already stored or
        /// exchanged.
        /// </summary>
        [CustomDisplayName("SuccessfulSearch")]
        SuccessfulSearch = 0,
        [CustomDisplayName("ThresholdNotFound")]
        ThresholdNotFound,
        [CustomDisplayName("MaxItersExceeded")]
        MaxItersExceeded,
        /// <summary>
        /// The limit members come in pairs for axes 1 to 6: NegativeLimitAxisN is 1 + 2N and
        /// PositiveLimitAxisN is 2 + 2N. For example, axis 6 gives 13 and 14.
        /// </summary>
        [CustomDisplayName("NegativeLimitAxis1")]
        NegativeLimitAxis1,
        [CustomDisplayName("PositiveLimitAxis1")]
        PositiveLimitAxis1,
        [CustomDisplayName("NegativeLimitAxis2")]
        NegativeLimitAxis2,
        [CustomDisplayName("PositiveLimitAxis2")]
        PositiveLimitAxis2,
        [CustomDisplayName("NegativeLimitAxis3")]
        NegativeLimitAxis3,
        [CustomDisplayName("PositiveLimitAxis3")]
        PositiveLimitAxis3,
        [CustomDisplayName("NegativeLimitAxis4")]
        NegativeLimitAxis4,
        [CustomDisplayName("PositiveLimitAxis4")]
        PositiveLimitAxis4,
        [CustomDisplayName("NegativeLimitAxis5")]
        NegativeLimitAxis5,
        [CustomDisplayName("PositiveLimitAxis5")]
        PositiveLimitAxis5,
        [CustomDisplayName("NegativeLimitAxis6")]
        NegativeLimitAxis6,
        [CustomDisplayName("PositiveLimitAxis6")]
        PositiveLimitAxis6,
        [CustomDisplayName("PowerSaturated")]
        PowerSaturated,
        [CustomDisplayName("PeakNotFound")]
        PeakNotFound,
        [CustomDisplayName("NoAxis1EdgesFound")]
        NoAxis1EdgesFound,
        [CustomDisplayName("NoAxis2EdgesFound")]
        NoAxis2EdgesFound,
        [CustomDisplayName("NoAxis3EdgesFound")]
        NoAxis3EdgesFound,
        [CustomDisplayName("Axis1EdgesOutOfOrder")]
        Axis1EdgesOutOfOrder,
        [CustomDisplayName("Axis2EdgesOutOfOrder")]
        Axis2EdgesOutOfOrder,
    }
}
