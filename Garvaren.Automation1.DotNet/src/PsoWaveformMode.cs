namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The kind of waveform that the PSO generates (PsoWaveformConfigureMode). Commands send the value as its number.
    /// </summary>
    public enum PsoWaveformMode
    {
        /// <summary>
        /// Pulses, set up with the PsoWaveformConfigurePulse commands.
        /// </summary>
        Pulse = 0,

        /// <summary>
        /// Pulse-width modulation, set up with the PsoWaveformConfigurePwm commands.
        /// </summary>
        Pwm = 1,
    }
}
