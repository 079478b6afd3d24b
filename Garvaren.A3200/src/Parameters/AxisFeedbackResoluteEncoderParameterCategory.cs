/*
 * Provides three int-typed axis parameters under the display name "Resolute Encoder". The
 * constructor calls init, which creates each parameter through the creator with the shared context
 * key and exposes it through a getter-only property.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackResoluteEncoderParameterCategory : ParameterCategory
	{
		private TypedParameter<int> ResoluteEncoderSetup_;

		private TypedParameter<int> ResoluteEncoderResolution_;

		private TypedParameter<int> ResoluteEncoderUserResolution_;

		public TypedParameter<int> ResoluteEncoderSetup
		{
			get
			{
				return this.ResoluteEncoderSetup_;
			}
		}

		public TypedParameter<int> ResoluteEncoderResolution
		{
			get
			{
				return this.ResoluteEncoderResolution_;
			}
		}

		public TypedParameter<int> ResoluteEncoderUserResolution
		{
			get
			{
				return this.ResoluteEncoderUserResolution_;
			}
		}

		internal AxisFeedbackResoluteEncoderParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// All three casts are to TypedParameter&lt;int&gt;. A different type from the creator
		/// throws InvalidCastException, and base.init is then never reached.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.ResoluteEncoderSetup_ = (TypedParameter<int>)creator.CreateAxis("ResoluteEncoderSetup", contextKey);
			this.ResoluteEncoderResolution_ = (TypedParameter<int>)creator.CreateAxis("ResoluteEncoderResolution", contextKey);
			this.ResoluteEncoderUserResolution_ = (TypedParameter<int>)creator.CreateAxis("ResoluteEncoderUserResolution", contextKey);
			base.init("Resolute Encoder", new ParameterCategory[0], new Parameter[]
			{
				this.ResoluteEncoderSetup_,
				this.ResoluteEncoderResolution_,
				this.ResoluteEncoderUserResolution_
			});
		}
	}
}
