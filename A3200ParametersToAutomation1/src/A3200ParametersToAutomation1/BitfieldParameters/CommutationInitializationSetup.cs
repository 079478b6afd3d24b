namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Five sections: the override switch in bit 0, the initialization method in bits 1 and 2,
	/// the update method in bit 3 and the two direction switches in bits 4 and 5.
	/// </summary>
	public class CommutationInitializationSetup
	{
		/// <summary>
		/// Raw value for the CommutationInitializationSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Override angle on first home.
		/// </summary>
		public OverrideAngleonFirstHome OverrideAngleonFirstHomeValue
		{
			get { return (OverrideAngleonFirstHome)BitHelper.GetSection(RawValue, OverrideAngleonFirstHome_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, OverrideAngleonFirstHome_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Commutation initialization method.
		/// </summary>
		public InitializationMethod InitializationMethodValue
		{
			get { return (InitializationMethod)BitHelper.GetSection(RawValue, InitializationMethod_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, InitializationMethod_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Commutation update method.
		/// </summary>
		public UpdateMethod UpdateMethodValue
		{
			get { return (UpdateMethod)BitHelper.GetSection(RawValue, UpdateMethod_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, UpdateMethod_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Commutation feedback direction.
		/// </summary>
		public CommutationFeedbackDirection CommutationFeedbackDirectionValue
		{
			get { return (CommutationFeedbackDirection)BitHelper.GetSection(RawValue, CommutationFeedbackDirection_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, CommutationFeedbackDirection_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Hall commutation direction.
		/// </summary>
		public HallCommutationDirection HallCommutationDirectionValue
		{
			get { return (HallCommutationDirection)BitHelper.GetSection(RawValue, HallCommutationDirection_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, HallCommutationDirection_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in CommutationInitializationSetup.
		/// </summary>
		public static uint RawValue_AllBits => OverrideAngleonFirstHome_AllBits | InitializationMethod_AllBits | UpdateMethod_AllBits | CommutationFeedbackDirection_AllBits | HallCommutationDirection_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the overrideAngleonFirstHome section of the CommutationInitializationSetup bitfield.
		/// </summary>
		public static uint OverrideAngleonFirstHome_AllBits => 0b00000000000000000000000000000001u;
		
		/// <summary>
		/// Bitmask for the initializationMethod section of the CommutationInitializationSetup bitfield.
		/// </summary>
		public static uint InitializationMethod_AllBits => 0b00000000000000000000000000000110u;
		
		/// <summary>
		/// Bitmask for the updateMethod section of the CommutationInitializationSetup bitfield.
		/// </summary>
		public static uint UpdateMethod_AllBits => 0b00000000000000000000000000001000u;
		
		/// <summary>
		/// Bitmask for the commutationFeedbackDirection section of the CommutationInitializationSetup bitfield.
		/// </summary>
		public static uint CommutationFeedbackDirection_AllBits => 0b00000000000000000000000000010000u;
		
		/// <summary>
		/// Bitmask for the hallCommutationDirection section of the CommutationInitializationSetup bitfield.
		/// </summary>
		public static uint HallCommutationDirection_AllBits => 0b00000000000000000000000000100000u;

		#region Enumerations
		
		/// <summary>
		/// Commutation feedback direction.
		/// </summary>
		public enum CommutationFeedbackDirection : uint
		{
			Normal = 0b0000000000000000000000000000000,
			Inverted = 0b0000000000000000000000000010000,
			
		}

		/// <summary>
		/// Hall commutation direction.
		/// </summary>
		public enum HallCommutationDirection : uint
		{
			Normal = 0b0000000000000000000000000000000,
			Inverted = 0b0000000000000000000000000100000,
			
		}

		/// <summary>
		/// Commutation initialization method.
		/// </summary>
		public enum InitializationMethod : uint
		{
			/// <summary>
			/// Within bits 1 and 2 these are counts, not flags: CommutationSearch is 3 &lt;&lt; 1.
			/// </summary>
			HallEffectSwitches = 0b0000000000000000000000000000000,
			AbsoluteEncoder = 0b0000000000000000000000000000010,
			AutoMSET = 0b0000000000000000000000000000100,
			CommutationSearch = 0b0000000000000000000000000000110,
			
		}

		/// <summary>
		/// Override angle on first home.
		/// </summary>
		public enum OverrideAngleonFirstHome : uint
		{
			Disabled = 0b0000000000000000000000000000000,
			Enabled = 0b0000000000000000000000000000001,
			
		}

		/// <summary>
		/// Commutation update method.
		/// </summary>
		public enum UpdateMethod : uint
		{
			Feedback = 0b0000000000000000000000000000000,
			HallEffectSwitchesOnly = 0b0000000000000000000000000001000,
			
		}

		#endregion
	}
}
