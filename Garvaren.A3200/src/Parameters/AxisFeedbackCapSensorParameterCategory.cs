/*
 * Gathers four axis parameters, two typed int and two typed double, under the display name "Cap
 * Sensor". The constructor runs init, which creates each parameter through the supplied creator
 * with one shared context key.
 */
namespace Garvaren.A3200.Parameters
{
	public class AxisFeedbackCapSensorParameterCategory : ParameterCategory
	{
		private TypedParameter<int> CapSensorFilterLength_;

		private TypedParameter<int> CapSensorSetup_;

		private TypedParameter<double> CapSensorThresholdLow_;

		private TypedParameter<double> CapSensorThresholdHigh_;

		public TypedParameter<int> CapSensorFilterLength
		{
			get
			{
				return this.CapSensorFilterLength_;
			}
		}

		public TypedParameter<int> CapSensorSetup
		{
			get
			{
				return this.CapSensorSetup_;
			}
		}

		public TypedParameter<double> CapSensorThresholdLow
		{
			get
			{
				return this.CapSensorThresholdLow_;
			}
		}

		public TypedParameter<double> CapSensorThresholdHigh
		{
			get
			{
				return this.CapSensorThresholdHigh_;
			}
		}

		internal AxisFeedbackCapSensorParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// Both threshold casts use double, unlike the int casts above them. A creator that returns
		/// another TypedParameter type for either name makes the cast throw InvalidCastException
		/// during construction.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			this.CapSensorFilterLength_ = (TypedParameter<int>)creator.CreateAxis("CapSensorFilterLength", contextKey);
			this.CapSensorSetup_ = (TypedParameter<int>)creator.CreateAxis("CapSensorSetup", contextKey);
			this.CapSensorThresholdLow_ = (TypedParameter<double>)creator.CreateAxis("CapSensorThresholdLow", contextKey);
			this.CapSensorThresholdHigh_ = (TypedParameter<double>)creator.CreateAxis("CapSensorThresholdHigh", contextKey);
			// No child categories are passed, and the four parameters keep their creation order.
			base.init("Cap Sensor", new ParameterCategory[0], new Parameter[]
			{
				this.CapSensorFilterLength_,
				this.CapSensorSetup_,
				this.CapSensorThresholdLow_,
				this.CapSensorThresholdHigh_
			});
		}
	}
}
