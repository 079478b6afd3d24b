/*
 * Builds one axis's fixed set of servo-related parameter objects and exposes them two ways: as 123
 * named get-only properties and as one read-only list. The constructor creates every object with
 * the same axis context, the caller's context key and the caller's get and set delegates. Reading
 * or writing any parameter's value therefore goes through whichever delegates the creator
 * supplied; this class never calls them itself. Each object is stored once in its property and
 * once in a local list by a single assignment expression, and that list is then wrapped as
 * AllParameters. Nothing here changes after construction, and the group name is the constant
 * "Servo".
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Sealed and holding no state beyond the parameter objects. It overrides two members of
	/// ParameterGroup, so code that holds only the base type reaches this group through GroupName
	/// and AllParameters. The constructor is internal, so only code in the same assembly can create
	/// an instance.
	/// </summary>
	public sealed class ServoAxisParameterGroup : ParameterGroup
	{
		/// <summary>
		/// Expression-bodied, so every read returns the same literal. The result does not depend on
		/// the context key, so the group built for every axis reports the same name.
		/// </summary>
		public override string GroupName => "Servo";
		/// <summary>
		/// Assigned once, as the last step of the constructor, to a read-only wrapper over the
		/// local list, and never reassigned. Entries keep the order in which they were added, which
		/// is the ordinal order of their name strings; for example "ServoLoopGainKip" comes before
		/// "ServoLoopGainKip2", which comes before "ServoLoopGainKiv". Inserting a new parameter
		/// anywhere but the end shifts the index of every entry after it.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }
		/// <summary>
		/// One of only six entries built with a non-null units string, here "time milliseconds".
		/// Its sixth, seventh and eighth constructor arguments are .25, 1 and 0, unlike the 4 and
		/// -4 pair shared by every filter coefficient.
		/// </summary>
		public FloatParameter FeedforwardAdvance { get; }
		/// <summary>
		/// Four feedforward filter sets, 00 to 03, of five coefficients each, declared D1, D2, N0,
		/// N1, N2 to follow name order. Their third constructor arguments run from 460 to 479. Each
		/// set takes five consecutive numbers starting at 460 plus five times the set index, lowest
		/// for N0 and highest for D2. For example, set 02 gets 470 for N0, 471 for N1, 472 for N2,
		/// 473 for D1 and 474 for D2.
		/// </summary>
		public FloatParameter FeedforwardFilter00CoeffD1 { get; }
		public FloatParameter FeedforwardFilter00CoeffD2 { get; }
		public FloatParameter FeedforwardFilter00CoeffN0 { get; }
		public FloatParameter FeedforwardFilter00CoeffN1 { get; }
		public FloatParameter FeedforwardFilter00CoeffN2 { get; }
		public FloatParameter FeedforwardFilter01CoeffD1 { get; }
		public FloatParameter FeedforwardFilter01CoeffD2 { get; }
		public FloatParameter FeedforwardFilter01CoeffN0 { get; }
		public FloatParameter FeedforwardFilter01CoeffN1 { get; }
		public FloatParameter FeedforwardFilter01CoeffN2 { get; }
		public FloatParameter FeedforwardFilter02CoeffD1 { get; }
		public FloatParameter FeedforwardFilter02CoeffD2 { get; }
		public FloatParameter FeedforwardFilter02CoeffN0 { get; }
		public FloatParameter FeedforwardFilter02CoeffN1 { get; }
		public FloatParameter FeedforwardFilter02CoeffN2 { get; }
		public FloatParameter FeedforwardFilter03CoeffD1 { get; }
		public FloatParameter FeedforwardFilter03CoeffD2 { get; }
		public FloatParameter FeedforwardFilter03CoeffN0 { get; }
		public FloatParameter FeedforwardFilter03CoeffN1 { get; }
		public FloatParameter FeedforwardFilter03CoeffN2 { get; }
		/// <summary>
		/// Like the other two Setup entries, this is an IntegerParameter whose seventh and eighth
		/// arguments are both null. Its sixth argument is 0.
		/// </summary>
		public IntegerParameter FeedforwardFilterSetup { get; }
		/// <summary>
		/// Aff and Vff take the small third arguments 7 and 6, while Jff, Pff and Sff take 396, 346
		/// and 537. The third argument does not follow name order anywhere in this group, so it
		/// cannot be derived from an entry's position and has to be carried over exactly when
		/// entries are moved.
		/// </summary>
		public FloatParameter FeedforwardGainAff { get; }
		public FloatParameter FeedforwardGainJff { get; }
		/// <summary>
		/// The normalization factor and Pff are DoubleParameter while their neighbours are
		/// FloatParameter. Each property's declared type must match the object created for it in
		/// the constructor, or the assignment expression there will not compile.
		/// </summary>
		public DoubleParameter FeedforwardGainNormalizationFactor { get; }
		public DoubleParameter FeedforwardGainPff { get; }
		public FloatParameter FeedforwardGainSff { get; }
		public FloatParameter FeedforwardGainVff { get; }
		/// <summary>
		/// Sixteen servo loop filter sets, 00 to 15, give 80 properties in name order. Within each
		/// set the third arguments run N0, N1, N2, D1, D2 consecutively, but the starting value
		/// jumps between runs of sets. Set 00 starts at 9 and 01 at 14. Set 02 starts at 82 and 03
		/// at 87. Sets 04 to 07 start at 182 and step by five. Sets 08 to 15 start at 415 and step
		/// by five, ending with set 15 at 450 to 454.
		/// </summary>
		public FloatParameter ServoLoopFilter00CoeffD1 { get; }
		public FloatParameter ServoLoopFilter00CoeffD2 { get; }
		public FloatParameter ServoLoopFilter00CoeffN0 { get; }
		public FloatParameter ServoLoopFilter00CoeffN1 { get; }
		public FloatParameter ServoLoopFilter00CoeffN2 { get; }
		public FloatParameter ServoLoopFilter01CoeffD1 { get; }
		public FloatParameter ServoLoopFilter01CoeffD2 { get; }
		public FloatParameter ServoLoopFilter01CoeffN0 { get; }
		public FloatParameter ServoLoopFilter01CoeffN1 { get; }
		public FloatParameter ServoLoopFilter01CoeffN2 { get; }
		public FloatParameter ServoLoopFilter02CoeffD1 { get; }
		public FloatParameter ServoLoopFilter02CoeffD2 { get; }
		public FloatParameter ServoLoopFilter02CoeffN0 { get; }
		public FloatParameter ServoLoopFilter02CoeffN1 { get; }
		public FloatParameter ServoLoopFilter02CoeffN2 { get; }
		public FloatParameter ServoLoopFilter03CoeffD1 { get; }
		public FloatParameter ServoLoopFilter03CoeffD2 { get; }
		public FloatParameter ServoLoopFilter03CoeffN0 { get; }
		public FloatParameter ServoLoopFilter03CoeffN1 { get; }
		public FloatParameter ServoLoopFilter03CoeffN2 { get; }
		public FloatParameter ServoLoopFilter04CoeffD1 { get; }
		public FloatParameter ServoLoopFilter04CoeffD2 { get; }
		public FloatParameter ServoLoopFilter04CoeffN0 { get; }
		public FloatParameter ServoLoopFilter04CoeffN1 { get; }
		public FloatParameter ServoLoopFilter04CoeffN2 { get; }
		public FloatParameter ServoLoopFilter05CoeffD1 { get; }
		public FloatParameter ServoLoopFilter05CoeffD2 { get; }
		public FloatParameter ServoLoopFilter05CoeffN0 { get; }
		public FloatParameter ServoLoopFilter05CoeffN1 { get; }
		public FloatParameter ServoLoopFilter05CoeffN2 { get; }
		public FloatParameter ServoLoopFilter06CoeffD1 { get; }
		public FloatParameter ServoLoopFilter06CoeffD2 { get; }
		public FloatParameter ServoLoopFilter06CoeffN0 { get; }
		public FloatParameter ServoLoopFilter06CoeffN1 { get; }
		public FloatParameter ServoLoopFilter06CoeffN2 { get; }
		public FloatParameter ServoLoopFilter07CoeffD1 { get; }
		public FloatParameter ServoLoopFilter07CoeffD2 { get; }
		public FloatParameter ServoLoopFilter07CoeffN0 { get; }
		public FloatParameter ServoLoopFilter07CoeffN1 { get; }
		public FloatParameter ServoLoopFilter07CoeffN2 { get; }
		public FloatParameter ServoLoopFilter08CoeffD1 { get; }
		public FloatParameter ServoLoopFilter08CoeffD2 { get; }
		public FloatParameter ServoLoopFilter08CoeffN0 { get; }
		public FloatParameter ServoLoopFilter08CoeffN1 { get; }
		public FloatParameter ServoLoopFilter08CoeffN2 { get; }
		public FloatParameter ServoLoopFilter09CoeffD1 { get; }
		public FloatParameter ServoLoopFilter09CoeffD2 { get; }
		public FloatParameter ServoLoopFilter09CoeffN0 { get; }
		public FloatParameter ServoLoopFilter09CoeffN1 { get; }
		public FloatParameter ServoLoopFilter09CoeffN2 { get; }
		public FloatParameter ServoLoopFilter10CoeffD1 { get; }
		public FloatParameter ServoLoopFilter10CoeffD2 { get; }
		public FloatParameter ServoLoopFilter10CoeffN0 { get; }
		public FloatParameter ServoLoopFilter10CoeffN1 { get; }
		public FloatParameter ServoLoopFilter10CoeffN2 { get; }
		public FloatParameter ServoLoopFilter11CoeffD1 { get; }
		public FloatParameter ServoLoopFilter11CoeffD2 { get; }
		public FloatParameter ServoLoopFilter11CoeffN0 { get; }
		public FloatParameter ServoLoopFilter11CoeffN1 { get; }
		public FloatParameter ServoLoopFilter11CoeffN2 { get; }
		public FloatParameter ServoLoopFilter12CoeffD1 { get; }
		public FloatParameter ServoLoopFilter12CoeffD2 { get; }
		public FloatParameter ServoLoopFilter12CoeffN0 { get; }
		public FloatParameter ServoLoopFilter12CoeffN1 { get; }
		public FloatParameter ServoLoopFilter12CoeffN2 { get; }
		public FloatParameter ServoLoopFilter13CoeffD1 { get; }
		public FloatParameter ServoLoopFilter13CoeffD2 { get; }
		public FloatParameter ServoLoopFilter13CoeffN0 { get; }
		public FloatParameter ServoLoopFilter13CoeffN1 { get; }
		public FloatParameter ServoLoopFilter13CoeffN2 { get; }
		public FloatParameter ServoLoopFilter14CoeffD1 { get; }
		public FloatParameter ServoLoopFilter14CoeffD2 { get; }
		public FloatParameter ServoLoopFilter14CoeffN0 { get; }
		public FloatParameter ServoLoopFilter14CoeffN1 { get; }
		public FloatParameter ServoLoopFilter14CoeffN2 { get; }
		public FloatParameter ServoLoopFilter15CoeffD1 { get; }
		public FloatParameter ServoLoopFilter15CoeffD2 { get; }
		public FloatParameter ServoLoopFilter15CoeffN0 { get; }
		public FloatParameter ServoLoopFilter15CoeffN1 { get; }
		public FloatParameter ServoLoopFilter15CoeffN2 { get; }
		/// <summary>
		/// Of the three Setup entries, only this one has 1 rather than 0 as its sixth argument.
		/// </summary>
		public IntegerParameter ServoLoopFilterSetup { get; }
		/// <summary>
		/// All ten loop gain entries are DoubleParameter and all have 0 as their eighth argument.
		/// Only Alpha, Kip and Kiv pass a non-null seventh argument.
		/// </summary>
		public DoubleParameter ServoLoopGainAlpha { get; }
		public DoubleParameter ServoLoopGainK { get; }
		public DoubleParameter ServoLoopGainKip { get; }
		public DoubleParameter ServoLoopGainKip2 { get; }
		public DoubleParameter ServoLoopGainKiv { get; }
		public DoubleParameter ServoLoopGainKpv { get; }
		public DoubleParameter ServoLoopGainKsi1 { get; }
		public DoubleParameter ServoLoopGainKsi2 { get; }
		public DoubleParameter ServoLoopGainKv { get; }
		public DoubleParameter ServoLoopGainNormalizationFactor { get; }
		/// <summary>
		/// Declared after the gains because "ServoLoopSetup" sorts after every "ServoLoopGain" name
		/// in ordinal order; its third argument is 5.
		/// </summary>
		public IntegerParameter ServoLoopSetup { get; }
		/// <summary>
		/// The two offsets share the units "volts millivolts" and the symmetric 10000 and -10000
		/// pair. The scaling entry that follows is the only entry in the group whose eighth
		/// argument is positive.
		/// </summary>
		public FloatParameter ServoOutputOffsetA { get; }
		public FloatParameter ServoOutputOffsetB { get; }
		public FloatParameter ServoOutputScaling { get; }

		/// <summary>
		/// Performs no checks of its own on contextKey, getParameter or setParameter. All three are
		/// passed unchanged into every one of the 123 constructor calls, so any rejection of a bad
		/// value can only come from the parameter types' own constructors. Because every property
		/// is get-only, this constructor is the only place any of them can be set.
		/// </summary>
		internal ServoAxisParameterGroup( int contextKey, Func< Parameter, object > getParameter, Action< Parameter, object > setParameter )
		{
			// A C# assignment is an expression whose value is the assigned object, so each element
			// here both sets its property and becomes a list entry; property and list hold the
			// same instance. The list constructor copies the 21 array elements in order:
			// FeedforwardAdvance plus the four five-coefficient feedforward filter sets.
			var parameters = new List< Parameter >( new Parameter[]
			{
				FeedforwardAdvance = new FloatParameter( ControllerContext.Axis, contextKey, 390, "FeedforwardAdvance", "time milliseconds", .25f, 1, 0, getParameter, setParameter ),
				FeedforwardFilter00CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 463, "FeedforwardFilter00CoeffD1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter00CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 464, "FeedforwardFilter00CoeffD2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter00CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 460, "FeedforwardFilter00CoeffN0", null, 1, 4, -4, getParameter, setParameter ),
				FeedforwardFilter00CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 461, "FeedforwardFilter00CoeffN1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter00CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 462, "FeedforwardFilter00CoeffN2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter01CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 468, "FeedforwardFilter01CoeffD1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter01CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 469, "FeedforwardFilter01CoeffD2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter01CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 465, "FeedforwardFilter01CoeffN0", null, 1, 4, -4, getParameter, setParameter ),
				FeedforwardFilter01CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 466, "FeedforwardFilter01CoeffN1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter01CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 467, "FeedforwardFilter01CoeffN2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter02CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 473, "FeedforwardFilter02CoeffD1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter02CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 474, "FeedforwardFilter02CoeffD2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter02CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 470, "FeedforwardFilter02CoeffN0", null, 1, 4, -4, getParameter, setParameter ),
				FeedforwardFilter02CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 471, "FeedforwardFilter02CoeffN1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter02CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 472, "FeedforwardFilter02CoeffN2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter03CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 478, "FeedforwardFilter03CoeffD1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter03CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 479, "FeedforwardFilter03CoeffD2", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter03CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 475, "FeedforwardFilter03CoeffN0", null, 1, 4, -4, getParameter, setParameter ),
				FeedforwardFilter03CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 476, "FeedforwardFilter03CoeffN1", null, 0, 4, -4, getParameter, setParameter ),
				FeedforwardFilter03CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 477, "FeedforwardFilter03CoeffN2", null, 0, 4, -4, getParameter, setParameter )
			} );
			// From here each entry is appended with Add. The sequence continues exactly where the
			// initializer stopped, so mixing the two styles does not change the list order. After
			// this line the list holds 22 entries.
			parameters.Add( FeedforwardFilterSetup = new IntegerParameter( ControllerContext.Axis, contextKey, 499, "FeedforwardFilterSetup", null, 0, null, null, getParameter, setParameter ) );
			// Every feedforward gain entry through FeedforwardGainVff passes null as its seventh
			// argument and 0 as both its sixth and eighth arguments; only the type, name and third
			// argument vary.
			parameters.Add( FeedforwardGainAff = new FloatParameter( ControllerContext.Axis, contextKey, 7, "FeedforwardGainAff", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( FeedforwardGainJff = new FloatParameter( ControllerContext.Axis, contextKey, 396, "FeedforwardGainJff", null, 0, null, 0, getParameter, setParameter ) );
			// Passing null as the seventh argument compiles for DoubleParameter, FloatParameter
			// and IntegerParameter alike, so each of those constructors accepts null in that
			// position.
			parameters.Add( FeedforwardGainNormalizationFactor = new DoubleParameter( ControllerContext.Axis, contextKey, 496, "FeedforwardGainNormalizationFactor", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( FeedforwardGainPff = new DoubleParameter( ControllerContext.Axis, contextKey, 346, "FeedforwardGainPff", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( FeedforwardGainSff = new FloatParameter( ControllerContext.Axis, contextKey, 537, "FeedforwardGainSff", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( FeedforwardGainVff = new FloatParameter( ControllerContext.Axis, contextKey, 6, "FeedforwardGainVff", null, 0, null, 0, getParameter, setParameter ) );
			// Set 00 is the only filter set in the group whose sixth arguments break the pattern
			// of 1 for N0 and 0 for the other four. All five of its coefficients get other values,
			// and N0 and N2 share the same one. Its third arguments are 9 to 13, next to the small
			// values used by the early gain entries.
			parameters.Add( ServoLoopFilter00CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 12, "ServoLoopFilter00CoeffD1", null, -1.564504f, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter00CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 13, "ServoLoopFilter00CoeffD2", null, .64366233f, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter00CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 9, "ServoLoopFilter00CoeffN0", null, .019789578f, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter00CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 10, "ServoLoopFilter00CoeffN1", null, .039579157f, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter00CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 11, "ServoLoopFilter00CoeffN2", null, .019789578f, 4, -4, getParameter, setParameter ) );
			// From set 01 on, every servo loop set repeats the same 1, 0, 0, 0, 0 sixth arguments
			// and the same 4 and -4 pair. Only the name and third argument differ. Adding a set
			// means five new properties declared in name order, five new lines here in the same
			// order, and five new third-argument values.
			parameters.Add( ServoLoopFilter01CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 17, "ServoLoopFilter01CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter01CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 18, "ServoLoopFilter01CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter01CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 14, "ServoLoopFilter01CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter01CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 15, "ServoLoopFilter01CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter01CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 16, "ServoLoopFilter01CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			// The third argument jumps here from 18, used by set 01's D2, to 82 for set 02's D1.
			// List order follows names, not these numbers.
			parameters.Add( ServoLoopFilter02CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 85, "ServoLoopFilter02CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter02CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 86, "ServoLoopFilter02CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter02CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 82, "ServoLoopFilter02CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter02CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 83, "ServoLoopFilter02CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter02CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 84, "ServoLoopFilter02CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter03CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 90, "ServoLoopFilter03CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter03CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 91, "ServoLoopFilter03CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter03CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 87, "ServoLoopFilter03CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter03CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 88, "ServoLoopFilter03CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter03CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 89, "ServoLoopFilter03CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			// Another jump: set 04's third arguments start at 182. Sets 04 to 07 then step by
			// five, ending at 201 for set 07's D2.
			parameters.Add( ServoLoopFilter04CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 185, "ServoLoopFilter04CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter04CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 186, "ServoLoopFilter04CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter04CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 182, "ServoLoopFilter04CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter04CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 183, "ServoLoopFilter04CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter04CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 184, "ServoLoopFilter04CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter05CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 190, "ServoLoopFilter05CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter05CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 191, "ServoLoopFilter05CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter05CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 187, "ServoLoopFilter05CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter05CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 188, "ServoLoopFilter05CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter05CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 189, "ServoLoopFilter05CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter06CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 195, "ServoLoopFilter06CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter06CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 196, "ServoLoopFilter06CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter06CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 192, "ServoLoopFilter06CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter06CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 193, "ServoLoopFilter06CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter06CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 194, "ServoLoopFilter06CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter07CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 200, "ServoLoopFilter07CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter07CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 201, "ServoLoopFilter07CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter07CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 197, "ServoLoopFilter07CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter07CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 198, "ServoLoopFilter07CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter07CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 199, "ServoLoopFilter07CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			// Set 08 opens the last run, starting at 415. Each later set adds five, so set 15 uses
			// 450 to 454.
			parameters.Add( ServoLoopFilter08CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 418, "ServoLoopFilter08CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter08CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 419, "ServoLoopFilter08CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter08CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 415, "ServoLoopFilter08CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter08CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 416, "ServoLoopFilter08CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter08CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 417, "ServoLoopFilter08CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter09CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 423, "ServoLoopFilter09CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter09CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 424, "ServoLoopFilter09CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter09CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 420, "ServoLoopFilter09CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter09CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 421, "ServoLoopFilter09CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter09CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 422, "ServoLoopFilter09CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter10CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 428, "ServoLoopFilter10CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter10CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 429, "ServoLoopFilter10CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter10CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 425, "ServoLoopFilter10CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter10CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 426, "ServoLoopFilter10CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter10CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 427, "ServoLoopFilter10CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter11CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 433, "ServoLoopFilter11CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter11CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 434, "ServoLoopFilter11CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter11CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 430, "ServoLoopFilter11CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter11CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 431, "ServoLoopFilter11CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter11CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 432, "ServoLoopFilter11CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter12CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 438, "ServoLoopFilter12CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter12CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 439, "ServoLoopFilter12CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter12CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 435, "ServoLoopFilter12CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter12CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 436, "ServoLoopFilter12CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter12CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 437, "ServoLoopFilter12CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter13CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 443, "ServoLoopFilter13CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter13CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 444, "ServoLoopFilter13CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter13CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 440, "ServoLoopFilter13CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter13CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 441, "ServoLoopFilter13CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter13CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 442, "ServoLoopFilter13CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter14CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 448, "ServoLoopFilter14CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter14CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 449, "ServoLoopFilter14CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter14CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 445, "ServoLoopFilter14CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter14CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 446, "ServoLoopFilter14CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter14CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 447, "ServoLoopFilter14CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter15CoeffD1 = new FloatParameter( ControllerContext.Axis, contextKey, 453, "ServoLoopFilter15CoeffD1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter15CoeffD2 = new FloatParameter( ControllerContext.Axis, contextKey, 454, "ServoLoopFilter15CoeffD2", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter15CoeffN0 = new FloatParameter( ControllerContext.Axis, contextKey, 450, "ServoLoopFilter15CoeffN0", null, 1, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter15CoeffN1 = new FloatParameter( ControllerContext.Axis, contextKey, 451, "ServoLoopFilter15CoeffN1", null, 0, 4, -4, getParameter, setParameter ) );
			parameters.Add( ServoLoopFilter15CoeffN2 = new FloatParameter( ControllerContext.Axis, contextKey, 452, "ServoLoopFilter15CoeffN2", null, 0, 4, -4, getParameter, setParameter ) );
			// Placed after all 80 coefficients because, in ordinal comparison, the digits in
			// "ServoLoopFilter15..." sort before the letter S of "ServoLoopFilterSetup". With it
			// the list reaches 109 entries.
			parameters.Add( ServoLoopFilterSetup = new IntegerParameter( ControllerContext.Axis, contextKey, 178, "ServoLoopFilterSetup", null, 1, null, null, getParameter, setParameter ) );
			// Alpha is the only gain whose seventh argument is 1. Its sixth and eighth arguments
			// are both 0.
			parameters.Add( ServoLoopGainAlpha = new DoubleParameter( ControllerContext.Axis, contextKey, 488, "ServoLoopGainAlpha", null, 0, 1, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainK = new DoubleParameter( ControllerContext.Axis, contextKey, 486, "ServoLoopGainK", null, 0, null, 0, getParameter, setParameter ) );
			// Kip and Kiv share the units "hz" and the arguments 1, 100000 and 0. Kip2 sits
			// between them by name but takes 0 and null, and its third argument, 483, is one below
			// Kip's 484.
			parameters.Add( ServoLoopGainKip = new DoubleParameter( ControllerContext.Axis, contextKey, 484, "ServoLoopGainKip", "hz", 1, 100000, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainKip2 = new DoubleParameter( ControllerContext.Axis, contextKey, 483, "ServoLoopGainKip2", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainKiv = new DoubleParameter( ControllerContext.Axis, contextKey, 487, "ServoLoopGainKiv", "hz", 1, 100000, 0, getParameter, setParameter ) );
			// Kpv and Kv are the only gains besides Kip and Kiv whose sixth argument is 1. The
			// remaining five gains take 0.
			parameters.Add( ServoLoopGainKpv = new DoubleParameter( ControllerContext.Axis, contextKey, 485, "ServoLoopGainKpv", null, 1, null, 0, getParameter, setParameter ) );
			// Ksi1 and Ksi2 take third arguments 383 and 384, apart from the 483 to 489 range used
			// by most other gains and from Kv's 8.
			parameters.Add( ServoLoopGainKsi1 = new DoubleParameter( ControllerContext.Axis, contextKey, 383, "ServoLoopGainKsi1", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainKsi2 = new DoubleParameter( ControllerContext.Axis, contextKey, 384, "ServoLoopGainKsi2", null, 0, null, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainKv = new DoubleParameter( ControllerContext.Axis, contextKey, 8, "ServoLoopGainKv", null, 1, null, 0, getParameter, setParameter ) );
			parameters.Add( ServoLoopGainNormalizationFactor = new DoubleParameter( ControllerContext.Axis, contextKey, 489, "ServoLoopGainNormalizationFactor", null, 0, null, 0, getParameter, setParameter ) );
			// The last Setup entry brings the count to 120. Like FeedforwardFilterSetup, it passes
			// 0 and then two nulls.
			parameters.Add( ServoLoopSetup = new IntegerParameter( ControllerContext.Axis, contextKey, 5, "ServoLoopSetup", null, 0, null, null, getParameter, setParameter ) );
			// OffsetA and OffsetB differ only in name and in their adjacent third arguments, 270
			// and 271.
			parameters.Add( ServoOutputOffsetA = new FloatParameter( ControllerContext.Axis, contextKey, 270, "ServoOutputOffsetA", "volts millivolts", 0, 10000, -10000, getParameter, setParameter ) );
			parameters.Add( ServoOutputOffsetB = new FloatParameter( ControllerContext.Axis, contextKey, 271, "ServoOutputOffsetB", "volts millivolts", 0, 10000, -10000, getParameter, setParameter ) );
			// The only entry with units "Amps/Volt". Its seventh argument is null and its eighth
			// is .001, the only positive eighth argument in the group. This is the 123rd and last
			// entry.
			parameters.Add( ServoOutputScaling = new FloatParameter( ControllerContext.Axis, contextKey, 213, "ServoOutputScaling", "Amps/Volt", 1, null, .001f, getParameter, setParameter ) );
			// AsReadOnly wraps the list rather than copying it. The list is a local that is handed
			// only to this call, so nothing can add to or remove from AllParameters afterwards.
			// Its 123 entries match the 123 parameter properties one for one.
			AllParameters = parameters.AsReadOnly();
		}
	}
}
