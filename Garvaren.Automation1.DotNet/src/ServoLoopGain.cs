namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A servo loop gain that TuningSetServoLoopGains sets; each member stands for the ServoLoopGain parameter of the same name. Commands send the value as its number.
    /// </summary>
    public enum ServoLoopGain
    {
        Alpha = 0,
        K = 1,
        Kip = 2,
        Kip2 = 3,
        Kiv = 4,
        Kpv = 5,
        Ksi1 = 6,
        Ksi2 = 7,
        Kv = 8,
        NormalizationFactor = 9,
    }
}
