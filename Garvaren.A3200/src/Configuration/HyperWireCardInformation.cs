using System;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    /// General card information of the HyperWire card to use.
    /// </summary>
    public sealed class HyperWireCardInformation : IEquatable<HyperWireCardInformation>
    {
        #region Members

        private readonly int busNumber;
        private readonly int deviceNumber;
        private readonly int functionNumber;
        private readonly int vendorId;
        private readonly int deviceId;
        private readonly RealTimeControlStatus realTimeControlStatus;
        private readonly string description;

        #endregion

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="busNumber">The card bus number.</param>
        /// <param name="deviceNumber">The card device number.</param>
        /// <param name="functionNumber">The card function number.</param>
        /// <param name="vendorId">The card vendor ID.</param>
        /// <param name="deviceId">The card device ID.</param>
        public HyperWireCardInformation(int busNumber, int deviceNumber, int functionNumber, int vendorId, int deviceId)
            : this(busNumber, deviceNumber, functionNumber, vendorId, deviceId, RealTimeControlStatus.Unknown, null)
        {
        }

        #region Internal Constructor

        /// <summary>
        /// The public constructor passes Unknown and a null description, so Description may be
        /// null.
        /// </summary>
        internal HyperWireCardInformation(int busNumber, int deviceNumber, int functionNumber, int vendorId, int deviceId, RealTimeControlStatus realTimeControlStatus, string description)
        {
            this.busNumber = busNumber;
            this.deviceNumber = deviceNumber;
            this.functionNumber = functionNumber;
            this.vendorId = vendorId;
            this.deviceId = deviceId;
            this.realTimeControlStatus = realTimeControlStatus;
            this.description = description;
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// A configuration that allows for the automatic selection of a card.
        /// </summary>
        public static HyperWireCardInformation AutomaticCard { get { return automaticCard; } }
        /// <summary>
        /// Slot numbers of -1 with zero IDs mark the automatic choice. Equality looks only at these
        /// five values, so any instance built with (-1, -1, -1, 0, 0) equals AutomaticCard.
        /// </summary>
        static readonly HyperWireCardInformation automaticCard = new HyperWireCardInformation(-1, -1, -1, 0, 0);

        #endregion

        #region Properties

        /// <summary>
        /// The card bus number.
        /// </summary>
        public int BusNumber { get { return busNumber; } }

        /// <summary>
        /// The card device number.
        /// </summary>
        public int DeviceNumber { get { return deviceNumber; } }

        /// <summary>
        /// The card function number.
        /// </summary>
        public int FunctionNumber { get { return functionNumber; } }

        /// <summary>
        /// The card vendor ID.
        /// </summary>
        public int VendorId { get { return vendorId; } }

        /// <summary>
        /// The card devivce ID.
        /// </summary>
        public int DeviceId { get { return deviceId; } }

        /// <summary>
        /// Information about real time control on the HyperWire card.
        /// </summary>
        public RealTimeControlStatus RealTimeControlStatus { get { return realTimeControlStatus; } }

        /// <summary>
        /// Description of the HyperWire card.
        /// </summary>
        public string Description { get { return description; } }

        #endregion

        #region Equality Comparisons

        /// <summary>
        /// Check two objects for equality.
        /// </summary>
        public static bool operator ==(HyperWireCardInformation left, HyperWireCardInformation right)
        {
            // Casting to object compares references without calling this operator again. Two nulls
            // return true here.
            if ((object)left == (object)right)
            {
                return true;
            }
            if((object)left == null)
            {
                // The references differ, so right is non-null here, and Equals(null) returns
                // false.
                return right.Equals(left);
            }
            return left.Equals(right);
        }

        /// <summary>
        /// Check two objects for inequality.
        /// </summary>
        public static bool operator !=(HyperWireCardInformation left, HyperWireCardInformation right)
        {
            // Defining this through == keeps the two operators consistent.
            return !(left == right);
        }

        /// <summary>
        /// Chec for equality.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <returns>True is <paramref name="obj"/> is equivalent.</returns>
        public override bool Equals(object obj)
        {
            // 'as' gives null for objects of another type, so they compare unequal.
            return Equals(obj as HyperWireCardInformation);
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        /// <param name="hyperwireCardInformation">Object to compare.</param>
        /// <returns>True is <paramref name="hyperwireCardInformation"/> is equivalent.</returns>
        public bool Equals(HyperWireCardInformation hyperwireCardInformation)
        {
            // Only the bus, device and function numbers and the two IDs decide equality. Two
            // instances that differ only in RealTimeControlStatus or Description compare equal, so
            // a card read from the controller matches one built with the public constructor.
            if ((object)hyperwireCardInformation != null &&
                BusNumber == hyperwireCardInformation.BusNumber &&
                DeviceNumber == hyperwireCardInformation.DeviceNumber &&
                FunctionNumber == hyperwireCardInformation.FunctionNumber &&
                VendorId == hyperwireCardInformation.VendorId &&
                DeviceId == hyperwireCardInformation.DeviceId)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region HashCode

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hashcode of this instance.</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply wrap instead of throwing under checked builds. The hash
            // must use the same five fields as Equals. For AutomaticCard it is 347957022.
            unchecked
            {
                int hash = 17;

                hash = (hash * 29) + BusNumber.GetHashCode();
                hash = (hash * 29) + DeviceNumber.GetHashCode();
                hash = (hash * 29) + FunctionNumber.GetHashCode();
                hash = (hash * 29) + VendorId.GetHashCode();
                hash = (hash * 29) + DeviceId.GetHashCode();

                return hash;
            }
        }
        #endregion
    }
}
