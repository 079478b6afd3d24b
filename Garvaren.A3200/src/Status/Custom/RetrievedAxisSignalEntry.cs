namespace Garvaren.A3200.Status.Custom
{
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents a result retrieved from an Axis-specific signal via a custom diagnostic.
    /// </summary>
    public class RetrievedAxisSignalEntry : RetrievedSignalEntry<AxisStatusSignal, string, int>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="points">The retrieved value to the signal.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedAxisSignalEntry(AxisStatusSignal signal, string axisName, int axisIndex, double points, string unitName) :
            this(signal, axisName, axisIndex, 0, points, unitName)
        {
        }

        /// <summary>
        /// To be used by <see cref="Controller"/> to create all results that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <param name="points">The retrieved value to the signal.</param>
        /// <param name="unitName">The name of the units of <paramref name="points"/>.</param>
        internal RetrievedAxisSignalEntry(AxisStatusSignal signal, string axisName, int axisIndex, int argument, double points, string unitName) :
            base(signal, axisName, axisIndex, argument, 0, 31, points, unitName)
        {
        }
    }
}
