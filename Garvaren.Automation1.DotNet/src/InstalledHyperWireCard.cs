namespace Garvaren.Automation1.DotNet
{
    using System;

    /// <summary>
    ///     Represents a HyperWire communication adapter installed on the system.
    /// </summary>
    public sealed class InstalledHyperWireCard : IEquatable<InstalledHyperWireCard>
    {
        /// <summary>
        /// Only this library creates cards. Every value is fixed here, which keeps equality and
        /// hash codes stable.
        /// </summary>
        internal InstalledHyperWireCard(int deviceNumber, int busNumber, int functionNumber, int deviceId, int vendorId, bool isUsableByController)
        {
            this.DeviceNumber = deviceNumber;
            this.BusNumber = busNumber;
            this.FunctionNumber = functionNumber;
            this.DeviceId = deviceId;
            this.VendorId = vendorId;
            this.IsUsableByController = isUsableByController;
        }

        /// <summary>
        ///     Gets the bus number.
        /// </summary>
        public int BusNumber { get; }

        /// <summary>
        ///     Gets the device number.
        /// </summary>
        public int DeviceNumber { get; }

        /// <summary>
        ///     Gets the function number.
        /// </summary>
        public int FunctionNumber { get; }

        /// <summary>
        ///     Gets the vendor identification number.
        /// </summary>
        public int VendorId { get; }

        /// <summary>
        ///     Gets the device identification number.
        /// </summary>
        public int DeviceId { get; }

        /// <summary>
        ///     Gets a value indicating whether this card is usable by the controller.
        /// </summary>
        public bool IsUsableByController { get; }

        /// <summary>
        ///     Equals operator between two <see cref="InstalledHyperWireCard"/> values.
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns>True if equal, else false.</returns>
        public static bool operator ==(InstalledHyperWireCard left, InstalledHyperWireCard right)
        {
            // Also covers both sides being null, which counts as equal.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }

            return left.Equals(right);
        }

        /// <summary>
        ///     Not-equals operator between two <see cref="InstalledHyperWireCard"/> values.
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns>True if not equal, else false.</returns>
        public static bool operator !=(InstalledHyperWireCard left, InstalledHyperWireCard right)
        {
            return !(left == right);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Objects that are not an InstalledHyperWireCard become null and compare unequal.
            return this.Equals(obj as InstalledHyperWireCard);
        }

        /// <inheritdoc/>
        public bool Equals(InstalledHyperWireCard other)
        {
            // This goes through the overloaded operator, which returns before calling Equals when
            // either side is null, so it does not recurse.
            if (other == null)
            {
                return false;
            }

            // All six values must match, so the same bus location with a different
            // IsUsableByController is a different card.
            return this.DeviceNumber == other.DeviceNumber &&
                   this.BusNumber == other.BusNumber &&
                   this.FunctionNumber == other.FunctionNumber &&
                   this.DeviceId == other.DeviceId &&
                   this.VendorId == other.VendorId &&
                   this.IsUsableByController == other.IsUsableByController;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Wraparound on overflow is intended. This uses the same six fields as Equals, so
            // equal cards hash equal.
            unchecked
            {
                int hash = 17;
                // With DeviceNumber 0 and BusNumber 2, the hash is 17*29+0 = 493, then 493*29+2 =
                // 14299.
                hash = (hash * 29) + this.DeviceNumber.GetHashCode();
                hash = (hash * 29) + this.BusNumber.GetHashCode();
                hash = (hash * 29) + this.FunctionNumber.GetHashCode();
                hash = (hash * 29) + this.DeviceId.GetHashCode();
                hash = (hash * 29) + this.VendorId.GetHashCode();
                hash = (hash * 29) + this.IsUsableByController.GetHashCode();
                return hash;
            }
        }
    }
}
