/*
 * Collects four int-typed axis parameters under the display name "EnDat Encoder". The
 * constructor's call to init obtains each parameter from the creator by name with the given
 * context key and stores it in a field exposed by a getter-only property. It then hands the name,
 * an empty child list and the four parameters to the base class.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackEnDatEncoderParameterCategory : ParameterCategory
	{
		private TypedParameter<int> EnDatEncoderSetup_;

		private TypedParameter<int> EnDatEncoderResolution_;

		private TypedParameter<int> EnDatEncoderTurns_;

		private TypedParameter<int> EnDatEncoderIncrementalResolution_;

		public TypedParameter<int> EnDatEncoderSetup
		{
			get
			{
				return this.EnDatEncoderSetup_;
			}
		}

		public TypedParameter<int> EnDatEncoderResolution
		{
			get
			{
				return this.EnDatEncoderResolution_;
			}
		}

		public TypedParameter<int> EnDatEncoderTurns
		{
			get
			{
				return this.EnDatEncoderTurns_;
			}
		}

		public TypedParameter<int> EnDatEncoderIncrementalResolution
		{
			get
			{
				return this.EnDatEncoderIncrementalResolution_;
			}
		}

		internal AxisFeedbackEnDatEncoderParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Every cast here is to TypedParameter&lt;int&gt;, so the creator has to return that type
		/// for all four names, or InvalidCastException aborts construction before base.init runs.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.EnDatEncoderSetup_ = (TypedParameter<int>)creator.CreateAxis("EnDatEncoderSetup", contextKey);
			this.EnDatEncoderResolution_ = (TypedParameter<int>)creator.CreateAxis("EnDatEncoderResolution", contextKey);
			this.EnDatEncoderTurns_ = (TypedParameter<int>)creator.CreateAxis("EnDatEncoderTurns", contextKey);
			this.EnDatEncoderIncrementalResolution_ = (TypedParameter<int>)creator.CreateAxis("EnDatEncoderIncrementalResolution", contextKey);
			base.init("EnDat Encoder", new ParameterCategory[0], new Parameter[]
			{
				this.EnDatEncoderSetup_,
				this.EnDatEncoderResolution_,
				this.EnDatEncoderTurns_,
				this.EnDatEncoderIncrementalResolution_
			});
		}
	}
}
