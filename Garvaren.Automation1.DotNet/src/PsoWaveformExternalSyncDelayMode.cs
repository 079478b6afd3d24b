namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The delay mode of the PWM state control waveform under external synchronization. Commands send the value as its number.
    /// </summary>
    public enum PsoWaveformExternalSyncDelayMode
    {
        /// <summary>
        /// No delay is applied to the rising-edge signal.
        /// </summary>
        None = 0,

        /// <summary>
        /// The output is refreshed from the current rising-edge input.
        /// </summary>
        Asynchronous = 1,

        /// <summary>
        /// The output is refreshed from the buffered rising-edge input.
        /// </summary>
        Synchronous = 2,
    }
}
