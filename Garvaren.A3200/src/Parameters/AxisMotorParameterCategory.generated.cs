/*
 * Builds the "Motor" node of an axis parameter tree. Construction creates two nested categories
 * and fifteen typed parameters for one context key, then registers them with the base class under
 * that name. Each parameter object comes from IParameterCreator.CreateAxis, looked up by a string
 * identifier and cast to the value type declared for its field. The Stepper and Piezo children are
 * built by their own constructors with the same creator and key, so the whole subtree shares one
 * context. After that, the properties only hand back the objects stored during init; nothing is
 * created lazily.
 */
using System;
using System.Xml.Serialization;

namespace Garvaren.A3200.Parameters
{
    /// <summary>
    /// This category holds both nested categories and leaf parameters. Its constructor is internal,
    /// so only code in this assembly can create instances.
    /// </summary>
    public class AxisMotorParameterCategory : ParameterCategory
    {
        /// <summary>
        /// This field and the next hold the child categories. They are listed in the children array
        /// at the end of init, so they must be assigned before that call.
        /// </summary>
        private AxisMotorStepperParameterCategory Stepper_;
        private AxisMotorPiezoParameterCategory Piezo_;
        private TypedParameter<float> MaxCurrentClamp_;
        private TypedParameter<int> MotorType_;
        private TypedParameter<int> CyclesPerRev_;
        /// <summary>
        /// CountsPerRev is a double while CyclesPerRev is an int, so code reading both must not
        /// assume they share a numeric type.
        /// </summary>
        private TypedParameter<double> CountsPerRev_;
        private TypedParameter<int> CommutationOffset_;
        private TypedParameter<int> AutoMsetTime_;
        private TypedParameter<float> AutoMsetCurrent_;
        private TypedParameter<int> AutoDisableTimeout_;
        private TypedParameter<float> MotorOutputConstant_;
        /// <summary>
        /// This is the only string-valued parameter in this category; every other leaf holds an
        /// int, float or double.
        /// </summary>
        private TypedParameter<string> MotorOutputUnitsName_;
        private TypedParameter<float> TorqueAngleOffset_;
        private TypedParameter<int> AutoMsetRampTime_;
        private TypedParameter<int> AutoMsetAngle_;
        private TypedParameter<int> CommutationInitializationSetup_;
        private TypedParameter<int> CommutationInitializationAngle_;

        /// <summary>
        /// The constructor runs init at once, so every field is set before it returns. A failing
        /// CreateAxis call or cast propagates out of the constructor, and no instance is produced.
        /// </summary>
        internal AxisMotorParameterCategory(IParameterCreator creator,System.Int32 contextKey)
        {
            init(creator,contextKey);
        }

        /// <summary>
        /// Fields are filled in three steps: children, then leaf parameters, then base
        /// registration. The registration reads the fields to build its arrays, so it has to stay
        /// last; moving it earlier would register null entries.
        /// </summary>
        internal override void init(IParameterCreator creator,System.Int32 contextKey)
        {
            // Both children receive the same creator and contextKey as this category, so their
            // parameters are created for the same context.
            Stepper_ = new AxisMotorStepperParameterCategory(creator,contextKey);
            Piezo_ = new AxisMotorPiezoParameterCategory(creator,contextKey);
            // The explicit cast throws InvalidCastException if CreateAxis returns an object of
            // another type for this name, so the string identifier and the generic argument must
            // agree. A null result passes the cast and is stored as null.
            MaxCurrentClamp_ = (TypedParameter<float>)creator.CreateAxis("MaxCurrentClamp",contextKey);
            MotorType_ = (TypedParameter<int>)creator.CreateAxis("MotorType",contextKey);
            CyclesPerRev_ = (TypedParameter<int>)creator.CreateAxis("CyclesPerRev",contextKey);
            CountsPerRev_ = (TypedParameter<double>)creator.CreateAxis("CountsPerRev",contextKey);
            CommutationOffset_ = (TypedParameter<int>)creator.CreateAxis("CommutationOffset",contextKey);
            AutoMsetTime_ = (TypedParameter<int>)creator.CreateAxis("AutoMsetTime",contextKey);
            AutoMsetCurrent_ = (TypedParameter<float>)creator.CreateAxis("AutoMsetCurrent",contextKey);
            AutoDisableTimeout_ = (TypedParameter<int>)creator.CreateAxis("AutoDisableTimeout",contextKey);
            MotorOutputConstant_ = (TypedParameter<float>)creator.CreateAxis("MotorOutputConstant",contextKey);
            // The same pattern applies with a string type argument: the identifier and the field's
            // declared type must be changed together.
            MotorOutputUnitsName_ = (TypedParameter<string>)creator.CreateAxis("MotorOutputUnitsName",contextKey);
            TorqueAngleOffset_ = (TypedParameter<float>)creator.CreateAxis("TorqueAngleOffset",contextKey);
            AutoMsetRampTime_ = (TypedParameter<int>)creator.CreateAxis("AutoMsetRampTime",contextKey);
            AutoMsetAngle_ = (TypedParameter<int>)creator.CreateAxis("AutoMsetAngle",contextKey);
            CommutationInitializationSetup_ = (TypedParameter<int>)creator.CreateAxis("CommutationInitializationSetup",contextKey);
            CommutationInitializationAngle_ = (TypedParameter<int>)creator.CreateAxis("CommutationInitializationAngle",contextKey);
            // Passes the display name, the two children and the fifteen parameters to the base
            // overload of init. Both arrays follow field declaration order, which is the order the
            // base class receives them.
            init("Motor",new ParameterCategory[] { Stepper_, Piezo_ },new Parameter[] { MaxCurrentClamp_, MotorType_, CyclesPerRev_, CountsPerRev_, CommutationOffset_, AutoMsetTime_, AutoMsetCurrent_, AutoDisableTimeout_, MotorOutputConstant_, MotorOutputUnitsName_, TorqueAngleOffset_, AutoMsetRampTime_, AutoMsetAngle_, CommutationInitializationSetup_, CommutationInitializationAngle_ });
        }



