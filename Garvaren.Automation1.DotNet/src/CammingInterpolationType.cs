/*
 * Maps the two camming interpolation choices, linear and cubic spline, to 0 and 1.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum CammingInterpolationType
    {
        Linear = 0,
        CubicSpline = 1,
    }
}
