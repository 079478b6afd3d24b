/*
 * Creates the seventeen axis parameters of the "Multiplier" group, fifteen typed int and two typed
 * float, and holds them in private fields behind getter-only properties. The constructor runs
 * init, which requests each parameter from the creator by its string name with the shared context
 * key and casts it. Finally init gives the base class the display name, an empty child-category
 * array and all seventeen parameters. The names are the eleven of
 * AxisFeedbackAuxMultiplierParameterCategory without the "Auxiliary" prefix, plus
 * EmulatedQuadratureChannel and five Secondary entries, so 11 + 6 = 17.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackMultiplierParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Each field is written only by init. Its property returns the same reference, so
		/// replacing a parameter object means running init again.
		/// </summary>
		private TypedParameter<float> EncoderMultiplicationFactor_;

		private TypedParameter<int> EncoderSineGain_;

		private TypedParameter<int> EncoderSineOffset_;

		private TypedParameter<int> EncoderCosineGain_;

		private TypedParameter<int> EncoderCosineOffset_;

		private TypedParameter<int> EncoderPhase_;

		/// <summary>
		/// EmulatedQuadratureDivider is cast to float while the related EmulatedQuadratureChannel
		/// is cast to int. Each type argument has to match what the creator returns for that name.
		/// </summary>
		private TypedParameter<float> EmulatedQuadratureDivider_;

		private TypedParameter<int> EncoderMultiplierSetup_;

		private TypedParameter<int> EmulatedQuadratureChannel_;

		/// <summary>
		/// These five Secondary fields mirror the primary sine gain, sine offset, cosine gain,
		/// cosine offset and phase. The multiplication factor, divider, multiplier setup, marker
		/// alignment and radius thresholds have no secondary counterpart.
		/// </summary>
		private TypedParameter<int> SecondaryEncoderSineGain_;

		private TypedParameter<int> SecondaryEncoderSineOffset_;

		private TypedParameter<int> SecondaryEncoderCosineGain_;

		private TypedParameter<int> SecondaryEncoderCosineOffset_;

		private TypedParameter<int> SecondaryEncoderPhase_;

		private TypedParameter<int> EncoderMarkerAlignment_;

		private TypedParameter<int> EncoderRadiusThresholdLow_;

		private TypedParameter<int> EncoderRadiusThresholdHigh_;

		public TypedParameter<float> EncoderMultiplicationFactor
		{
			get
			{
				return this.EncoderMultiplicationFactor_;
			}
		}

		public TypedParameter<int> EncoderSineGain
		{
			get
			{
				return this.EncoderSineGain_;
			}
		}

		public TypedParameter<int> EncoderSineOffset
		{
			get
			{
				return this.EncoderSineOffset_;
			}
		}

		public TypedParameter<int> EncoderCosineGain
		{
			get
			{
				return this.EncoderCosineGain_;
			}
		}

		public TypedParameter<int> EncoderCosineOffset
		{
			get
			{
				return this.EncoderCosineOffset_;
			}
		}

		public TypedParameter<int> EncoderPhase
		{
			get
			{
				return this.EncoderPhase_;
			}
		}

		public TypedParameter<float> EmulatedQuadratureDivider
		{
			get
			{
				return this.EmulatedQuadratureDivider_;
			}
		}

		public TypedParameter<int> EncoderMultiplierSetup
		{
			get
			{
				return this.EncoderMultiplierSetup_;
			}
		}

		public TypedParameter<int> EmulatedQuadratureChannel
		{
			get
			{
				return this.EmulatedQuadratureChannel_;
			}
		}

		public TypedParameter<int> SecondaryEncoderSineGain
		{
			get
			{
				return this.SecondaryEncoderSineGain_;
			}
		}

		public TypedParameter<int> SecondaryEncoderSineOffset
		{
			get
			{
				return this.SecondaryEncoderSineOffset_;
			}
		}

		public TypedParameter<int> SecondaryEncoderCosineGain
		{
			get
			{
				return this.SecondaryEncoderCosineGain_;
			}
		}

		public TypedParameter<int> SecondaryEncoderCosineOffset
		{
			get
			{
				return this.SecondaryEncoderCosineOffset_;
			}
		}

		public TypedParameter<int> SecondaryEncoderPhase
		{
			get
			{
				return this.SecondaryEncoderPhase_;
			}
		}

		public TypedParameter<int> EncoderMarkerAlignment
		{
			get
			{
				return this.EncoderMarkerAlignment_;
			}
		}

		public TypedParameter<int> EncoderRadiusThresholdLow
		{
			get
			{
				return this.EncoderRadiusThresholdLow_;
			}
		}

		public TypedParameter<int> EncoderRadiusThresholdHigh
		{
			get
			{
				return this.EncoderRadiusThresholdHigh_;
			}
		}

		/// <summary>
		/// The object is fully populated once this returns, because init assigns every field before
		/// calling base.init.
		/// </summary>
		internal AxisFeedbackMultiplierParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Creation order matches the order of the array passed to base.init at the end. Adding a
		/// parameter takes four things: a field, a property, a CreateAxis call with the exact name
		/// and type argument, and an entry in that array. Without the array entry, the base class
		/// never receives the parameter. A failing cast anywhere stops init before base.init runs.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.EncoderMultiplicationFactor_ = (TypedParameter<float>)creator.CreateAxis("EncoderMultiplicationFactor", contextKey);
			this.EncoderSineGain_ = (TypedParameter<int>)creator.CreateAxis("EncoderSineGain", contextKey);
			this.EncoderSineOffset_ = (TypedParameter<int>)creator.CreateAxis("EncoderSineOffset", contextKey);
			this.EncoderCosineGain_ = (TypedParameter<int>)creator.CreateAxis("EncoderCosineGain", contextKey);
			this.EncoderCosineOffset_ = (TypedParameter<int>)creator.CreateAxis("EncoderCosineOffset", contextKey);
			this.EncoderPhase_ = (TypedParameter<int>)creator.CreateAxis("EncoderPhase", contextKey);
			this.EmulatedQuadratureDivider_ = (TypedParameter<float>)creator.CreateAxis("EmulatedQuadratureDivider", contextKey);
			this.EncoderMultiplierSetup_ = (TypedParameter<int>)creator.CreateAxis("EncoderMultiplierSetup", contextKey);
			this.EmulatedQuadratureChannel_ = (TypedParameter<int>)creator.CreateAxis("EmulatedQuadratureChannel", contextKey);
			this.SecondaryEncoderSineGain_ = (TypedParameter<int>)creator.CreateAxis("SecondaryEncoderSineGain", contextKey);
			this.SecondaryEncoderSineOffset_ = (TypedParameter<int>)creator.CreateAxis("SecondaryEncoderSineOffset", contextKey);
			this.SecondaryEncoderCosineGain_ = (TypedParameter<int>)creator.CreateAxis("SecondaryEncoderCosineGain", contextKey);
			this.SecondaryEncoderCosineOffset_ = (TypedParameter<int>)creator.CreateAxis("SecondaryEncoderCosineOffset", contextKey);
			this.SecondaryEncoderPhase_ = (TypedParameter<int>)creator.CreateAxis("SecondaryEncoderPhase", contextKey);
			this.EncoderMarkerAlignment_ = (TypedParameter<int>)creator.CreateAxis("EncoderMarkerAlignment", contextKey);
			this.EncoderRadiusThresholdLow_ = (TypedParameter<int>)creator.CreateAxis("EncoderRadiusThresholdLow", contextKey);
			this.EncoderRadiusThresholdHigh_ = (TypedParameter<int>)creator.CreateAxis("EncoderRadiusThresholdHigh", contextKey);
			// Only parameters are passed here. The empty category array gives this group no
			// children, unlike the Feedback category that contains it.
			base.init("Multiplier", new ParameterCategory[0], new Parameter[]
			{
				this.EncoderMultiplicationFactor_,
				this.EncoderSineGain_,
				this.EncoderSineOffset_,
				this.EncoderCosineGain_,
				this.EncoderCosineOffset_,
				this.EncoderPhase_,
				this.EmulatedQuadratureDivider_,
				this.EncoderMultiplierSetup_,
				this.EmulatedQuadratureChannel_,
				this.SecondaryEncoderSineGain_,
				this.SecondaryEncoderSineOffset_,
				this.SecondaryEncoderCosineGain_,
				this.SecondaryEncoderCosineOffset_,
				this.SecondaryEncoderPhase_,
				this.EncoderMarkerAlignment_,
				this.EncoderRadiusThresholdLow_,
				this.EncoderRadiusThresholdHigh_
			});
		}
	}
}
