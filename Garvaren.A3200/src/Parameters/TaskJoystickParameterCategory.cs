/*
 * Groups fifteen joystick settings under a category named "Joystick" and exposes each one as a
 * strongly typed parameter. The constructor hands its creator and context key to init. Init asks
 * the creator for every parameter by name with that same key, casts each to its double or int
 * type, and registers the full list with the base category, with no subcategories. Each public
 * property returns the object stored by the most recent init, and the category attribute sets
 * NonGenAPI and clears ParamFile.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Represents this parameter category with it's parameters as a type.
	/// </summary>
	[Category(NonGenAPI=true, ParamFile=false)]
	public class TaskJoystickParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Each field holds the parameter object the creator returned for the name without the
		/// trailing underscore; the fields stay null until init runs.
		/// </summary>
		private TypedParameter<double> JoystickInput1MinVoltage_;
		private TypedParameter<double> JoystickInput1MaxVoltage_;
		private TypedParameter<double> JoystickInput1Deadband_;
		private TypedParameter<double> JoystickInput0MinVoltage_;
		private TypedParameter<double> JoystickInput0MaxVoltage_;
		private TypedParameter<double> JoystickInput0Deadband_;
		private TypedParameter<int> JoystickInput0_;
		private TypedParameter<int> JoystickInput1_;
		private TypedParameter<int> JoystickAxesSelect_;
		private TypedParameter<int> JoystickSpeedSelect_;
		private TypedParameter<int> JoystickInterlock_;
		private TypedParameter<int> JoystickInput2_;
		private TypedParameter<double> JoystickInput2MinVoltage_;
		private TypedParameter<double> JoystickInput2MaxVoltage_;
		private TypedParameter<double> JoystickInput2Deadband_;
		
		/// <summary>
		/// All work happens in init, so construction and any later init call take the same path.
		/// </summary>
		internal TaskJoystickParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}
		
		/// <summary>
		/// Every field must be assigned before the base init call, because the array passed there
		/// reads the fields at that moment; moving that call earlier would register null entries.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Each cast throws InvalidCastException if the creator returns a parameter whose value
			// type does not match, for example an int parameter where a double is expected.
			JoystickInput1MinVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput1MinVoltage", contextKey); 
			JoystickInput1MaxVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput1MaxVoltage", contextKey); 
			JoystickInput1Deadband_ = (TypedParameter<double>)creator.CreateTask("JoystickInput1Deadband", contextKey); 
			JoystickInput0MinVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput0MinVoltage", contextKey); 
			JoystickInput0MaxVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput0MaxVoltage", contextKey); 
			JoystickInput0Deadband_ = (TypedParameter<double>)creator.CreateTask("JoystickInput0Deadband", contextKey); 
			JoystickInput0_ = (TypedParameter<int>)creator.CreateTask("JoystickInput0", contextKey); 
			JoystickInput1_ = (TypedParameter<int>)creator.CreateTask("JoystickInput1", contextKey); 
			JoystickAxesSelect_ = (TypedParameter<int>)creator.CreateTask("JoystickAxesSelect", contextKey); 
			JoystickSpeedSelect_ = (TypedParameter<int>)creator.CreateTask("JoystickSpeedSelect", contextKey); 
			JoystickInterlock_ = (TypedParameter<int>)creator.CreateTask("JoystickInterlock", contextKey); 
			JoystickInput2_ = (TypedParameter<int>)creator.CreateTask("JoystickInput2", contextKey); 
			JoystickInput2MinVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput2MinVoltage", contextKey); 
			JoystickInput2MaxVoltage_ = (TypedParameter<double>)creator.CreateTask("JoystickInput2MaxVoltage", contextKey); 
			JoystickInput2Deadband_ = (TypedParameter<double>)creator.CreateTask("JoystickInput2Deadband", contextKey); 

			// The array lists the parameters in the same order as the assignments above, and the
			// empty array means the category has no subcategories.
			init("Joystick", new ParameterCategory[] {  }, new Parameter[] { JoystickInput1MinVoltage_, JoystickInput1MaxVoltage_, JoystickInput1Deadband_, JoystickInput0MinVoltage_, JoystickInput0MaxVoltage_, JoystickInput0Deadband_, JoystickInput0_, JoystickInput1_, JoystickAxesSelect_, JoystickSpeedSelect_, JoystickInterlock_, JoystickInput2_, JoystickInput2MinVoltage_, JoystickInput2MaxVoltage_, JoystickInput2Deadband_ });
		}
		
		/// <summary>
		/// Range is set to false on every parameter property of this category.
		/// </summary>
		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput1MinVoltage {  get { return JoystickInput1MinVoltage_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput1MaxVoltage {  get { return JoystickInput1MaxVoltage_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput1Deadband {  get { return JoystickInput1Deadband_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput0MinVoltage {  get { return JoystickInput0MinVoltage_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput0MaxVoltage {  get { return JoystickInput0MaxVoltage_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput0Deadband {  get { return JoystickInput0Deadband_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickInput0 {  get { return JoystickInput0_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickInput1 {  get { return JoystickInput1_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickAxesSelect {  get { return JoystickAxesSelect_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickSpeedSelect {  get { return JoystickSpeedSelect_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickInterlock {  get { return JoystickInterlock_; } }

		[Parameter(Range=false)]
		public TypedParameter<int> JoystickInput2 {  get { return JoystickInput2_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput2MinVoltage {  get { return JoystickInput2MinVoltage_; } }

		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput2MaxVoltage {  get { return JoystickInput2MaxVoltage_; } }

		/// <summary>
		/// Like the other getters, this one has no setter, so callers change the value through the
		/// returned parameter's Value rather than replacing the parameter.
		/// </summary>
		[Parameter(Range=false)]
		public TypedParameter<double> JoystickInput2Deadband {  get { return JoystickInput2Deadband_; } }
	}
}
