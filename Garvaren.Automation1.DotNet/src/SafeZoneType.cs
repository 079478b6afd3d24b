namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// What a safe zone guards against. Commands send the value as its number.
    /// </summary>
    public enum SafeZoneType
    {
        /// <summary>
        /// Axes may not enter the zone.
        /// </summary>
        NoEnter = 0,

        /// <summary>
        /// Axes may not leave the zone.
        /// </summary>
        NoExit = 1,

        /// <summary>
        /// Axes may not enter the zone; entering it is an axis fault.
        /// </summary>
        NoEnterAxisFault = 2,

        /// <summary>
        /// Axes may not leave the zone; leaving it is an axis fault.
        /// </summary>
        NoExitAxisFault = 3,
    }
}
