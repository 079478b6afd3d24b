namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The input that PSO waveform scaling uses. Commands send the value as its number.
    /// </summary>
    public enum PsoWaveformScalingInput
    {
        /// <summary>
        /// A constant input.
        /// </summary>
        Constant = 0,
    }
}