        ///<summary>
        ///Gets the value of Motor.Stepper.
        ///</summary>
        public AxisMotorStepperParameterCategory Stepper
        {
            // Returns the child built in init; every call returns that same instance until init
            // runs again.
            get
            {
                return Stepper_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.Piezo.
        ///</summary>
        public AxisMotorPiezoParameterCategory Piezo
        {
            get
            {
                return Piezo_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.MaxCurrentClamp.
        ///</summary>
        public TypedParameter<float> MaxCurrentClamp
        {
            // Returns the stored parameter object without any check, so a null left by CreateAxis
            // would surface to the caller here.
            get
            {
                return MaxCurrentClamp_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.MotorType.
        ///</summary>
        public TypedParameter<int> MotorType
        {
            get
            {
                return MotorType_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.CyclesPerRev.
        ///</summary>
        public TypedParameter<int> CyclesPerRev
        {
            get
            {
                return CyclesPerRev_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.CountsPerRev.
        ///</summary>
        public TypedParameter<double> CountsPerRev
        {
            get
            {
                return CountsPerRev_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.CommutationOffset.
        ///</summary>
        public TypedParameter<int> CommutationOffset
        {
            get
            {
                return CommutationOffset_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.AutoMsetTime.
        ///</summary>
        public TypedParameter<int> AutoMsetTime
        {
            get
            {
                return AutoMsetTime_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.AutoMsetCurrent.
        ///</summary>
        public TypedParameter<float> AutoMsetCurrent
        {
            get
            {
                return AutoMsetCurrent_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.AutoDisableTimeout.
        ///</summary>
        public TypedParameter<int> AutoDisableTimeout
        {
            get
            {
                return AutoDisableTimeout_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.MotorOutputConstant.
        ///</summary>
        public TypedParameter<float> MotorOutputConstant
        {
            get
            {
                return MotorOutputConstant_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.MotorOutputUnitsName.
        ///</summary>
        public TypedParameter<string> MotorOutputUnitsName
        {
            get
            {
                return MotorOutputUnitsName_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.TorqueAngleOffset.
        ///</summary>
        public TypedParameter<float> TorqueAngleOffset
        {
            get
            {
                return TorqueAngleOffset_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.AutoMsetRampTime.
        ///</summary>
        public TypedParameter<int> AutoMsetRampTime
        {
            get
            {
                return AutoMsetRampTime_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.AutoMsetAngle.
        ///</summary>
        public TypedParameter<int> AutoMsetAngle
        {
            get
            {
                return AutoMsetAngle_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.CommutationInitializationSetup.
        ///</summary>
        public TypedParameter<int> CommutationInitializationSetup
        {
            get
            {
                return CommutationInitializationSetup_;
            }
        }

        ///<summary>
        ///Gets the value of Motor.CommutationInitializationAngle.
        ///</summary>
        public TypedParameter<int> CommutationInitializationAngle
        {
            get
            {
                // Like the other getters, this is a plain read of the field assigned in init.
                return CommutationInitializationAngle_;
            }
        }
    }
}
