/*
 * Pairs a negative and a positive limit location for each of six axes. Axis n gets 2n-1 and 2n, so
 * axis 3 is 5 and 6.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FiberErrorErrorLocation : int
    {
        NegativeLimitAxis1 = 1,
        PositiveLimitAxis1 = 2,
        NegativeLimitAxis2 = 3,
        PositiveLimitAxis2 = 4,
        NegativeLimitAxis3 = 5,
        PositiveLimitAxis3 = 6,
        NegativeLimitAxis4 = 7,
        PositiveLimitAxis4 = 8,
        NegativeLimitAxis5 = 9,
        PositiveLimitAxis5 = 10,
        NegativeLimitAxis6 = 11,
        PositiveLimitAxis6 = 12,
    }
}
