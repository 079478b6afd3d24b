/*
 * Holds the FaultMaskDisableDelay parameter as one 32-bit RawValue, with no section properties.
 * Each enum member names one fault by a single bit, and RawValue_AllBits is a fixed literal equal
 * to the OR of every member. Bits 13, 14, 16, 20 to 22, 29 and 31 belong to no member and are
 * clear in that mask.
 */
namespace A3200ParametersToAutomation1.BitfieldParameters
{
	public class FaultMaskDisableDelay
	{
		/// <summary>
		/// Raw value for the FaultMaskDisableDelay parameter
		/// </summary>
		public uint RawValue { get; set; }
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in FaultMaskDisableDelay.
		/// </summary>
		public static uint RawValue_AllBits => 0b01011111100011101001111111111111u;

		#endregion
		
		#region Enumerations
		
		/// <summary>
		/// FaultMaskDisableDelay
		/// </summary>
		public enum FaultMaskDisableDelayBits : uint
		{
			/// <summary>
			/// Bits 0 through 12 run in order, with no gaps, from PositionErrorFault to
			/// VelocityErrorFault.
			/// </summary>
			PositionErrorFault = 0b00000000000000000000000000000001,
			OverCurrentFault = 0b00000000000000000000000000000010,
			CwEndOfTravelLimitFault = 0b00000000000000000000000000000100,
			CcwEndOfTravelLimitFault = 0b00000000000000000000000000001000,
			CwSoftwareLimitFault = 0b00000000000000000000000000010000,
			CcwSoftwareLimitFault = 0b00000000000000000000000000100000,
			AmplifierFault = 0b00000000000000000000000001000000,
			FeedbackInput0Fault = 0b00000000000000000000000010000000,
			FeedbackInput1Fault = 0b00000000000000000000000100000000,
			HallSensorFault = 0b00000000000000000000001000000000,
			MaxVelocityCommandFault = 0b00000000000000000000010000000000,
			EmergencyStopFault = 0b00000000000000000000100000000000,
			VelocityErrorFault = 0b00000000000000000001000000000000,
			/// <summary>
			/// From here the members skip bits, so a member's place in the list does not give its
			/// bit: ExternalFault is bit 15, not bit 13.
			/// </summary>
			ExternalFault = 0b00000000000000001000000000000000,
			MotorTemperatureFault = 0b00000000000000100000000000000000,
			AmplifierTemperatureFault = 0b00000000000001000000000000000000,
			EncoderFault = 0b00000000000010000000000000000000,
			FeedbackScalingFault = 0b00000000100000000000000000000000,
			MarkerSearchFault = 0b00000001000000000000000000000000,
			SafeZoneFault = 0b00000010000000000000000000000000,
			InPositionTimeoutFault = 0b00000100000000000000000000000000,
			VoltageClampFault = 0b00001000000000000000000000000000,
			MotorSupplyFault = 0b00010000000000000000000000000000,
			/// <summary>
			/// InternalFault is bit 30, the highest bit this type uses, so bit 31 stays clear in
			/// RawValue_AllBits.
			/// </summary>
			InternalFault = 0b01000000000000000000000000000000,
			
		}

		#endregion
	}
}
