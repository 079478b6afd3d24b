using Garvaren.Automation1.DotNet;

using System;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Provides extension methods for <see cref="HyperWireDevice" />.
    /// </summary>
    public static class HyperWireDeviceExtensions
    {
        /// <summary>
        /// Gets the backplane slot of this device.
        /// </summary>
        public static int GetBackplaneSlot(this HyperWireDevice hyperWireDevice)
        {
            return hyperWireDevice.BackplaneSlot;
        }
    }

    /// <summary>
    /// Immutable carrier for one firmware-load progress report; both values are fixed at
    /// construction and exposed read-only.
    /// </summary>
    public sealed class FirmwareLoadProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Internal so that only this assembly can raise progress reports; the arguments are stored
        /// as given, with no range check on the percent.
        /// </summary>
        internal FirmwareLoadProgressEventArgs(Garvaren.Automation1.Communication.FirmwareLoadStep currentStep, int percentComplete)
        {
            CurrentStep = currentStep;
            PercentComplete = percentComplete;
        }

        public Garvaren.Automation1.Communication.FirmwareLoadStep CurrentStep { get; }
        
        /// <summary>
        /// Holds whatever value the caller passed, so consumers cannot assume it lies between 0 and
        /// 100.
        /// </summary>
        public int PercentComplete { get; }
    }
    /// <summary>
    /// Provides utility functions for the ErrorInformation class.
    /// </summary>
    public static class ErrorInformationHelper
    {
        /// <summary>
        /// Creates the error information from code and location.
        /// </summary>
        /// <param name="errorCode">
        /// The error code.
        /// </param>
        /// <param name="errorLocation">
        /// The error location.
        /// </param>
        /// <returns>
        /// The error information.
        /// </returns>
        public static ErrorInformation CreateFromCodeAndLocation(int errorCode, int errorLocation)
        {
            // Forwards to ErrorInformation so code outside its assembly can build an instance from
            // a code and location.
            return ErrorInformation.CreateFromCodeAndLocation(errorCode, errorLocation);
        }
    }
}
