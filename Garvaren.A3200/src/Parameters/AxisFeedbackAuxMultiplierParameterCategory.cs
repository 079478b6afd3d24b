/*
 * Builds one named group of eleven axis parameters, nine typed int and two typed float, all
 * obtained from a supplied creator under a single context key. The constructor hands straight to
 * init. init asks the creator for each parameter by its string name, casts the result to the
 * expected TypedParameter type and stores it in a private field. It then passes the display name
 * "Auxiliary Multiplier", an empty child-category array and all eleven parameters to the base
 * class. The read-only properties only hand back those stored references.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackAuxMultiplierParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Each private field here is assigned only in init, and the matching property returns it
		/// unchanged, so no code outside init can replace the reference.
		/// </summary>
		private TypedParameter<float> AuxiliaryEmulatedQuadratureDivider_;

		private TypedParameter<int> AuxiliaryEncoderCosineGain_;

		private TypedParameter<int> AuxiliaryEncoderCosineOffset_;

		private TypedParameter<int> AuxiliaryEncoderMarkerAlignment_;

		private TypedParameter<float> AuxiliaryEncoderMultiplicationFactor_;

		private TypedParameter<int> AuxiliaryEncoderMultiplierSetup_;

		private TypedParameter<int> AuxiliaryEncoderPhase_;

		private TypedParameter<int> AuxiliaryEncoderSineGain_;

		private TypedParameter<int> AuxiliaryEncoderSineOffset_;

		private TypedParameter<int> AuxiliaryEncoderRadiusThresholdLow_;

		private TypedParameter<int> AuxiliaryEncoderRadiusThresholdHigh_;

		public TypedParameter<float> AuxiliaryEmulatedQuadratureDivider
		{
			get
			{
				return this.AuxiliaryEmulatedQuadratureDivider_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderCosineGain
		{
			get
			{
				return this.AuxiliaryEncoderCosineGain_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderCosineOffset
		{
			get
			{
				return this.AuxiliaryEncoderCosineOffset_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderMarkerAlignment
		{
			get
			{
				return this.AuxiliaryEncoderMarkerAlignment_;
			}
		}

		public TypedParameter<float> AuxiliaryEncoderMultiplicationFactor
		{
			get
			{
				return this.AuxiliaryEncoderMultiplicationFactor_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderMultiplierSetup
		{
			get
			{
				return this.AuxiliaryEncoderMultiplierSetup_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderPhase
		{
			get
			{
				return this.AuxiliaryEncoderPhase_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderSineGain
		{
			get
			{
				return this.AuxiliaryEncoderSineGain_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderSineOffset
		{
			get
			{
				return this.AuxiliaryEncoderSineOffset_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderRadiusThresholdLow
		{
			get
			{
				return this.AuxiliaryEncoderRadiusThresholdLow_;
			}
		}

		public TypedParameter<int> AuxiliaryEncoderRadiusThresholdHigh
		{
			get
			{
				return this.AuxiliaryEncoderRadiusThresholdHigh_;
			}
		}

		/// <summary>
		/// Construction fails if init throws, for example when the creator returns an object that
		/// is not the TypedParameter type its cast demands.
		/// </summary>
		internal AxisFeedbackAuxMultiplierParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Each string literal must name something the creator returns with the generic type used
		/// in its cast. If the creator returns a TypedParameter&lt;int&gt; for a name cast here to
		/// TypedParameter&lt;float&gt;, the cast throws InvalidCastException. The category is then
		/// left partly filled and base.init is never reached. Calling init again asks the creator
		/// anew and overwrites all eleven fields.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.AuxiliaryEmulatedQuadratureDivider_ = (TypedParameter<float>)creator.CreateAxis("AuxiliaryEmulatedQuadratureDivider", contextKey);
			this.AuxiliaryEncoderCosineGain_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderCosineGain", contextKey);
			this.AuxiliaryEncoderCosineOffset_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderCosineOffset", contextKey);
			this.AuxiliaryEncoderMarkerAlignment_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderMarkerAlignment", contextKey);
			this.AuxiliaryEncoderMultiplicationFactor_ = (TypedParameter<float>)creator.CreateAxis("AuxiliaryEncoderMultiplicationFactor", contextKey);
			this.AuxiliaryEncoderMultiplierSetup_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderMultiplierSetup", contextKey);
			this.AuxiliaryEncoderPhase_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderPhase", contextKey);
			this.AuxiliaryEncoderSineGain_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderSineGain", contextKey);
			this.AuxiliaryEncoderSineOffset_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderSineOffset", contextKey);
			this.AuxiliaryEncoderRadiusThresholdLow_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderRadiusThresholdLow", contextKey);
			this.AuxiliaryEncoderRadiusThresholdHigh_ = (TypedParameter<int>)creator.CreateAxis("AuxiliaryEncoderRadiusThresholdHigh", contextKey);
			// The parameter array lists the fields in the same order they were created, and no
			// child categories are passed.
			base.init("Auxiliary Multiplier", new ParameterCategory[0], new Parameter[]
			{
				this.AuxiliaryEmulatedQuadratureDivider_,
				this.AuxiliaryEncoderCosineGain_,
				this.AuxiliaryEncoderCosineOffset_,
				this.AuxiliaryEncoderMarkerAlignment_,
				this.AuxiliaryEncoderMultiplicationFactor_,
				this.AuxiliaryEncoderMultiplierSetup_,
				this.AuxiliaryEncoderPhase_,
				this.AuxiliaryEncoderSineGain_,
				this.AuxiliaryEncoderSineOffset_,
				this.AuxiliaryEncoderRadiusThresholdLow_,
				this.AuxiliaryEncoderRadiusThresholdHigh_
			});
		}
	}
}
