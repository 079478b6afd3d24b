/*
 * Builds the "MFO" group of six task parameters. init fetches each one by name from the creator
 * under the context key, keeps it in a field, and registers the group with no child groups. The
 * constructor calls init, and the properties expose the stored objects.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskMFOParameterCategory : ParameterCategory
	{
		private TypedParameter<int> AnalogMFOInput_;
		private TypedParameter<double> AnalogMFOMinVoltage_;
		private TypedParameter<double> AnalogMFOMaxVoltage_;
		private TypedParameter<double> MaximumMFO_;
		private TypedParameter<double> MinimumMFO_;
		private TypedParameter<double> AnalogMFOStep_;

		internal TaskMFOParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Only AnalogMFOInput is an integer and the other five are doubles. Each cast must match
		/// what the creator returns for that name, or construction throws InvalidCastException.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			AnalogMFOInput_ = (TypedParameter<int>)creator.CreateTask("AnalogMFOInput", contextKey);
			AnalogMFOMinVoltage_ = (TypedParameter<double>)creator.CreateTask("AnalogMFOMinVoltage", contextKey);
			AnalogMFOMaxVoltage_ = (TypedParameter<double>)creator.CreateTask("AnalogMFOMaxVoltage", contextKey);
			MaximumMFO_ = (TypedParameter<double>)creator.CreateTask("MaximumMFO", contextKey);
			MinimumMFO_ = (TypedParameter<double>)creator.CreateTask("MinimumMFO", contextKey);
			AnalogMFOStep_ = (TypedParameter<double>)creator.CreateTask("AnalogMFOStep", contextKey);
			
			// Registration comes last so the arrays see filled fields; the order matches creation
			// order.
			init("MFO", new ParameterCategory[]{}, new Parameter[]{AnalogMFOInput, AnalogMFOMinVoltage, AnalogMFOMaxVoltage, MaximumMFO, MinimumMFO, AnalogMFOStep});
		}

		public TypedParameter<int> AnalogMFOInput
		{
		        get {return AnalogMFOInput_;}
		}

		public TypedParameter<double> AnalogMFOMinVoltage
		{
		        get {return AnalogMFOMinVoltage_;}
		}

		public TypedParameter<double> AnalogMFOMaxVoltage
		{
		        get {return AnalogMFOMaxVoltage_;}
		}

		public TypedParameter<double> MaximumMFO
		{
		        get {return MaximumMFO_;}
		}

		public TypedParameter<double> MinimumMFO
		{
		        get {return MinimumMFO_;}
		}

		public TypedParameter<double> AnalogMFOStep
		{
		        get {return AnalogMFOStep_;}
		}
	}
}
