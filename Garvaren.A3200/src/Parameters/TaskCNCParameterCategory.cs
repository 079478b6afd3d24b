/*
 * Builds the "CNC" group of task parameters and its nested "Spindles" group. Each constructor runs
 * init, which first asks the supplied creator for every parameter by name under one context key
 * and stores them in fields. Only then does init hand the name, child groups and parameters to the
 * base class. The outer group creates its spindles group with the same creator and key, so both
 * levels belong to the same context, and the read-only properties just return what init stored.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskCNCParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Child category; it has to exist before the base registration call, because the child
		/// array passed there reads it through the Spindles property.
		/// </summary>
		private TaskCNCSpindlesParameterCategory Spindles_;
		private TypedParameter<double> CutterTolerance_;

		internal TaskCNCParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Order matters here: the arrays given to the base init are filled from the properties,
		/// which read these fields, so moving that call above the assignments would register nulls.
		/// The explicit cast throws InvalidCastException if the creator returns something other
		/// than a TypedParameter&lt;double&gt; for "CutterTolerance".
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Same creator and context key as this category, so the spindle parameters are created
			// for the same context.
			Spindles_ = new TaskCNCSpindlesParameterCategory(creator, contextKey);
			CutterTolerance_ = (TypedParameter<double>)creator.CreateTask("CutterTolerance", contextKey);
			
			// Registers the display name "CNC" with exactly one child category and one parameter.
			init("CNC", new ParameterCategory[]{Spindles}, new Parameter[]{CutterTolerance});
		}

		public TaskCNCSpindlesParameterCategory Spindles
		{
		        get {return Spindles_;}
		}

		public TypedParameter<double> CutterTolerance
		{
		        get {return CutterTolerance_;}
		}
	}
	
	
	
	 public class TaskCNCSpindlesParameterCategory : ParameterCategory
	{
		private TypedParameter<int> Spindle0MSOInput_;
		private TypedParameter<int> Spindle1MSOInput_;
		private TypedParameter<int> Spindle2MSOInput_;
		private TypedParameter<int> Spindle3MSOInput_;
		private TypedParameter<int> Spindle0Axis_;
		private TypedParameter<int> Spindle1Axis_;
		private TypedParameter<int> Spindle2Axis_;
		private TypedParameter<int> Spindle3Axis_;
		private TypedParameter<double> DefaultSpindle0Speed_;
		private TypedParameter<double> DefaultSpindle1Speed_;
		private TypedParameter<double> DefaultSpindle2Speed_;
		private TypedParameter<double> DefaultSpindle3Speed_;

		internal TaskCNCSpindlesParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Creates twelve parameters, four of each kind for spindles 0 to 3: inputs, then axes,
		/// then default speeds. Inputs and axes are integers and speeds are doubles, so a name
		/// paired with the wrong cast fails at runtime while the category is built.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			Spindle0MSOInput_ = (TypedParameter<int>)creator.CreateTask("Spindle0MSOInput", contextKey);
			Spindle1MSOInput_ = (TypedParameter<int>)creator.CreateTask("Spindle1MSOInput", contextKey);
			Spindle2MSOInput_ = (TypedParameter<int>)creator.CreateTask("Spindle2MSOInput", contextKey);
			Spindle3MSOInput_ = (TypedParameter<int>)creator.CreateTask("Spindle3MSOInput", contextKey);
			Spindle0Axis_ = (TypedParameter<int>)creator.CreateTask("Spindle0Axis", contextKey);
			Spindle1Axis_ = (TypedParameter<int>)creator.CreateTask("Spindle1Axis", contextKey);
			Spindle2Axis_ = (TypedParameter<int>)creator.CreateTask("Spindle2Axis", contextKey);
			Spindle3Axis_ = (TypedParameter<int>)creator.CreateTask("Spindle3Axis", contextKey);
			DefaultSpindle0Speed_ = (TypedParameter<double>)creator.CreateTask("DefaultSpindle0Speed", contextKey);
			DefaultSpindle1Speed_ = (TypedParameter<double>)creator.CreateTask("DefaultSpindle1Speed", contextKey);
			DefaultSpindle2Speed_ = (TypedParameter<double>)creator.CreateTask("DefaultSpindle2Speed", contextKey);
			DefaultSpindle3Speed_ = (TypedParameter<double>)creator.CreateTask("DefaultSpindle3Speed", contextKey);
			
			// The empty category array makes Spindles a leaf. Parameters are listed grouped by
			// kind rather than by spindle, in the same order they are created.
			init("Spindles", new ParameterCategory[]{}, new Parameter[]{Spindle0MSOInput, Spindle1MSOInput, Spindle2MSOInput, Spindle3MSOInput, Spindle0Axis, Spindle1Axis, Spindle2Axis, Spindle3Axis, DefaultSpindle0Speed, DefaultSpindle1Speed, DefaultSpindle2Speed, DefaultSpindle3Speed});
		}

		public TypedParameter<int> Spindle0MSOInput
		{
		        get {return Spindle0MSOInput_;}
		}

		public TypedParameter<int> Spindle1MSOInput
		{
		        get {return Spindle1MSOInput_;}
		}

		public TypedParameter<int> Spindle2MSOInput
		{
		        get {return Spindle2MSOInput_;}
		}

		public TypedParameter<int> Spindle3MSOInput
		{
		        get {return Spindle3MSOInput_;}
		}

		public TypedParameter<int> Spindle0Axis
		{
		        get {return Spindle0Axis_;}
		}

		public TypedParameter<int> Spindle1Axis
		{
		        get {return Spindle1Axis_;}
		}

		public TypedParameter<int> Spindle2Axis
		{
		        get {return Spindle2Axis_;}
		}

		public TypedParameter<int> Spindle3Axis
		{
		        get {return Spindle3Axis_;}
		}

		public TypedParameter<double> DefaultSpindle0Speed
		{
		        get {return DefaultSpindle0Speed_;}
		}

		public TypedParameter<double> DefaultSpindle1Speed
		{
		        get {return DefaultSpindle1Speed_;}
		}

		public TypedParameter<double> DefaultSpindle2Speed
		{
		        get {return DefaultSpindle2Speed_;}
		}

		public TypedParameter<double> DefaultSpindle3Speed
		{
		        get {return DefaultSpindle3Speed_;}
		}
	}
}
