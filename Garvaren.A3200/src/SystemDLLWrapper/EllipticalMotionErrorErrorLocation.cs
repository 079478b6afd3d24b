/*
 * Lists three ellipse error locations, 1 to 3, with no member at zero.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum EllipticalMotionErrorErrorLocation : int
    {
        InvalidEllipseRadii = 1,
        InvalidEllipseStart = 2,
        InvalidEllipseEnd = 3,
    }
}
