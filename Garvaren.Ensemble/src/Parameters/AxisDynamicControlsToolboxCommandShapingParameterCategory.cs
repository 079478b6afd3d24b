/*
 * Builds the "Command Shaping" group of axis parameters for one axis context. init asks the
 * creator for each parameter by its exact name and the shared contextKey, casts each result to the
 * typed parameter the name calls for, and stores it in a private field. It then passes the group
 * name, an empty subcategory list and all 39 parameters to the base init overload. Each parameter
 * is exposed through a read-only property, and because the constructor runs init, the fields are
 * assigned once construction returns.
 */
namespace Garvaren.Ensemble.Parameters
{
	/// <summary>
	/// A leaf category: it owns parameters but no subcategories, and all 39 of its parameters share
	/// the one contextKey given at construction.
	/// </summary>
	public class AxisDynamicControlsToolboxCommandShapingParameterCategory : ParameterCategory
	{
		/// <summary>
		/// This constructor is internal, so only code in the same assembly builds it; the toolbox
		/// category does so and passes its own creator and contextKey through unchanged.
		/// </summary>
		internal AxisDynamicControlsToolboxCommandShapingParameterCategory(IParameterCreator creator, int contextKey)
		{
			this.init(creator, contextKey);
		}

		/// <summary>
		/// The assignments run top to bottom. If the creator returns an object of another type for
		/// a name, that cast throws InvalidCastException and every field below it stays unassigned.
		/// Calling init again replaces each field with whatever the creator returns then, so
		/// references that callers took earlier keep pointing at the older objects.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// The setup value is the only integer in the first block, and it is also first in the
			// list given to the base init.
			CommandShaperSetup_ = (TypedParameter<int>)creator.CreateAxis("CommandShaperSetup", contextKey);
			// Times 00 to 15 form 16 doubles whose names end in a two-digit, zero-padded number,
			// so the string must read "CommandShaperTime05", not "CommandShaperTime5". The string
			// is the only thing passed to the creator besides contextKey.
			CommandShaperTime00_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime00", contextKey);
			CommandShaperTime01_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime01", contextKey);
			CommandShaperTime02_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime02", contextKey);
			CommandShaperTime03_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime03", contextKey);
			CommandShaperTime04_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime04", contextKey);
			CommandShaperTime05_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime05", contextKey);
			CommandShaperTime06_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime06", contextKey);
			CommandShaperTime07_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime07", contextKey);
			CommandShaperTime08_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime08", contextKey);
			CommandShaperTime09_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime09", contextKey);
			CommandShaperTime10_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime10", contextKey);
			CommandShaperTime11_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime11", contextKey);
			CommandShaperTime12_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime12", contextKey);
			CommandShaperTime13_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime13", contextKey);
			CommandShaperTime14_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime14", contextKey);
			CommandShaperTime15_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperTime15", contextKey);
			// The 16 coefficients reuse the 00 to 15 suffixes and the padding of the times, and
			// they are also doubles.
			CommandShaperCoeff00_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff00", contextKey);
			CommandShaperCoeff01_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff01", contextKey);
			CommandShaperCoeff02_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff02", contextKey);
			CommandShaperCoeff03_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff03", contextKey);
			CommandShaperCoeff04_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff04", contextKey);
			CommandShaperCoeff05_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff05", contextKey);
			CommandShaperCoeff06_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff06", contextKey);
			CommandShaperCoeff07_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff07", contextKey);
			CommandShaperCoeff08_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff08", contextKey);
			CommandShaperCoeff09_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff09", contextKey);
			CommandShaperCoeff10_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff10", contextKey);
			CommandShaperCoeff11_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff11", contextKey);
			CommandShaperCoeff12_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff12", contextKey);
			CommandShaperCoeff13_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff13", contextKey);
			CommandShaperCoeff14_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff14", contextKey);
			CommandShaperCoeff15_ = (TypedParameter<double>)creator.CreateAxis("CommandShaperCoeff15", contextKey);
			// Two shaper groups follow, numbered 0 and 1 with a single unpadded digit in the
			// middle of the name. Each group has an integer type, then a double frequency and a
			// double damping.
			CommandShaper0Type_ = (TypedParameter<int>)creator.CreateAxis("CommandShaper0Type", contextKey);
			CommandShaper0Frequency_ = (TypedParameter<double>)creator.CreateAxis("CommandShaper0Frequency", contextKey);
			CommandShaper0Damping_ = (TypedParameter<double>)creator.CreateAxis("CommandShaper0Damping", contextKey);
			CommandShaper1Type_ = (TypedParameter<int>)creator.CreateAxis("CommandShaper1Type", contextKey);
			CommandShaper1Frequency_ = (TypedParameter<double>)creator.CreateAxis("CommandShaper1Frequency", contextKey);
			CommandShaper1Damping_ = (TypedParameter<double>)creator.CreateAxis("CommandShaper1Damping", contextKey);

