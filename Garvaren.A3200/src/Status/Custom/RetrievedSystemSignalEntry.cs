namespace Garvaren.A3200.Status.Custom
{
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents a result retrieved from an Motion-Firmware-specific signal via a custom diagnostic.
    /// </summary>
    public class RetrievedSystemSignalEntry : RetrievedSignalEntry<SystemStatusSignal, int?, int>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The system signal.</param>
        /// <param name="points">The retrieved value to the signal.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedSystemSignalEntry(SystemStatusSignal signal, double points, string unitName) :
            this(signal, 0, points, unitName)
        {
        }
        
        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The system signal.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <param name="points">The retrieved value to the signal.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedSystemSignalEntry(SystemStatusSignal signal, int argument, double points, string unitName) :
            base(signal, null, 0, argument, 0, 0, points, unitName)
        {
        }
    }
}
