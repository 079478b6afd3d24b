/*
 * Builds the axis parameters for enhanced tracking control for one context key and registers them
 * under the "Enhanced Tracking Control" category, which has no subcategories. The constructor runs
 * init, which creates each parameter by name through the creator; the properties only return those
 * instances.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisEnhancedTrackingControlParameterCategory : ParameterCategory
	{
		private TypedParameter<double> EnhancedTrackingScale_;
		private TypedParameter<double> EnhancedTrackingBandwidth_;
		private TypedParameter<int> EnhancedTrackingSetup_;

		internal AxisEnhancedTrackingControlParameterCategory( IParameterCreator creator, int contextKey )
		{
			init( creator, contextKey );
		}

		/// <summary>
		/// Each direct cast throws InvalidCastException if the creator returns a parameter whose
		/// runtime type is not the expected typed form.
		/// </summary>
		internal override void init( IParameterCreator creator, int contextKey )
		{
			this.EnhancedTrackingScale_ = ( TypedParameter<double> ) creator.CreateAxis( "EnhancedTrackingScale", contextKey );
			this.EnhancedTrackingBandwidth_ = ( TypedParameter<double> ) creator.CreateAxis( "EnhancedTrackingBandwidth", contextKey );
			this.EnhancedTrackingSetup_ = ( TypedParameter<int> ) creator.CreateAxis( "EnhancedTrackingSetup", contextKey );
			// This must follow the three assignments, because the array reads the fields at this
			// point and would otherwise hold nulls.
			this.init( "Enhanced Tracking Control", new ParameterCategory[0], new Parameter[] { this.EnhancedTrackingScale_, this.EnhancedTrackingBandwidth_, this.EnhancedTrackingSetup_ } );
		}

		public TypedParameter<double> EnhancedTrackingScale 
		{
			get
			{
				return this.EnhancedTrackingScale_;
			}
		}

		public TypedParameter<double> EnhancedTrackingBandwidth 
		{
			get
			{
				return this.EnhancedTrackingBandwidth_;
			}
		}

		/// <summary>
		///  set to 1 to enable filters, 0 for unfiltered. 
		/// </summary>
		public TypedParameter<int> EnhancedTrackingSetup 
		{
			get
			{
				return this.EnhancedTrackingSetup_;
			}
		}
	}
}