			// Positions in this array: setup at 0, Time NN at NN + 1, Coeff NN at NN + 17, shaper
			// 0 at 33 to 35 and shaper 1 at 36 to 38, for 39 entries. For example, Coeff07 lands
			// at 7 + 17 = 24. A field assigned above but left out of this array can still be
			// reached through its property but is not handed to the base init.
			init("Command Shaping", new ParameterCategory[] { }, new Parameter[] { CommandShaperSetup_, CommandShaperTime00_, CommandShaperTime01_, CommandShaperTime02_, CommandShaperTime03_, CommandShaperTime04_, CommandShaperTime05_, CommandShaperTime06_, CommandShaperTime07_, CommandShaperTime08_, CommandShaperTime09_, CommandShaperTime10_, CommandShaperTime11_, CommandShaperTime12_, CommandShaperTime13_, CommandShaperTime14_, CommandShaperTime15_, CommandShaperCoeff00_, CommandShaperCoeff01_, CommandShaperCoeff02_, CommandShaperCoeff03_, CommandShaperCoeff04_, CommandShaperCoeff05_, CommandShaperCoeff06_, CommandShaperCoeff07_, CommandShaperCoeff08_, CommandShaperCoeff09_, CommandShaperCoeff10_, CommandShaperCoeff11_, CommandShaperCoeff12_, CommandShaperCoeff13_, CommandShaperCoeff14_, CommandShaperCoeff15_, CommandShaper0Type_, CommandShaper0Frequency_, CommandShaper0Damping_, CommandShaper1Type_, CommandShaper1Frequency_, CommandShaper1Damping_ });
		}

