namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// What the PSO waveform scale factor is based on. Commands send the value as its number.
    /// </summary>
    public enum PsoWaveformScalingMode
    {
        /// <summary>
        /// No scaling.
        /// </summary>
        None = 0,

        /// <summary>
        /// Linear scaling of the input range onto the scale factor range.
        /// </summary>
        Linear = 1,
    }
}
