/*
 * Builds the "Motion" parameter category of a task. Nine typed parameters are fetched by name from
 * the creator for one context key and cast to int or double parameters. They are then passed, with
 * an empty subcategory list, to the inherited init overload. The constructor runs init right away,
 * so every property is set once construction returns.
 */
using Garvaren.Ensemble.Tasks;

namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// Motion-related parameters;
    /// </summary>                 
    public class TaskMotionParameterCategory : ParameterCategory
    {
        #region Typed Parameters
        /// <summary>
        /// Each field is assigned only in init, and its int or double type matches the cast used
        /// there.
        /// </summary>
        private TypedParameter<int> DefaultWaitMode_;
        private TypedParameter<double> DefaultSCurve_;
        private TypedParameter<double> DefaultCoordinatedSpeed_;
        private TypedParameter<double> DefaultCoordinatedRampRate_;
        private TypedParameter<double> DefaultDependentCoordinatedRampRate_;
        private TypedParameter<int> DefaultCoordinatedRampMode_;
        private TypedParameter<double> DefaultCoordinatedRampTime_;
        private TypedParameter<double> DefaultCoordinatedRampDistance_;
        private TypedParameter<double> DefaultDependentCoordinatedSpeed_;
        #endregion Typed Parameters



        internal TaskMotionParameterCategory( IParameterCreator creator, int contextKey )
        {
            init( creator, contextKey );
        }

        internal override void init( IParameterCreator creator, int contextKey )
        {
            // The explicit cast throws InvalidCastException if the creator returns another kind of
            // object for a name. A null result passes the cast and leaves that property null.
            DefaultWaitMode_ = ( TypedParameter<int> )creator.CreateTask( "DefaultWaitMode", contextKey );
            DefaultSCurve_ = ( TypedParameter<double> )creator.CreateTask( "DefaultSCurve", contextKey );
            DefaultCoordinatedSpeed_ = ( TypedParameter<double> )creator.CreateTask( "DefaultCoordinatedSpeed", contextKey );
            DefaultCoordinatedRampRate_ = ( TypedParameter<double> )creator.CreateTask( "DefaultCoordinatedRampRate", contextKey );
            DefaultDependentCoordinatedRampRate_ = ( TypedParameter<double> )creator.CreateTask( "DefaultDependentCoordinatedRampRate", contextKey );
            DefaultCoordinatedRampMode_ = ( TypedParameter<int> )creator.CreateTask( "DefaultCoordinatedRampMode", contextKey );
            DefaultCoordinatedRampTime_ = ( TypedParameter<double> )creator.CreateTask( "DefaultCoordinatedRampTime", contextKey );
            DefaultCoordinatedRampDistance_ = ( TypedParameter<double> )creator.CreateTask( "DefaultCoordinatedRampDistance", contextKey );
            DefaultDependentCoordinatedSpeed_ = ( TypedParameter<double> )creator.CreateTask( "DefaultDependentCoordinatedSpeed", contextKey );


            // The parameters are listed in the same order as the fields, and the category gets no
            // subcategories.
            init( "Motion", new ParameterCategory[] {}, 
                new Parameter[] {
                    DefaultWaitMode_,
                    DefaultSCurve_,
                    DefaultCoordinatedSpeed_,
                    DefaultCoordinatedRampRate_,
                    DefaultDependentCoordinatedRampRate_,
                    DefaultCoordinatedRampMode_,
                    DefaultCoordinatedRampTime_,
                    DefaultCoordinatedRampDistance_,
                    DefaultDependentCoordinatedSpeed_ 
                }            
            );            
        }

        /// <summary>
        /// Each property returns the object stored in init, so repeated reads give the same
        /// parameter instance.
        /// </summary>
        public TypedParameter<int> DefaultWaitMode { get { return DefaultWaitMode_; } }
        public TypedParameter<double> DefaultSCurve { get { return DefaultSCurve_; } }
        public TypedParameter<double> DefaultCoordinatedSpeed { get { return DefaultCoordinatedSpeed_; } }
        public TypedParameter<double> DefaultCoordinatedRampRate { get { return DefaultCoordinatedRampRate_; } }
        public TypedParameter<double> DefaultDependentCoordinatedRampRate { get { return DefaultDependentCoordinatedRampRate_; } }
        public TypedParameter<int> DefaultCoordinatedRampMode { get { return DefaultCoordinatedRampMode_; } }
        public TypedParameter<double> DefaultCoordinatedRampTime { get { return DefaultCoordinatedRampTime_; } }
        public TypedParameter<double> DefaultCoordinatedRampDistance { get { return DefaultCoordinatedRampDistance_; } }
        public TypedParameter<double> DefaultDependentCoordinatedSpeed { get { return DefaultDependentCoordinatedSpeed_; } }
        
    }
}