		/// <summary>
		/// Each field is written only by init and read only by its property.
		/// </summary>
		private TypedParameter<int> CommandShaperSetup_;
		public TypedParameter<int> CommandShaperSetup
		{
			// The getter returns the stored reference and does not call the creator again.
			get { return CommandShaperSetup_; }
		}
		/// <summary>
		/// Time00 through Time15 repeat one pattern: a private field set in init and a getter that
		/// returns it. Renaming one means changing the field, the property and the name string
		/// together.
		/// </summary>
		private TypedParameter<double> CommandShaperTime00_;
		public TypedParameter<double> CommandShaperTime00
		{
			get { return CommandShaperTime00_; }
		}
		private TypedParameter<double> CommandShaperTime01_;
		public TypedParameter<double> CommandShaperTime01
		{
			get { return CommandShaperTime01_; }
		}
		private TypedParameter<double> CommandShaperTime02_;
		public TypedParameter<double> CommandShaperTime02
		{
			get { return CommandShaperTime02_; }
		}
		private TypedParameter<double> CommandShaperTime03_;
		public TypedParameter<double> CommandShaperTime03
		{
			get { return CommandShaperTime03_; }
		}
		private TypedParameter<double> CommandShaperTime04_;
		public TypedParameter<double> CommandShaperTime04
		{
			get { return CommandShaperTime04_; }
		}
		private TypedParameter<double> CommandShaperTime05_;
		public TypedParameter<double> CommandShaperTime05
		{
			get { return CommandShaperTime05_; }
		}
		private TypedParameter<double> CommandShaperTime06_;
		public TypedParameter<double> CommandShaperTime06
		{
			get { return CommandShaperTime06_; }
		}
		private TypedParameter<double> CommandShaperTime07_;
		public TypedParameter<double> CommandShaperTime07
		{
			get { return CommandShaperTime07_; }
		}
		private TypedParameter<double> CommandShaperTime08_;
		public TypedParameter<double> CommandShaperTime08
		{
			get { return CommandShaperTime08_; }
		}
		private TypedParameter<double> CommandShaperTime09_;
		public TypedParameter<double> CommandShaperTime09
		{
			get { return CommandShaperTime09_; }
		}
		private TypedParameter<double> CommandShaperTime10_;
		public TypedParameter<double> CommandShaperTime10
		{
			get { return CommandShaperTime10_; }
		}
		private TypedParameter<double> CommandShaperTime11_;
		public TypedParameter<double> CommandShaperTime11
		{
			get { return CommandShaperTime11_; }
		}
		private TypedParameter<double> CommandShaperTime12_;
		public TypedParameter<double> CommandShaperTime12
		{
			get { return CommandShaperTime12_; }
		}
		private TypedParameter<double> CommandShaperTime13_;
		public TypedParameter<double> CommandShaperTime13
		{
			get { return CommandShaperTime13_; }
		}
		private TypedParameter<double> CommandShaperTime14_;
		public TypedParameter<double> CommandShaperTime14
		{
			get { return CommandShaperTime14_; }
		}
		/// <summary>
		/// Time15 is the last time entry, at index 16 of the list passed to the base init.
		/// </summary>
		private TypedParameter<double> CommandShaperTime15_;
		public TypedParameter<double> CommandShaperTime15
		{
			get { return CommandShaperTime15_; }
		}
		/// <summary>
		/// Coeff00 opens the coefficient block at index 17, right after Time15.
		/// </summary>
		private TypedParameter<double> CommandShaperCoeff00_;
		public TypedParameter<double> CommandShaperCoeff00
		{
			get { return CommandShaperCoeff00_; }
		}
		private TypedParameter<double> CommandShaperCoeff01_;
		public TypedParameter<double> CommandShaperCoeff01
		{
			get { return CommandShaperCoeff01_; }
		}
		private TypedParameter<double> CommandShaperCoeff02_;
		public TypedParameter<double> CommandShaperCoeff02
		{
			get { return CommandShaperCoeff02_; }
		}
		private TypedParameter<double> CommandShaperCoeff03_;
		public TypedParameter<double> CommandShaperCoeff03
		{
			get { return CommandShaperCoeff03_; }
		}
		private TypedParameter<double> CommandShaperCoeff04_;
		public TypedParameter<double> CommandShaperCoeff04
		{
			get { return CommandShaperCoeff04_; }
		}
		private TypedParameter<double> CommandShaperCoeff05_;
		public TypedParameter<double> CommandShaperCoeff05
		{
			get { return CommandShaperCoeff05_; }
		}
		private TypedParameter<double> CommandShaperCoeff06_;
		public TypedParameter<double> CommandShaperCoeff06
		{
			get { return CommandShaperCoeff06_; }
		}
		private TypedParameter<double> CommandShaperCoeff07_;
		public TypedParameter<double> CommandShaperCoeff07
		{
			get { return CommandShaperCoeff07_; }
		}
		private TypedParameter<double> CommandShaperCoeff08_;
		public TypedParameter<double> CommandShaperCoeff08
		{
			get { return CommandShaperCoeff08_; }
		}
		private TypedParameter<double> CommandShaperCoeff09_;
		public TypedParameter<double> CommandShaperCoeff09
		{
			get { return CommandShaperCoeff09_; }
		}
		private TypedParameter<double> CommandShaperCoeff10_;
		public TypedParameter<double> CommandShaperCoeff10
		{
			get { return CommandShaperCoeff10_; }
		}
		private TypedParameter<double> CommandShaperCoeff11_;
		public TypedParameter<double> CommandShaperCoeff11
		{
			get { return CommandShaperCoeff11_; }
		}
		private TypedParameter<double> CommandShaperCoeff12_;
		public TypedParameter<double> CommandShaperCoeff12
		{
			get { return CommandShaperCoeff12_; }
		}
		private TypedParameter<double> CommandShaperCoeff13_;
		public TypedParameter<double> CommandShaperCoeff13
		{
			get { return CommandShaperCoeff13_; }
		}
		private TypedParameter<double> CommandShaperCoeff14_;
		public TypedParameter<double> CommandShaperCoeff14
		{
			get { return CommandShaperCoeff14_; }
		}
		/// <summary>
		/// Coeff15 closes the coefficient block at index 32, and the shaper groups start at 33.
		/// </summary>
		private TypedParameter<double> CommandShaperCoeff15_;
		public TypedParameter<double> CommandShaperCoeff15
		{
			get { return CommandShaperCoeff15_; }
		}
		/// <summary>
		/// Shaper 0's type is an int while its frequency and damping are doubles, so the three
		/// casts in init differ and must match these declarations.
		/// </summary>
		private TypedParameter<int> CommandShaper0Type_;
		public TypedParameter<int> CommandShaper0Type
		{
			get { return CommandShaper0Type_; }
		}
		private TypedParameter<double> CommandShaper0Frequency_;
		public TypedParameter<double> CommandShaper0Frequency
		{
			get { return CommandShaper0Frequency_; }
		}
		private TypedParameter<double> CommandShaper0Damping_;
		public TypedParameter<double> CommandShaper0Damping
		{
			get { return CommandShaper0Damping_; }
		}
		/// <summary>
		/// Shaper 1 repeats shaper 0's layout at indices 36 to 38.
		/// </summary>
		private TypedParameter<int> CommandShaper1Type_;
		public TypedParameter<int> CommandShaper1Type
		{
			get { return CommandShaper1Type_; }
		}
		private TypedParameter<double> CommandShaper1Frequency_;
		public TypedParameter<double> CommandShaper1Frequency
		{
			get { return CommandShaper1Frequency_; }
		}
		/// <summary>
		/// This is the last field and the last array entry, at index 38; a parameter appended after
		/// it would take index 39.
		/// </summary>
		private TypedParameter<double> CommandShaper1Damping_;
		public TypedParameter<double> CommandShaper1Damping
		{
			get { return CommandShaper1Damping_; }
		}
	}
}
