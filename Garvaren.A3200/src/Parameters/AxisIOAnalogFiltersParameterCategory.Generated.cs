/*
 * Builds the per-axis "Analog Filters" parameter group. It has twenty float coefficients and one
 * integer setting, AnalogFilterSetup. The coefficients form a grid of two analog channels
 * (Analog0, Analog1), two filters per channel (Filter0, Filter1) and five coefficients per filter
 * (N0, N1, N2, D1, D2). The constructor passes the creator and context key straight to init, which
 * fetches each parameter from the creator by its string name, stores it in a private field and
 * registers the whole list with the base category. The public properties only expose those stored
 * objects, so callers read and change settings through the TypedParameter instances rather than
 * through this class.
 */
namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds no values of its own; every setting lives in a TypedParameter obtained from the
	/// creator in init.
	/// </summary>
	public class AxisIOAnalogFiltersParameterCategory : ParameterCategory
	{
		/// <summary>
		/// Each field name repeats its lookup key with a trailing underscore, but the key actually
		/// used is the string literal in init, so renaming a field or property does not change
		/// which parameter is fetched.
		/// </summary>
		private TypedParameter<float> Analog0Filter0CoeffN0_;
		private TypedParameter<float> Analog0Filter0CoeffN1_;
		private TypedParameter<float> Analog0Filter0CoeffN2_;
		private TypedParameter<float> Analog0Filter0CoeffD1_;
		private TypedParameter<float> Analog0Filter0CoeffD2_;
		private TypedParameter<float> Analog0Filter1CoeffN0_;
		private TypedParameter<float> Analog0Filter1CoeffN1_;
		private TypedParameter<float> Analog0Filter1CoeffN2_;
		private TypedParameter<float> Analog0Filter1CoeffD1_;
		private TypedParameter<float> Analog0Filter1CoeffD2_;
		private TypedParameter<float> Analog1Filter0CoeffN0_;
		private TypedParameter<float> Analog1Filter0CoeffN1_;
		private TypedParameter<float> Analog1Filter0CoeffN2_;
		private TypedParameter<float> Analog1Filter0CoeffD1_;
		private TypedParameter<float> Analog1Filter0CoeffD2_;
		private TypedParameter<float> Analog1Filter1CoeffN0_;
		private TypedParameter<float> Analog1Filter1CoeffN1_;
		private TypedParameter<float> Analog1Filter1CoeffN2_;
		private TypedParameter<float> Analog1Filter1CoeffD1_;
		private TypedParameter<float> Analog1Filter1CoeffD2_;
		/// <summary>
		/// This is the only non-float member of the group, and its type argument must match what
		/// the creator returns for "AnalogFilterSetup" or the cast in init fails.
		/// </summary>
		private TypedParameter<int> AnalogFilterSetup_;

		/// <summary>
		/// The same contextKey is passed to every CreateAxis call, so all 21 parameters are created
		/// with one key.
		/// </summary>
		internal AxisIOAnalogFiltersParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);
		}

		/// <summary>
		/// Each CreateAxis result is a base Parameter cast down to TypedParameter&lt;float&gt; or
		/// TypedParameter&lt;int&gt;. If the creator returns another parameter type for a name, the
		/// cast throws InvalidCastException, init stops, and the later fields stay unset. Calling
		/// init again replaces every field with whatever the creator returns at that point and
		/// registers the new list again.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Creation order runs by channel, then filter, then coefficient N0, N1, N2, D1, D2.
			// For example, the sixth call fetches "Analog0Filter1CoeffN0", the first coefficient
			// of channel 0's second filter.
			Analog0Filter0CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter0CoeffN0", contextKey);
			Analog0Filter0CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter0CoeffN1", contextKey);
			Analog0Filter0CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter0CoeffN2", contextKey);
			Analog0Filter0CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter0CoeffD1", contextKey);
			Analog0Filter0CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter0CoeffD2", contextKey);
			Analog0Filter1CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter1CoeffN0", contextKey);
			Analog0Filter1CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter1CoeffN1", contextKey);
			Analog0Filter1CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter1CoeffN2", contextKey);
			Analog0Filter1CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter1CoeffD1", contextKey);
			Analog0Filter1CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("Analog0Filter1CoeffD2", contextKey);
			Analog1Filter0CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter0CoeffN0", contextKey);
			Analog1Filter0CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter0CoeffN1", contextKey);
			Analog1Filter0CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter0CoeffN2", contextKey);
			Analog1Filter0CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter0CoeffD1", contextKey);
			Analog1Filter0CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter0CoeffD2", contextKey);
			Analog1Filter1CoeffN0_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter1CoeffN0", contextKey);
			Analog1Filter1CoeffN1_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter1CoeffN1", contextKey);
			Analog1Filter1CoeffN2_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter1CoeffN2", contextKey);
			Analog1Filter1CoeffD1_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter1CoeffD1", contextKey);
			Analog1Filter1CoeffD2_ = (TypedParameter<float>)creator.CreateAxis("Analog1Filter1CoeffD2", contextKey);
			// Created last, after all twenty coefficients, and likewise placed last in the
			// registered list.
			AnalogFilterSetup_ = (TypedParameter<int>)creator.CreateAxis("AnalogFilterSetup", contextKey);

			// Calls the base-class init overload with the display name, an empty subcategory array
			// (this group is a leaf) and the 21 parameters in the order they were created. Adding
			// a parameter takes a field, a CreateAxis call, an entry in this array and a property;
			// without the array entry the base category is never given it.
			init("Analog Filters", new ParameterCategory[] { }, new Parameter[] { Analog0Filter0CoeffN0_, Analog0Filter0CoeffN1_, Analog0Filter0CoeffN2_, Analog0Filter0CoeffD1_, Analog0Filter0CoeffD2_, Analog0Filter1CoeffN0_, Analog0Filter1CoeffN1_, Analog0Filter1CoeffN2_, Analog0Filter1CoeffD1_, Analog0Filter1CoeffD2_, Analog1Filter0CoeffN0_, Analog1Filter0CoeffN1_, Analog1Filter0CoeffN2_, Analog1Filter0CoeffD1_, Analog1Filter0CoeffD2_, Analog1Filter1CoeffN0_, Analog1Filter1CoeffN1_, Analog1Filter1CoeffN2_, Analog1Filter1CoeffD1_, Analog1Filter1CoeffD2_, AnalogFilterSetup_ });
		}

		/// <summary>
		/// Each getter returns the stored instance itself, so every read of a property yields the
		/// same object until init runs again.
		/// </summary>
		public TypedParameter<float> Analog0Filter0CoeffN0 { get => Analog0Filter0CoeffN0_; }
		public TypedParameter<float> Analog0Filter0CoeffN1 { get => Analog0Filter0CoeffN1_; }
		public TypedParameter<float> Analog0Filter0CoeffN2 { get => Analog0Filter0CoeffN2_; }
		public TypedParameter<float> Analog0Filter0CoeffD1 { get => Analog0Filter0CoeffD1_; }
		public TypedParameter<float> Analog0Filter0CoeffD2 { get => Analog0Filter0CoeffD2_; }
		public TypedParameter<float> Analog0Filter1CoeffN0 { get => Analog0Filter1CoeffN0_; }
		public TypedParameter<float> Analog0Filter1CoeffN1 { get => Analog0Filter1CoeffN1_; }
		public TypedParameter<float> Analog0Filter1CoeffN2 { get => Analog0Filter1CoeffN2_; }
		public TypedParameter<float> Analog0Filter1CoeffD1 { get => Analog0Filter1CoeffD1_; }
		public TypedParameter<float> Analog0Filter1CoeffD2 { get => Analog0Filter1CoeffD2_; }
		public TypedParameter<float> Analog1Filter0CoeffN0 { get => Analog1Filter0CoeffN0_; }
		public TypedParameter<float> Analog1Filter0CoeffN1 { get => Analog1Filter0CoeffN1_; }
		public TypedParameter<float> Analog1Filter0CoeffN2 { get => Analog1Filter0CoeffN2_; }
		public TypedParameter<float> Analog1Filter0CoeffD1 { get => Analog1Filter0CoeffD1_; }
		public TypedParameter<float> Analog1Filter0CoeffD2 { get => Analog1Filter0CoeffD2_; }
		public TypedParameter<float> Analog1Filter1CoeffN0 { get => Analog1Filter1CoeffN0_; }
		public TypedParameter<float> Analog1Filter1CoeffN1 { get => Analog1Filter1CoeffN1_; }
		public TypedParameter<float> Analog1Filter1CoeffN2 { get => Analog1Filter1CoeffN2_; }
		public TypedParameter<float> Analog1Filter1CoeffD1 { get => Analog1Filter1CoeffD1_; }
		public TypedParameter<float> Analog1Filter1CoeffD2 { get => Analog1Filter1CoeffD2_; }
		public TypedParameter<int> AnalogFilterSetup { get => AnalogFilterSetup_; }
	}
}
