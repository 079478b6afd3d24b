/*
 * Groups six axis parameters, four typed int and two typed float, under the display name
 * "Resolver". The constructor calls init, which fetches each parameter from the creator by name
 * with one context key and stores it in a field read through a getter-only property. init then
 * passes the group, with no child categories, to the base class.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackResolverParameterCategory : ParameterCategory
	{
		private TypedParameter<int> ResolverReferenceGain_;

		private TypedParameter<int> ResolverSetup_;

		/// <summary>
		/// ResolverReferencePhase and ResolverFeedbackRatio are the two float-typed entries; the
		/// gain, setup, coarse channel and offset are int.
		/// </summary>
		private TypedParameter<float> ResolverReferencePhase_;

		private TypedParameter<int> ResolverCoarseChannel_;

		private TypedParameter<float> ResolverFeedbackRatio_;

		private TypedParameter<int> ResolverFeedbackOffset_;

		public TypedParameter<int> ResolverReferenceGain
		{
			get
			{
				return this.ResolverReferenceGain_;
			}
		}

		public TypedParameter<int> ResolverSetup
		{
			get
			{
				return this.ResolverSetup_;
			}
		}

		public TypedParameter<float> ResolverReferencePhase
		{
			get
			{
				return this.ResolverReferencePhase_;
			}
		}

		public TypedParameter<int> ResolverCoarseChannel
		{
			get
			{
				return this.ResolverCoarseChannel_;
			}
		}

		public TypedParameter<float> ResolverFeedbackRatio
		{
			get
			{
				return this.ResolverFeedbackRatio_;
			}
		}

		public TypedParameter<int> ResolverFeedbackOffset
		{
			get
			{
				return this.ResolverFeedbackOffset_;
			}
		}

		internal AxisFeedbackResolverParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// The order of these calls is the order of the parameter array below, and an exception
		/// from any cast stops init before base.init runs.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.ResolverReferenceGain_ = (TypedParameter<int>)creator.CreateAxis("ResolverReferenceGain", contextKey);
			this.ResolverSetup_ = (TypedParameter<int>)creator.CreateAxis("ResolverSetup", contextKey);
			this.ResolverReferencePhase_ = (TypedParameter<float>)creator.CreateAxis("ResolverReferencePhase", contextKey);
			this.ResolverCoarseChannel_ = (TypedParameter<int>)creator.CreateAxis("ResolverCoarseChannel", contextKey);
			this.ResolverFeedbackRatio_ = (TypedParameter<float>)creator.CreateAxis("ResolverFeedbackRatio", contextKey);
			this.ResolverFeedbackOffset_ = (TypedParameter<int>)creator.CreateAxis("ResolverFeedbackOffset", contextKey);
			base.init("Resolver", new ParameterCategory[0], new Parameter[]
			{
				this.ResolverReferenceGain_,
				this.ResolverSetup_,
				this.ResolverReferencePhase_,
				this.ResolverCoarseChannel_,
				this.ResolverFeedbackRatio_,
				this.ResolverFeedbackOffset_
			});
		}
	}
}
