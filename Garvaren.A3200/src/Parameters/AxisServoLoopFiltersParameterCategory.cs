/*
 * Creates and holds a group of axis parameters for filters: sixteen numbered filters, each with
 * five Single coefficients, plus one Int32 setup value, 81 parameters in all. The constructor
 * hands its creator and context key to init. init asks the creator for each parameter by name
 * under that one key, casts each result to its typed form and keeps it in a private field. It then
 * passes all 81 fields, in one fixed order, to the base category under the name "Filters" with no
 * subcategories. Getter-only properties return the stored objects, the same references that were
 * given to the base.
 */
using System;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// Adds nothing to ParameterCategory except the parameter set itself: the fields, the
    /// overriding init that fills them, and one read-only property per field.
    /// </summary>
    public class AxisServoLoopFiltersParameterCategory : ParameterCategory
    {
        /// <summary>
        /// Each filter number from 0 to 15 owns a run of five Single fields in the order N0, N1,
        /// N2, D1, D2, giving 80 coefficient fields. All are null until init assigns them. init
        /// assigns each one from the object the creator returns for the field's name without the
        /// trailing underscore.
        /// </summary>
        private TypedParameter<Single> ServoFilter0CoeffN0_;
        private TypedParameter<Single> ServoFilter0CoeffN1_;
        private TypedParameter<Single> ServoFilter0CoeffN2_;
        private TypedParameter<Single> ServoFilter0CoeffD1_;
        private TypedParameter<Single> ServoFilter0CoeffD2_;
        /// <summary>
        /// Filter 1's run repeats filter 0's layout exactly. The fixed five-field pattern per
        /// filter is what lets an array position be worked out from a filter number, as shown at
        /// base.init.
        /// </summary>
        private TypedParameter<Single> ServoFilter1CoeffN0_;
        private TypedParameter<Single> ServoFilter1CoeffN1_;
        private TypedParameter<Single> ServoFilter1CoeffN2_;
        private TypedParameter<Single> ServoFilter1CoeffD1_;
        private TypedParameter<Single> ServoFilter1CoeffD2_;
        private TypedParameter<Single> ServoFilter2CoeffN0_;
        private TypedParameter<Single> ServoFilter2CoeffN1_;
        private TypedParameter<Single> ServoFilter2CoeffN2_;
        private TypedParameter<Single> ServoFilter2CoeffD1_;
        private TypedParameter<Single> ServoFilter2CoeffD2_;
        private TypedParameter<Single> ServoFilter3CoeffN0_;
        private TypedParameter<Single> ServoFilter3CoeffN1_;
        private TypedParameter<Single> ServoFilter3CoeffN2_;
        private TypedParameter<Single> ServoFilter3CoeffD1_;
        private TypedParameter<Single> ServoFilter3CoeffD2_;
        /// <summary>
        /// The only Int32 field, declared between filter 3 and filter 4 rather than after the
        /// coefficients. init's create calls and the array passed to the base keep the same
        /// position. It therefore takes array index 20 and pushes filters 4 to 15 one slot later
        /// than a plain five-per-filter count would put them.
        /// </summary>
        private TypedParameter<Int32> ServoFilterSetup_;
        /// <summary>
        /// Filters 4 onward resume the five-field run after the setup field. For filter k in this
        /// range, the first field lands at array index 21 + 5 × (k − 4), so 21 for filter 4 and 26
        /// for filter 5.
        /// </summary>
        private TypedParameter<Single> ServoFilter4CoeffN0_;
        private TypedParameter<Single> ServoFilter4CoeffN1_;
        private TypedParameter<Single> ServoFilter4CoeffN2_;
        private TypedParameter<Single> ServoFilter4CoeffD1_;
        private TypedParameter<Single> ServoFilter4CoeffD2_;
        private TypedParameter<Single> ServoFilter5CoeffN0_;
        private TypedParameter<Single> ServoFilter5CoeffN1_;
        private TypedParameter<Single> ServoFilter5CoeffN2_;
        private TypedParameter<Single> ServoFilter5CoeffD1_;
        private TypedParameter<Single> ServoFilter5CoeffD2_;
        private TypedParameter<Single> ServoFilter6CoeffN0_;
        private TypedParameter<Single> ServoFilter6CoeffN1_;
        private TypedParameter<Single> ServoFilter6CoeffN2_;
        private TypedParameter<Single> ServoFilter6CoeffD1_;
        private TypedParameter<Single> ServoFilter6CoeffD2_;
        private TypedParameter<Single> ServoFilter7CoeffN0_;
        private TypedParameter<Single> ServoFilter7CoeffN1_;
        private TypedParameter<Single> ServoFilter7CoeffN2_;
        private TypedParameter<Single> ServoFilter7CoeffD1_;
        private TypedParameter<Single> ServoFilter7CoeffD2_;
        /// <summary>
        /// Filters 8 through 15 continue the same pattern. Nothing exists beyond filter 15, so
        /// another filter would need its own fields here, create calls, array entries and
        /// properties.
        /// </summary>
        private TypedParameter<Single> ServoFilter8CoeffN0_;
        private TypedParameter<Single> ServoFilter8CoeffN1_;
        private TypedParameter<Single> ServoFilter8CoeffN2_;
        private TypedParameter<Single> ServoFilter8CoeffD1_;
        private TypedParameter<Single> ServoFilter8CoeffD2_;
        private TypedParameter<Single> ServoFilter9CoeffN0_;
        private TypedParameter<Single> ServoFilter9CoeffN1_;
        private TypedParameter<Single> ServoFilter9CoeffN2_;
        private TypedParameter<Single> ServoFilter9CoeffD1_;
        private TypedParameter<Single> ServoFilter9CoeffD2_;
        private TypedParameter<Single> ServoFilter10CoeffN0_;
        private TypedParameter<Single> ServoFilter10CoeffN1_;
        private TypedParameter<Single> ServoFilter10CoeffN2_;
        private TypedParameter<Single> ServoFilter10CoeffD1_;
        private TypedParameter<Single> ServoFilter10CoeffD2_;
        private TypedParameter<Single> ServoFilter11CoeffN0_;
        private TypedParameter<Single> ServoFilter11CoeffN1_;
        private TypedParameter<Single> ServoFilter11CoeffN2_;
        private TypedParameter<Single> ServoFilter11CoeffD1_;
        private TypedParameter<Single> ServoFilter11CoeffD2_;
        private TypedParameter<Single> ServoFilter12CoeffN0_;
        private TypedParameter<Single> ServoFilter12CoeffN1_;
        private TypedParameter<Single> ServoFilter12CoeffN2_;
        private TypedParameter<Single> ServoFilter12CoeffD1_;
        private TypedParameter<Single> ServoFilter12CoeffD2_;
        private TypedParameter<Single> ServoFilter13CoeffN0_;
        private TypedParameter<Single> ServoFilter13CoeffN1_;
        private TypedParameter<Single> ServoFilter13CoeffN2_;
        private TypedParameter<Single> ServoFilter13CoeffD1_;
        private TypedParameter<Single> ServoFilter13CoeffD2_;
        private TypedParameter<Single> ServoFilter14CoeffN0_;
        private TypedParameter<Single> ServoFilter14CoeffN1_;
        private TypedParameter<Single> ServoFilter14CoeffN2_;
        private TypedParameter<Single> ServoFilter14CoeffD1_;
        private TypedParameter<Single> ServoFilter14CoeffD2_;
        private TypedParameter<Single> ServoFilter15CoeffN0_;
        private TypedParameter<Single> ServoFilter15CoeffN1_;
        private TypedParameter<Single> ServoFilter15CoeffN2_;
        private TypedParameter<Single> ServoFilter15CoeffD1_;
        /// <summary>
        /// Last field. ServoFilter15CoeffD2_ ends the array at index 21 + 5 × 11 + 4 = 80, which
        /// matches the total of 81 entries.
        /// </summary>
        private TypedParameter<Single> ServoFilter15CoeffD2_;
        /// <summary>
        /// Internal, so only code in the same assembly can construct the category. The constructor
        /// does no work of its own. If any CreateAxis call or cast in init throws, the exception
        /// leaves the constructor and no instance reaches the caller.
        /// </summary>
        internal AxisServoLoopFiltersParameterCategory(IParameterCreator creator, Int32 contextKey)
        {
            // Because init is virtual, this call dispatches to the most derived override. A
            // subclass that overrode init again would have its version run before that subclass's
            // own constructor body.
            init(creator, contextKey);
            return;
        }
        /// <summary>
        /// Fills every field first and then registers them with the base. The order matters because
        /// the array given to base.init is built from the fields' current values. Moving that call
        /// above the assignments would hand the base nulls on first construction. Running init
        /// again replaces every field with whatever the creator returns that time and passes the
        /// base a fresh array.
        /// </summary>
        internal override void init(IParameterCreator creator, Int32 contextKey)
        {
            // The string literal, not the field name, is what the creator receives, so a typo here
            // is not caught by the compiler. The explicit cast throws InvalidCastException if the
            // created object is not a TypedParameter<Single>. A null result passes the cast and is
            // stored as null.
            this.ServoFilter0CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter0CoeffN0", contextKey));
            // Every call in this method passes the same unchanged contextKey, so all 81 parameters
            // are requested under one key.
            this.ServoFilter0CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter0CoeffN1", contextKey));
            this.ServoFilter0CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter0CoeffN2", contextKey));
            this.ServoFilter0CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter0CoeffD1", contextKey));
            // Filter 0 occupies array positions 0 through 4, and this D2 call closes it at
            // position 4.
            this.ServoFilter0CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter0CoeffD2", contextKey));
            // Filter 1 starts at position 5. For filters 0 to 3 the first position is simply 5 ×
            // k, so filter 1 gives 5 and filter 3 gives 15.
            this.ServoFilter1CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter1CoeffN0", contextKey));
            this.ServoFilter1CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter1CoeffN1", contextKey));
            this.ServoFilter1CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter1CoeffN2", contextKey));
            this.ServoFilter1CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter1CoeffD1", contextKey));
            this.ServoFilter1CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter1CoeffD2", contextKey));
            // Filter 2 takes positions 10 through 14.
            this.ServoFilter2CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter2CoeffN0", contextKey));
            this.ServoFilter2CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter2CoeffN1", contextKey));
            this.ServoFilter2CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter2CoeffN2", contextKey));
            this.ServoFilter2CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter2CoeffD1", contextKey));
            this.ServoFilter2CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter2CoeffD2", contextKey));
            // Filter 3 takes positions 15 through 19. It is the last group before the setup value
            // breaks the five-per-filter stride.
            this.ServoFilter3CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter3CoeffN0", contextKey));
            this.ServoFilter3CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter3CoeffN1", contextKey));
            this.ServoFilter3CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter3CoeffN2", contextKey));
            this.ServoFilter3CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter3CoeffD1", contextKey));
            this.ServoFilter3CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter3CoeffD2", contextKey));
            // The one parameter cast to TypedParameter<Int32> rather than Single. If the creator
            // returns a Single-typed object for this name, the cast throws. It sits at array
            // position 20, so every filter from 4 on starts at 21 + 5 × (k − 4) instead of 5 × k.
            this.ServoFilterSetup_ = (TypedParameter<Int32>)(creator.CreateAxis("ServoFilterSetup", contextKey));
            // Filter 4 starts at position 21, one past the 5 × 4 = 20 a plain stride would give,
            // because the setup value already holds position 20.
            this.ServoFilter4CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter4CoeffN0", contextKey));
            this.ServoFilter4CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter4CoeffN1", contextKey));
            this.ServoFilter4CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter4CoeffN2", contextKey));
            this.ServoFilter4CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter4CoeffD1", contextKey));
            this.ServoFilter4CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter4CoeffD2", contextKey));
            // Filter 5 takes positions 21 + 5 × 1 = 26 through 30.
            this.ServoFilter5CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter5CoeffN0", contextKey));
            this.ServoFilter5CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter5CoeffN1", contextKey));
            this.ServoFilter5CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter5CoeffN2", contextKey));
            this.ServoFilter5CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter5CoeffD1", contextKey));
            this.ServoFilter5CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter5CoeffD2", contextKey));
            // Filter 6 takes positions 31 through 35.
            this.ServoFilter6CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter6CoeffN0", contextKey));
            this.ServoFilter6CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter6CoeffN1", contextKey));
            this.ServoFilter6CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter6CoeffN2", contextKey));
            this.ServoFilter6CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter6CoeffD1", contextKey));
            this.ServoFilter6CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter6CoeffD2", contextKey));
            // Filter 7 takes positions 36 through 40.
            this.ServoFilter7CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter7CoeffN0", contextKey));
            this.ServoFilter7CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter7CoeffN1", contextKey));
            this.ServoFilter7CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter7CoeffN2", contextKey));
            this.ServoFilter7CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter7CoeffD1", contextKey));
            this.ServoFilter7CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter7CoeffD2", contextKey));
            // Filter 8 takes positions 41 through 45.
            this.ServoFilter8CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter8CoeffN0", contextKey));
            this.ServoFilter8CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter8CoeffN1", contextKey));
            this.ServoFilter8CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter8CoeffN2", contextKey));
            this.ServoFilter8CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter8CoeffD1", contextKey));
            this.ServoFilter8CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter8CoeffD2", contextKey));
            // Filter 9 takes positions 21 + 5 × 5 = 46 through 50.
            this.ServoFilter9CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter9CoeffN0", contextKey));
            this.ServoFilter9CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter9CoeffN1", contextKey));
            this.ServoFilter9CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter9CoeffN2", contextKey));
            this.ServoFilter9CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter9CoeffD1", contextKey));
            this.ServoFilter9CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter9CoeffD2", contextKey));
            // Filter 10 takes positions 51 through 55.
            this.ServoFilter10CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter10CoeffN0", contextKey));
            this.ServoFilter10CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter10CoeffN1", contextKey));
            this.ServoFilter10CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter10CoeffN2", contextKey));
            this.ServoFilter10CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter10CoeffD1", contextKey));
            this.ServoFilter10CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter10CoeffD2", contextKey));
            // Filter 11 takes positions 56 through 60.
            this.ServoFilter11CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter11CoeffN0", contextKey));
            this.ServoFilter11CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter11CoeffN1", contextKey));
            this.ServoFilter11CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter11CoeffN2", contextKey));
            this.ServoFilter11CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter11CoeffD1", contextKey));
            this.ServoFilter11CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter11CoeffD2", contextKey));
            // Filter 12 takes positions 61 through 65.
            this.ServoFilter12CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter12CoeffN0", contextKey));
            this.ServoFilter12CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter12CoeffN1", contextKey));
            this.ServoFilter12CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter12CoeffN2", contextKey));
            this.ServoFilter12CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter12CoeffD1", contextKey));
            this.ServoFilter12CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter12CoeffD2", contextKey));
            // Filter 13 takes positions 66 through 70.
            this.ServoFilter13CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter13CoeffN0", contextKey));
            this.ServoFilter13CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter13CoeffN1", contextKey));
            this.ServoFilter13CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter13CoeffN2", contextKey));
            this.ServoFilter13CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter13CoeffD1", contextKey));
            this.ServoFilter13CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter13CoeffD2", contextKey));
            // Filter 14 takes positions 71 through 75.
            this.ServoFilter14CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter14CoeffN0", contextKey));
            this.ServoFilter14CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter14CoeffN1", contextKey));
            this.ServoFilter14CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter14CoeffN2", contextKey));
            this.ServoFilter14CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter14CoeffD1", contextKey));
            this.ServoFilter14CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter14CoeffD2", contextKey));
            // Filter 15 takes positions 76 through 80, the end of the array.
            this.ServoFilter15CoeffN0_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter15CoeffN0", contextKey));
            this.ServoFilter15CoeffN1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter15CoeffN1", contextKey));
            this.ServoFilter15CoeffN2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter15CoeffN2", contextKey));
            this.ServoFilter15CoeffD1_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter15CoeffD1", contextKey));
            // This is the last create call. All 81 fields are assigned before base.init runs on
            // the next line.
            this.ServoFilter15CoeffD2_ = (TypedParameter<Single>)(creator.CreateAxis("ServoFilter15CoeffD2", contextKey));
            // Registers the category as "Filters" with an empty subcategory array and 81
            // parameters: 16 filters × 5 coefficients = 80, plus the setup value. The array
            // follows the field order, so positions are fixed by this listing. Worked example:
            // filter 15's D2 is at 21 + 5 × 11 + 4 = 80, the last slot. Inserting an entry
            // anywhere shifts every later position by one.
            base.init("Filters", new ParameterCategory[0], new Parameter[] { this.ServoFilter0CoeffN0_, this.ServoFilter0CoeffN1_, this.ServoFilter0CoeffN2_, this.ServoFilter0CoeffD1_, this.ServoFilter0CoeffD2_, this.ServoFilter1CoeffN0_, this.ServoFilter1CoeffN1_, this.ServoFilter1CoeffN2_, this.ServoFilter1CoeffD1_, this.ServoFilter1CoeffD2_, this.ServoFilter2CoeffN0_, this.ServoFilter2CoeffN1_, this.ServoFilter2CoeffN2_, this.ServoFilter2CoeffD1_, this.ServoFilter2CoeffD2_, this.ServoFilter3CoeffN0_, this.ServoFilter3CoeffN1_, this.ServoFilter3CoeffN2_, this.ServoFilter3CoeffD1_, this.ServoFilter3CoeffD2_, this.ServoFilterSetup_, this.ServoFilter4CoeffN0_, this.ServoFilter4CoeffN1_, this.ServoFilter4CoeffN2_, this.ServoFilter4CoeffD1_, this.ServoFilter4CoeffD2_, this.ServoFilter5CoeffN0_, this.ServoFilter5CoeffN1_, this.ServoFilter5CoeffN2_, this.ServoFilter5CoeffD1_, this.ServoFilter5CoeffD2_, this.ServoFilter6CoeffN0_, this.ServoFilter6CoeffN1_, this.ServoFilter6CoeffN2_, this.ServoFilter6CoeffD1_, this.ServoFilter6CoeffD2_, this.ServoFilter7CoeffN0_, this.ServoFilter7CoeffN1_, this.ServoFilter7CoeffN2_, this.ServoFilter7CoeffD1_, this.ServoFilter7CoeffD2_, this.ServoFilter8CoeffN0_, this.ServoFilter8CoeffN1_, this.ServoFilter8CoeffN2_, this.ServoFilter8CoeffD1_, this.ServoFilter8CoeffD2_, this.ServoFilter9CoeffN0_, this.ServoFilter9CoeffN1_, this.ServoFilter9CoeffN2_, this.ServoFilter9CoeffD1_, this.ServoFilter9CoeffD2_, this.ServoFilter10CoeffN0_, this.ServoFilter10CoeffN1_, this.ServoFilter10CoeffN2_, this.ServoFilter10CoeffD1_, this.ServoFilter10CoeffD2_, this.ServoFilter11CoeffN0_, this.ServoFilter11CoeffN1_, this.ServoFilter11CoeffN2_, this.ServoFilter11CoeffD1_, this.ServoFilter11CoeffD2_, this.ServoFilter12CoeffN0_, this.ServoFilter12CoeffN1_, this.ServoFilter12CoeffN2_, this.ServoFilter12CoeffD1_, this.ServoFilter12CoeffD2_, this.ServoFilter13CoeffN0_, this.ServoFilter13CoeffN1_, this.ServoFilter13CoeffN2_, this.ServoFilter13CoeffD1_, this.ServoFilter13CoeffD2_, this.ServoFilter14CoeffN0_, this.ServoFilter14CoeffN1_, this.ServoFilter14CoeffN2_, this.ServoFilter14CoeffD1_, this.ServoFilter14CoeffD2_, this.ServoFilter15CoeffN0_, this.ServoFilter15CoeffN1_, this.ServoFilter15CoeffN2_, this.ServoFilter15CoeffD1_, this.ServoFilter15CoeffD2_ });
            return;
        }
        /// <summary>
        /// Getter-only, so callers can use the parameter object but cannot replace it. Each read
        /// returns the reference init stored, unchanged until init runs again.
        /// </summary>
        public TypedParameter<Single> ServoFilter0CoeffN0
        {
            get
            {
                return this.ServoFilter0CoeffN0_;
            }
        }
        /// <summary>
        /// Every coefficient property has this same form. It returns the field without checking it,
        /// so a null stored by init comes back as null here rather than raising an error.
        /// </summary>
        public TypedParameter<Single> ServoFilter0CoeffN1
        {
            get
            {
                return this.ServoFilter0CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter0CoeffN2
        {
            get
            {
                return this.ServoFilter0CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter0CoeffD1
        {
            get
            {
                return this.ServoFilter0CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter0CoeffD2
        {
            get
            {
                return this.ServoFilter0CoeffD2_;
            }
        }
        /// <summary>
        /// The properties are the only public route to individual parameters. The fields are
        /// private, and the base receives the parameters only as elements of a Parameter array.
        /// </summary>
        public TypedParameter<Single> ServoFilter1CoeffN0
        {
            get
            {
                return this.ServoFilter1CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter1CoeffN1
        {
            get
            {
                return this.ServoFilter1CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter1CoeffN2
        {
            get
            {
                return this.ServoFilter1CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter1CoeffD1
        {
            get
            {
                return this.ServoFilter1CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter1CoeffD2
        {
            get
            {
                return this.ServoFilter1CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter2CoeffN0
        {
            get
            {
                return this.ServoFilter2CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter2CoeffN1
        {
            get
            {
                return this.ServoFilter2CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter2CoeffN2
        {
            get
            {
                return this.ServoFilter2CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter2CoeffD1
        {
            get
            {
                return this.ServoFilter2CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter2CoeffD2
        {
            get
            {
                return this.ServoFilter2CoeffD2_;
            }
        }
        /// <summary>
        /// Filter 3's getters are the last before ServoFilterSetup. Properties, fields, create
        /// calls and array entries share one order, which makes a missed entry easy to spot when
        /// comparing the four listings.
        /// </summary>
        public TypedParameter<Single> ServoFilter3CoeffN0
        {
            get
            {
                return this.ServoFilter3CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter3CoeffN1
        {
            get
            {
                return this.ServoFilter3CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter3CoeffN2
        {
            get
            {
                return this.ServoFilter3CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter3CoeffD1
        {
            get
            {
                return this.ServoFilter3CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter3CoeffD2
        {
            get
            {
                return this.ServoFilter3CoeffD2_;
            }
        }
        /// <summary>
        /// Typed as Int32, unlike its neighbours. Since Int32 is a value type, a
        /// TypedParameter&lt;Int32&gt; can never be used where a TypedParameter&lt;Single&gt; is
        /// expected, so code treating all filter properties alike must handle this one separately.
        /// </summary>
        public TypedParameter<Int32> ServoFilterSetup
        {
            get
            {
                return this.ServoFilterSetup_;
            }
        }
        /// <summary>
        /// Filter 4's getters follow the setup property, in the same place where the setup value
        /// splits the array.
        /// </summary>
        public TypedParameter<Single> ServoFilter4CoeffN0
        {
            get
            {
                return this.ServoFilter4CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter4CoeffN1
        {
            get
            {
                return this.ServoFilter4CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter4CoeffN2
        {
            get
            {
                return this.ServoFilter4CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter4CoeffD1
        {
            get
            {
                return this.ServoFilter4CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter4CoeffD2
        {
            get
            {
                return this.ServoFilter4CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter5CoeffN0
        {
            get
            {
                return this.ServoFilter5CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter5CoeffN1
        {
            get
            {
                return this.ServoFilter5CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter5CoeffN2
        {
            get
            {
                return this.ServoFilter5CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter5CoeffD1
        {
            get
            {
                return this.ServoFilter5CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter5CoeffD2
        {
            get
            {
                return this.ServoFilter5CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter6CoeffN0
        {
            get
            {
                return this.ServoFilter6CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter6CoeffN1
        {
            get
            {
                return this.ServoFilter6CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter6CoeffN2
        {
            get
            {
                return this.ServoFilter6CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter6CoeffD1
        {
            get
            {
                return this.ServoFilter6CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter6CoeffD2
        {
            get
            {
                return this.ServoFilter6CoeffD2_;
            }
        }
        /// <summary>
        /// Returning the field directly lets a caller keep the object. A later call to init would
        /// replace the field here but not a reference the caller already holds.
        /// </summary>
        public TypedParameter<Single> ServoFilter7CoeffN0
        {
            get
            {
                return this.ServoFilter7CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter7CoeffN1
        {
            get
            {
                return this.ServoFilter7CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter7CoeffN2
        {
            get
            {
                return this.ServoFilter7CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter7CoeffD1
        {
            get
            {
                return this.ServoFilter7CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter7CoeffD2
        {
            get
            {
                return this.ServoFilter7CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter8CoeffN0
        {
            get
            {
                return this.ServoFilter8CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter8CoeffN1
        {
            get
            {
                return this.ServoFilter8CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter8CoeffN2
        {
            get
            {
                return this.ServoFilter8CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter8CoeffD1
        {
            get
            {
                return this.ServoFilter8CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter8CoeffD2
        {
            get
            {
                return this.ServoFilter8CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter9CoeffN0
        {
            get
            {
                return this.ServoFilter9CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter9CoeffN1
        {
            get
            {
                return this.ServoFilter9CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter9CoeffN2
        {
            get
            {
                return this.ServoFilter9CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter9CoeffD1
        {
            get
            {
                return this.ServoFilter9CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter9CoeffD2
        {
            get
            {
                return this.ServoFilter9CoeffD2_;
            }
        }
        /// <summary>
        /// The property carries no index of its own. ServoFilter10CoeffN0 maps to array position 51
        /// only through the order in base.init, not through anything declared here.
        /// </summary>
        public TypedParameter<Single> ServoFilter10CoeffN0
        {
            get
            {
                return this.ServoFilter10CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter10CoeffN1
        {
            get
            {
                return this.ServoFilter10CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter10CoeffN2
        {
            get
            {
                return this.ServoFilter10CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter10CoeffD1
        {
            get
            {
                return this.ServoFilter10CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter10CoeffD2
        {
            get
            {
                return this.ServoFilter10CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter11CoeffN0
        {
            get
            {
                return this.ServoFilter11CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter11CoeffN1
        {
            get
            {
                return this.ServoFilter11CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter11CoeffN2
        {
            get
            {
                return this.ServoFilter11CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter11CoeffD1
        {
            get
            {
                return this.ServoFilter11CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter11CoeffD2
        {
            get
            {
                return this.ServoFilter11CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter12CoeffN0
        {
            get
            {
                return this.ServoFilter12CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter12CoeffN1
        {
            get
            {
                return this.ServoFilter12CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter12CoeffN2
        {
            get
            {
                return this.ServoFilter12CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter12CoeffD1
        {
            get
            {
                return this.ServoFilter12CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter12CoeffD2
        {
            get
            {
                return this.ServoFilter12CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter13CoeffN0
        {
            get
            {
                return this.ServoFilter13CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter13CoeffN1
        {
            get
            {
                return this.ServoFilter13CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter13CoeffN2
        {
            get
            {
                return this.ServoFilter13CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter13CoeffD1
        {
            get
            {
                return this.ServoFilter13CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter13CoeffD2
        {
            get
            {
                return this.ServoFilter13CoeffD2_;
            }
        }
        public TypedParameter<Single> ServoFilter14CoeffN0
        {
            get
            {
                return this.ServoFilter14CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter14CoeffN1
        {
            get
            {
                return this.ServoFilter14CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter14CoeffN2
        {
            get
            {
                return this.ServoFilter14CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter14CoeffD1
        {
            get
            {
                return this.ServoFilter14CoeffD1_;
            }
        }
        public TypedParameter<Single> ServoFilter14CoeffD2
        {
            get
            {
                return this.ServoFilter14CoeffD2_;
            }
        }
        /// <summary>
        /// The final filter's getters. Filter numbers covered by members run from 0 to 15, sixteen
        /// in all.
        /// </summary>
        public TypedParameter<Single> ServoFilter15CoeffN0
        {
            get
            {
                return this.ServoFilter15CoeffN0_;
            }
        }
        public TypedParameter<Single> ServoFilter15CoeffN1
        {
            get
            {
                return this.ServoFilter15CoeffN1_;
            }
        }
        public TypedParameter<Single> ServoFilter15CoeffN2
        {
            get
            {
                return this.ServoFilter15CoeffN2_;
            }
        }
        public TypedParameter<Single> ServoFilter15CoeffD1
        {
            get
            {
                return this.ServoFilter15CoeffD1_;
            }
        }
        /// <summary>
        /// Last property, for the last array entry at position 80. Adding a parameter means a new
        /// field, create call, array entry and property. Leaving out the array entry would still
        /// expose the parameter here, but the base would never receive it.
        /// </summary>
        public TypedParameter<Single> ServoFilter15CoeffD2
        {
            get
            {
                return this.ServoFilter15CoeffD2_;
            }
        }
    }
}
