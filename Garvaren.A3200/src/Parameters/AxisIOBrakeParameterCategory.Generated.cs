/*
 * Builds the per-axis "Brake" parameter group of four integer settings. init fetches each setting
 * by name from the creator and registers them with the base category with no subcategories, and
 * the properties expose the fetched objects unchanged.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisIOBrakeParameterCategory : ParameterCategory
	{
		private TypedParameter<int> EnableBrakeControl_;
		private TypedParameter<int> BrakeOutput_;
		private TypedParameter<int> BrakeDisableDelay_;
		private TypedParameter<int> BrakeEnableDelay_;

		internal AxisIOBrakeParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// All four results are cast to TypedParameter&lt;int&gt;, so if the creator returns
		/// another parameter type for any of these names, the cast throws and init stops there.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			EnableBrakeControl_ = (TypedParameter<int>)creator.CreateAxis("EnableBrakeControl", contextKey);
			BrakeOutput_ = (TypedParameter<int>)creator.CreateAxis("BrakeOutput", contextKey);
			BrakeDisableDelay_ = (TypedParameter<int>)creator.CreateAxis("BrakeDisableDelay", contextKey);
			BrakeEnableDelay_ = (TypedParameter<int>)creator.CreateAxis("BrakeEnableDelay", contextKey);

			// The registered order matches creation order, with EnableBrakeControl first.
			init("Brake", new ParameterCategory[] { }, new Parameter[] { EnableBrakeControl_, BrakeOutput_, BrakeDisableDelay_, BrakeEnableDelay_ });
		}

		public TypedParameter<int> EnableBrakeControl { get => EnableBrakeControl_; }
		public TypedParameter<int> BrakeOutput { get => BrakeOutput_; }
		public TypedParameter<int> BrakeDisableDelay { get => BrakeDisableDelay_; }
		public TypedParameter<int> BrakeEnableDelay { get => BrakeEnableDelay_; }
	}
}
