/*
 * Declares long-backed choice enums that describe camming: interpolation, output mode, source
 * signal, units and wrapping.
 */
namespace Garvaren.Automation1.DotNet
{
    public enum CammingInterpolation : long
    {
        Linear = 0,
        Cubic = 1,
    }

    public enum CammingOutput : long
    {
        /// <summary>
        /// Numbering starts at 1, so default(CammingOutput), which is 0, matches no member.
        /// </summary>
        RelativePosition = 1,
        AbsolutePosition = 2,
        Velocity = 3,
    }

    public enum CammingSource : long
    {
		PositionFeedback = 0,
		PositionCommand = 1,
		AuxiliaryFeedback = 2,
		SyncPortA = 3,
		SyncPortB = 4,
    }

    public enum CammingUnits : long
    {
        Primary = 0,
        Secondary = 1,
        Counts = 2,
    }

    public enum CammingWrapping : long
    {
        NoWrap = 0,
        Wrap = 1,
    }
}
