/*
 * Builds the "Feedback" category: six feedback sub-categories plus seven direct parameters, six
 * typed int and one typed double. init first constructs the EnDat encoder, multiplier, auxiliary
 * multiplier, resolute encoder, resolver and cap sensor categories with the same creator and
 * context key. Each of these creates its own parameters at once. init then creates its own seven
 * parameters. The whole subtree is therefore bound to one context key, and building it makes 4 +
 * 17 + 11 + 3 + 6 + 4 + 7 = 52 CreateAxis calls in that order.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackParameterCategory : ParameterCategory
	{
		/// <summary>
		/// The six sub-category fields are built before the direct parameters in init. Their
		/// getters return the same instances that are passed to the base class as children.
		/// </summary>
		private AxisFeedbackEnDatEncoderParameterCategory EnDatEncoder_;

		private AxisFeedbackMultiplierParameterCategory Multiplier_;

		private AxisFeedbackAuxMultiplierParameterCategory AuxMultiplier_;

		private AxisFeedbackResoluteEncoderParameterCategory ResoluteEncoder_;

		private AxisFeedbackResolverParameterCategory Resolver_;

		private AxisFeedbackCapSensorParameterCategory CapSensor_;

		private TypedParameter<int> PositionFeedbackType_;

		private TypedParameter<int> PositionFeedbackChannel_;

		private TypedParameter<int> VelocityFeedbackType_;

		private TypedParameter<int> VelocityFeedbackChannel_;

		private TypedParameter<int> FeedbackSetup_;

		private TypedParameter<int> PositionAveragingChannel_;

		/// <summary>
		/// AbsoluteFeedbackOffset is the only double-typed direct parameter here; the other six are
		/// cast to int.
		/// </summary>
		private TypedParameter<double> AbsoluteFeedbackOffset_;

		public AxisFeedbackEnDatEncoderParameterCategory EnDatEncoder
		{
			get
			{
				return this.EnDatEncoder_;
			}
		}

		public AxisFeedbackMultiplierParameterCategory Multiplier
		{
			get
			{
				return this.Multiplier_;
			}
		}

		public AxisFeedbackAuxMultiplierParameterCategory AuxMultiplier
		{
			get
			{
				return this.AuxMultiplier_;
			}
		}

		public AxisFeedbackResoluteEncoderParameterCategory ResoluteEncoder
		{
			get
			{
				return this.ResoluteEncoder_;
			}
		}

		public AxisFeedbackResolverParameterCategory Resolver
		{
			get
			{
				return this.Resolver_;
			}
		}

		public AxisFeedbackCapSensorParameterCategory CapSensor
		{
			get
			{
				return this.CapSensor_;
			}
		}

		public TypedParameter<int> PositionFeedbackType
		{
			get
			{
				return this.PositionFeedbackType_;
			}
		}

		public TypedParameter<int> PositionFeedbackChannel
		{
			get
			{
				return this.PositionFeedbackChannel_;
			}
		}

		public TypedParameter<int> VelocityFeedbackType
		{
			get
			{
				return this.VelocityFeedbackType_;
			}
		}

		public TypedParameter<int> VelocityFeedbackChannel
		{
			get
			{
				return this.VelocityFeedbackChannel_;
			}
		}

		public TypedParameter<int> FeedbackSetup
		{
			get
			{
				return this.FeedbackSetup_;
			}
		}

		public TypedParameter<int> PositionAveragingChannel
		{
			get
			{
				return this.PositionAveragingChannel_;
			}
		}

		public TypedParameter<double> AbsoluteFeedbackOffset
		{
			get
			{
				return this.AbsoluteFeedbackOffset_;
			}
		}

		internal AxisFeedbackParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Each sub-category constructor calls its own init. A failed cast in any child, for
		/// example in the multiplier group, therefore throws out of this method before any of the
		/// seven direct parameters is created. Calling init again builds fresh child categories and
		/// parameters and replaces every reference held in the fields.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.EnDatEncoder_ = new AxisFeedbackEnDatEncoderParameterCategory(creator, contextKey);
			this.Multiplier_ = new AxisFeedbackMultiplierParameterCategory(creator, contextKey);
			this.AuxMultiplier_ = new AxisFeedbackAuxMultiplierParameterCategory(creator, contextKey);
			this.ResoluteEncoder_ = new AxisFeedbackResoluteEncoderParameterCategory(creator, contextKey);
			this.Resolver_ = new AxisFeedbackResolverParameterCategory(creator, contextKey);
			this.CapSensor_ = new AxisFeedbackCapSensorParameterCategory(creator, contextKey);
			this.PositionFeedbackType_ = (TypedParameter<int>)creator.CreateAxis("PositionFeedbackType", contextKey);
			this.PositionFeedbackChannel_ = (TypedParameter<int>)creator.CreateAxis("PositionFeedbackChannel", contextKey);
			this.VelocityFeedbackType_ = (TypedParameter<int>)creator.CreateAxis("VelocityFeedbackType", contextKey);
			this.VelocityFeedbackChannel_ = (TypedParameter<int>)creator.CreateAxis("VelocityFeedbackChannel", contextKey);
			this.FeedbackSetup_ = (TypedParameter<int>)creator.CreateAxis("FeedbackSetup", contextKey);
			this.PositionAveragingChannel_ = (TypedParameter<int>)creator.CreateAxis("PositionAveragingChannel", contextKey);
			this.AbsoluteFeedbackOffset_ = (TypedParameter<double>)creator.CreateAxis("AbsoluteFeedbackOffset", contextKey);
			// Child categories and direct parameters go to the base class in separate arrays, and
			// within each array the order matches the creation order above.
			base.init("Feedback", new ParameterCategory[]
			{
				this.EnDatEncoder_,
				this.Multiplier_,
				this.AuxMultiplier_,
				this.ResoluteEncoder_,
				this.Resolver_,
				this.CapSensor_
			}, new Parameter[]
			{
				this.PositionFeedbackType_,
				this.PositionFeedbackChannel_,
				this.VelocityFeedbackType_,
				this.VelocityFeedbackChannel_,
				this.FeedbackSetup_,
				this.PositionAveragingChannel_,
				this.AbsoluteFeedbackOffset_
			});
		}
	}
}
