#pragma warning disable CSE0003
namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <content>
    /// A list of errors.
    /// </content>
    internal enum ZeroSpeedErrorLocation
    {
        /// <summary>
        /// Error on rotational axis parameter.
        /// </summary>
        FWordRotZero = 1,

        /// <summary>
        /// Error on linear axis parameter.
        /// </summary>
        FWordLinZero = 2,

        /// <summary>
        /// asyncSpeed can not be zero.
        /// </summary>
        AsyncSpeedZero = 3,

        /// <summary>
        /// Feedrate can not be zero during Rapid mode.
        /// </summary>
        RapidFeedZero = 4,
    }
}
#pragma warning restore CSE0003
