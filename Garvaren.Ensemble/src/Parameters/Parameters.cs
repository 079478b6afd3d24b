/*
 * Builds a tree of axis parameter categories. Each class fetches its parameters by name from an
 * IParameterCreator for one context key, casts each one to a typed parameter, and hands them, with
 * any child categories, to the base init. Construction runs from the top down: a parent's init
 * constructs its child categories first and gives them the same creator and key, so one contextKey
 * yields one consistent tree. Getter-only properties then give typed access to each created
 * parameter and child. The string passed to CreateAxis identifies a parameter to the creator; the
 * field and property names do not.
 */
using Garvaren.Common;


namespace Garvaren.Ensemble.Parameters
{
/// <summary>
/// Declaration for Analog filters.
/// </summary>
public class AxisIOAnalogFiltersParameterCategory : ParameterCategory
{
/// <summary>
/// The twenty float coefficient fields form a fixed grid: Analog0 and Analog1, each with Filter0
/// and Filter1, each with N0, N1, N2, D1 and D2. That gives 2 × 2 × 5 = 20 floats, and the int
/// setup field brings the category to 21 parameters. A new coefficient needs a field, a CreateAxis
/// line, an entry in the array passed to the base init, and a property.
/// </summary>
TypedParameter<float> Analog0Filter0CoeffN0_;
TypedParameter<float> Analog0Filter0CoeffN1_;
TypedParameter<float> Analog0Filter0CoeffN2_;
TypedParameter<float> Analog0Filter0CoeffD1_;
TypedParameter<float> Analog0Filter0CoeffD2_;
TypedParameter<float> Analog0Filter1CoeffN0_;
TypedParameter<float> Analog0Filter1CoeffN1_;
TypedParameter<float> Analog0Filter1CoeffN2_;
TypedParameter<float> Analog0Filter1CoeffD1_;
TypedParameter<float> Analog0Filter1CoeffD2_;
TypedParameter<float> Analog1Filter0CoeffN0_;
TypedParameter<float> Analog1Filter0CoeffN1_;
TypedParameter<float> Analog1Filter0CoeffN2_;
TypedParameter<float> Analog1Filter0CoeffD1_;
TypedParameter<float> Analog1Filter0CoeffD2_;
TypedParameter<float> Analog1Filter1CoeffN0_;
TypedParameter<float> Analog1Filter1CoeffN1_;
TypedParameter<float> Analog1Filter1CoeffN2_;
TypedParameter<float> Analog1Filter1CoeffD1_;
TypedParameter<float> Analog1Filter1CoeffD2_;
/// <summary>
/// This is the only int in the category, so its cast in init is TypedParameter&lt;int&gt; and not
/// float.
/// </summary>
TypedParameter<int> AnalogFilterSetup_;

    /// <summary>
    /// The constructor is internal, so only code in this assembly can build the category. It only
    /// delegates to init, which fills every field before the new object is returned.
    /// </summary>
    internal AxisIOAnalogFiltersParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates every parameter by name for the given contextKey, then registers them with the base
    /// class. A field counts as part of the category only if it also appears in the Parameter array
    /// at the end. Calling init again would replace each field with whatever a fresh CreateAxis
    /// call returns.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            // The explicit cast throws InvalidCastException if the object the creator returns for
            // this name is not a TypedParameter<float>. The type argument here must therefore
            // match the creator's type for the name. A null result passes the cast and would leave
            // the property null.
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
            AnalogFilterSetup_ = (TypedParameter<int>)creator.CreateAxis("AnalogFilterSetup", contextKey);
            // Calls the base overload with the label, an empty child array (this category has no
            // children) and all 21 parameters in declaration order. An empty array is passed here,
            // not null.
            init("Analog Filters", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                Analog0Filter0CoeffN0_,
                Analog0Filter0CoeffN1_,
                Analog0Filter0CoeffN2_,
                Analog0Filter0CoeffD1_,
                Analog0Filter0CoeffD2_,
                Analog0Filter1CoeffN0_,
                Analog0Filter1CoeffN1_,
                Analog0Filter1CoeffN2_,
                Analog0Filter1CoeffD1_,
                Analog0Filter1CoeffD2_,
                Analog1Filter0CoeffN0_,
                Analog1Filter0CoeffN1_,
                Analog1Filter0CoeffN2_,
                Analog1Filter0CoeffD1_,
                Analog1Filter0CoeffD2_,
                Analog1Filter1CoeffN0_,
                Analog1Filter1CoeffN1_,
                Analog1Filter1CoeffN2_,
                Analog1Filter1CoeffD1_,
                Analog1Filter1CoeffD2_,
                AnalogFilterSetup_
            });
    }
    /// <summary>
    /// The getter-only properties return the fields. Only init assigns those fields, so each
    /// property hands out the instance created there.
    /// </summary>
    public TypedParameter<float> Analog0Filter0CoeffN0 { get {return Analog0Filter0CoeffN0_;}}
    public TypedParameter<float> Analog0Filter0CoeffN1 { get {return Analog0Filter0CoeffN1_;}}
    public TypedParameter<float> Analog0Filter0CoeffN2 { get {return Analog0Filter0CoeffN2_;}}
    public TypedParameter<float> Analog0Filter0CoeffD1 { get {return Analog0Filter0CoeffD1_;}}
    public TypedParameter<float> Analog0Filter0CoeffD2 { get {return Analog0Filter0CoeffD2_;}}
    public TypedParameter<float> Analog0Filter1CoeffN0 { get {return Analog0Filter1CoeffN0_;}}
    public TypedParameter<float> Analog0Filter1CoeffN1 { get {return Analog0Filter1CoeffN1_;}}
    public TypedParameter<float> Analog0Filter1CoeffN2 { get {return Analog0Filter1CoeffN2_;}}
    public TypedParameter<float> Analog0Filter1CoeffD1 { get {return Analog0Filter1CoeffD1_;}}
    public TypedParameter<float> Analog0Filter1CoeffD2 { get {return Analog0Filter1CoeffD2_;}}
    public TypedParameter<float> Analog1Filter0CoeffN0 { get {return Analog1Filter0CoeffN0_;}}
    public TypedParameter<float> Analog1Filter0CoeffN1 { get {return Analog1Filter0CoeffN1_;}}
    public TypedParameter<float> Analog1Filter0CoeffN2 { get {return Analog1Filter0CoeffN2_;}}
    public TypedParameter<float> Analog1Filter0CoeffD1 { get {return Analog1Filter0CoeffD1_;}}
    public TypedParameter<float> Analog1Filter0CoeffD2 { get {return Analog1Filter0CoeffD2_;}}
    public TypedParameter<float> Analog1Filter1CoeffN0 { get {return Analog1Filter1CoeffN0_;}}
    public TypedParameter<float> Analog1Filter1CoeffN1 { get {return Analog1Filter1CoeffN1_;}}
    public TypedParameter<float> Analog1Filter1CoeffN2 { get {return Analog1Filter1CoeffN2_;}}
    public TypedParameter<float> Analog1Filter1CoeffD1 { get {return Analog1Filter1CoeffD1_;}}
    public TypedParameter<float> Analog1Filter1CoeffD2 { get {return Analog1Filter1CoeffD2_;}}
    public TypedParameter<int> AnalogFilterSetup { get {return AnalogFilterSetup_;}}

}

/// <summary>
/// Declaration for Brake.
/// </summary>
public class AxisIOBrakeParameterCategory : ParameterCategory
{
/// <summary>
/// All four brake fields are int, including both delays. Each cast in init must therefore be
/// TypedParameter&lt;int&gt;.
/// </summary>
TypedParameter<int> EnableBrakeControl_;
TypedParameter<int> BrakeOutput_;
TypedParameter<int> BrakeDisableDelay_;
TypedParameter<int> BrakeEnableDelay_;

    /// <summary>
    /// Like every category here, the constructor does nothing except run init with the creator and
    /// key it was given.
    /// </summary>
    internal AxisIOBrakeParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Looks up four names under the same contextKey, then registers them in the same order as the
    /// fields are declared.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            EnableBrakeControl_ = (TypedParameter<int>)creator.CreateAxis("EnableBrakeControl", contextKey);
            BrakeOutput_ = (TypedParameter<int>)creator.CreateAxis("BrakeOutput", contextKey);
            BrakeDisableDelay_ = (TypedParameter<int>)creator.CreateAxis("BrakeDisableDelay", contextKey);
            BrakeEnableDelay_ = (TypedParameter<int>)creator.CreateAxis("BrakeEnableDelay", contextKey);
            // "Brake" is a leaf category: the child array is empty and all four parameters go in
            // the second array.
            init("Brake", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                EnableBrakeControl_,
                BrakeOutput_,
                BrakeDisableDelay_,
                BrakeEnableDelay_
            });
    }
    /// <summary>
    /// These properties only read the fields that init assigned and never create anything.
    /// </summary>
    public TypedParameter<int> EnableBrakeControl { get {return EnableBrakeControl_;}}
    public TypedParameter<int> BrakeOutput { get {return BrakeOutput_;}}
    public TypedParameter<int> BrakeDisableDelay { get {return BrakeDisableDelay_;}}
    public TypedParameter<int> BrakeEnableDelay { get {return BrakeEnableDelay_;}}

}

/// <summary>
/// Declaration for Limits.
/// </summary>
public class AxisLimitsParameterCategory : ParameterCategory
{
/// <summary>
/// The types here are mixed. The two software limit bounds, the decel distance and the debounce
/// distance are double. The debounce time and both setup values are int. For example,
/// SoftwareLimitLow is cast to TypedParameter&lt;double&gt;, while LimitDebounceTime is cast to
/// TypedParameter&lt;int&gt;.
/// </summary>
TypedParameter<double> SoftwareLimitLow_;
TypedParameter<double> SoftwareLimitHigh_;
TypedParameter<double> LimitDecelDistance_;
TypedParameter<int> LimitDebounceTime_;
TypedParameter<int> EndOfTravelLimitSetup_;
TypedParameter<double> LimitDebounceDistance_;
TypedParameter<int> SoftwareLimitSetup_;

    /// <summary>
    /// The constructor delegates to init, so the seven fields are set by the time construction
    /// returns.
    /// </summary>
    internal AxisLimitsParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Each CreateAxis call uses the same contextKey, so all seven limit parameters belong to one
    /// context.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            SoftwareLimitLow_ = (TypedParameter<double>)creator.CreateAxis("SoftwareLimitLow", contextKey);
            SoftwareLimitHigh_ = (TypedParameter<double>)creator.CreateAxis("SoftwareLimitHigh", contextKey);
            LimitDecelDistance_ = (TypedParameter<double>)creator.CreateAxis("LimitDecelDistance", contextKey);
            LimitDebounceTime_ = (TypedParameter<int>)creator.CreateAxis("LimitDebounceTime", contextKey);
            EndOfTravelLimitSetup_ = (TypedParameter<int>)creator.CreateAxis("EndOfTravelLimitSetup", contextKey);
            LimitDebounceDistance_ = (TypedParameter<double>)creator.CreateAxis("LimitDebounceDistance", contextKey);
            SoftwareLimitSetup_ = (TypedParameter<int>)creator.CreateAxis("SoftwareLimitSetup", contextKey);
            // Registers seven parameters with no child categories. Their order in the array
            // matches the order of the field declarations.
            init("Limits", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                SoftwareLimitLow_,
                SoftwareLimitHigh_,
                LimitDecelDistance_,
                LimitDebounceTime_,
                EndOfTravelLimitSetup_,
                LimitDebounceDistance_,
                SoftwareLimitSetup_
            });
    }
    /// <summary>
    /// The getters pass through to the fields. Their types must stay in step with the casts in
    /// init.
    /// </summary>
    public TypedParameter<double> SoftwareLimitLow { get {return SoftwareLimitLow_;}}
    public TypedParameter<double> SoftwareLimitHigh { get {return SoftwareLimitHigh_;}}
    public TypedParameter<double> LimitDecelDistance { get {return LimitDecelDistance_;}}
    public TypedParameter<int> LimitDebounceTime { get {return LimitDebounceTime_;}}
    public TypedParameter<int> EndOfTravelLimitSetup { get {return EndOfTravelLimitSetup_;}}
    public TypedParameter<double> LimitDebounceDistance { get {return LimitDebounceDistance_;}}
    public TypedParameter<int> SoftwareLimitSetup { get {return SoftwareLimitSetup_;}}

}

/// <summary>
/// Declaration for Motion.
/// </summary>
public class AxisMotionParameterCategory : ParameterCategory
{
/// <summary>
/// The three child categories are fields of their own category types, not parameters. They are
/// passed to the base init in the child array, not the parameter array.
/// </summary>
private AxisMotionGearCamParameterCategory GearCam_;
private AxisMotionHomeParameterCategory Home_;
private AxisMotionInPositionParameterCategory InPosition_;
/// <summary>
/// Twelve direct parameters follow. Three are int (ReverseMotionDirection, DefaultRampMode,
/// DefaultRampType) and the other nine are double.
/// </summary>
TypedParameter<int> ReverseMotionDirection_;
TypedParameter<double> MaxJogDistance_;
TypedParameter<double> DefaultSpeed_;
TypedParameter<double> DefaultRampRate_;
TypedParameter<double> AbortDecelRate_;
TypedParameter<double> MaxJogSpeed_;
TypedParameter<double> JoystickLowSpeed_;
TypedParameter<double> JoystickHighSpeed_;
TypedParameter<int> DefaultRampMode_;
TypedParameter<double> DefaultRampTime_;
TypedParameter<double> DefaultRampDistance_;
TypedParameter<int> DefaultRampType_;

    /// <summary>
    /// Building this category also builds the whole Motion subtree, because init constructs
    /// GearCam, Home and InPosition.
    /// </summary>
    internal AxisMotionParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Builds the children first and then the direct parameters. Every child gets the same creator
    /// and contextKey, so the whole subtree reads from one context.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            // Each child constructor runs that child's own init at once. The child has its
            // parameters and its base registration in place before it is stored here and listed in
            // the child array below.
            GearCam_ = new AxisMotionGearCamParameterCategory(creator, contextKey);
            Home_ = new AxisMotionHomeParameterCategory(creator, contextKey);
            InPosition_ = new AxisMotionInPositionParameterCategory(creator, contextKey);
            // The direct parameters are created only after all three children. Any ordering the
            // creator sees between calls therefore puts the children's names first.
            ReverseMotionDirection_ = (TypedParameter<int>)creator.CreateAxis("ReverseMotionDirection", contextKey);
            MaxJogDistance_ = (TypedParameter<double>)creator.CreateAxis("MaxJogDistance", contextKey);
            DefaultSpeed_ = (TypedParameter<double>)creator.CreateAxis("DefaultSpeed", contextKey);
            DefaultRampRate_ = (TypedParameter<double>)creator.CreateAxis("DefaultRampRate", contextKey);
            AbortDecelRate_ = (TypedParameter<double>)creator.CreateAxis("AbortDecelRate", contextKey);
            MaxJogSpeed_ = (TypedParameter<double>)creator.CreateAxis("MaxJogSpeed", contextKey);
            JoystickLowSpeed_ = (TypedParameter<double>)creator.CreateAxis("JoystickLowSpeed", contextKey);
            JoystickHighSpeed_ = (TypedParameter<double>)creator.CreateAxis("JoystickHighSpeed", contextKey);
            DefaultRampMode_ = (TypedParameter<int>)creator.CreateAxis("DefaultRampMode", contextKey);
            DefaultRampTime_ = (TypedParameter<double>)creator.CreateAxis("DefaultRampTime", contextKey);
            DefaultRampDistance_ = (TypedParameter<double>)creator.CreateAxis("DefaultRampDistance", contextKey);
            DefaultRampType_ = (TypedParameter<int>)creator.CreateAxis("DefaultRampType", contextKey);
            // Passes the three children in the first array and the twelve parameters in the
            // second. No child appears among the parameters.
            init("Motion", new ParameterCategory[]
            {
                GearCam_,
                Home_,
                InPosition_
            }, new Parameter[]
            {
                ReverseMotionDirection_,
                MaxJogDistance_,
                DefaultSpeed_,
                DefaultRampRate_,
                AbortDecelRate_,
                MaxJogSpeed_,
                JoystickLowSpeed_,
                JoystickHighSpeed_,
                DefaultRampMode_,
                DefaultRampTime_,
                DefaultRampDistance_,
                DefaultRampType_
            });
    }
    /// <summary>
    /// The child properties return the instances built in init, so callers reach the nested
    /// parameters through them, for example Motion.Home.HomeSpeed.
    /// </summary>
    public AxisMotionGearCamParameterCategory GearCam { get {return GearCam_;}}
    public AxisMotionHomeParameterCategory Home { get {return Home_;}}
    public AxisMotionInPositionParameterCategory InPosition { get {return InPosition_;}}
    /// <summary>
    /// The remaining getters expose the twelve direct parameters. Each property type matches the
    /// cast used for the same name in init.
    /// </summary>
    public TypedParameter<int> ReverseMotionDirection { get {return ReverseMotionDirection_;}}
    public TypedParameter<double> MaxJogDistance { get {return MaxJogDistance_;}}
    public TypedParameter<double> DefaultSpeed { get {return DefaultSpeed_;}}
    public TypedParameter<double> DefaultRampRate { get {return DefaultRampRate_;}}
    public TypedParameter<double> AbortDecelRate { get {return AbortDecelRate_;}}
    public TypedParameter<double> MaxJogSpeed { get {return MaxJogSpeed_;}}
    public TypedParameter<double> JoystickLowSpeed { get {return JoystickLowSpeed_;}}
    public TypedParameter<double> JoystickHighSpeed { get {return JoystickHighSpeed_;}}
    public TypedParameter<int> DefaultRampMode { get {return DefaultRampMode_;}}
    public TypedParameter<double> DefaultRampTime { get {return DefaultRampTime_;}}
    public TypedParameter<double> DefaultRampDistance { get {return DefaultRampDistance_;}}
    public TypedParameter<int> DefaultRampType { get {return DefaultRampType_;}}

}

/// <summary>
/// Declaration for Gear/Cam.
/// </summary>
public class AxisMotionGearCamParameterCategory : ParameterCategory
{
/// <summary>
/// Two int fields, one double scale factor and one float deadband. The float and double casts are
/// not interchangeable: a TypedParameter&lt;float&gt; cannot be cast to
/// TypedParameter&lt;double&gt;.
/// </summary>
TypedParameter<int> GearCamSource_;
TypedParameter<int> GearCamIndex_;
TypedParameter<double> GearCamScaleFactor_;
TypedParameter<float> GearCamAnalogDeadband_;

    /// <summary>
    /// Only the parent Motion category's init constructs this category in the code shown here. It
    /// then receives that parent's creator and contextKey.
    /// </summary>
    internal AxisMotionGearCamParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates the four parameters by name under the shared context key.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            GearCamSource_ = (TypedParameter<int>)creator.CreateAxis("GearCamSource", contextKey);
            GearCamIndex_ = (TypedParameter<int>)creator.CreateAxis("GearCamIndex", contextKey);
            GearCamScaleFactor_ = (TypedParameter<double>)creator.CreateAxis("GearCamScaleFactor", contextKey);
            GearCamAnalogDeadband_ = (TypedParameter<float>)creator.CreateAxis("GearCamAnalogDeadband", contextKey);
            // The label "Gear/Cam" contains a slash and differs from the class name. This string
            // is what the base init receives, so it may differ freely from the identifier.
            init("Gear/Cam", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                GearCamSource_,
                GearCamIndex_,
                GearCamScaleFactor_,
                GearCamAnalogDeadband_
            });
    }
    /// <summary>
    /// Getter-only access to the four fields that init assigned.
    /// </summary>
    public TypedParameter<int> GearCamSource { get {return GearCamSource_;}}
    public TypedParameter<int> GearCamIndex { get {return GearCamIndex_;}}
    public TypedParameter<double> GearCamScaleFactor { get {return GearCamScaleFactor_;}}
    public TypedParameter<float> GearCamAnalogDeadband { get {return GearCamAnalogDeadband_;}}

}

/// <summary>
/// Declaration for Home.
/// </summary>
public class AxisMotionHomeParameterCategory : ParameterCategory
{
/// <summary>
/// HomeType and HomeSetup are int. Speed, offset, ramp rate and position set are double.
/// </summary>
TypedParameter<int> HomeType_;
TypedParameter<int> HomeSetup_;
TypedParameter<double> HomeSpeed_;
TypedParameter<double> HomeOffset_;
TypedParameter<double> HomeRampRate_;
TypedParameter<double> HomePositionSet_;

    /// <summary>
    /// Constructed from the Motion category's init with the parent's creator and key.
    /// </summary>
    internal AxisMotionHomeParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates six parameters. A mismatch between a name and its cast type fails here, while the
    /// parent is still under construction.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            HomeType_ = (TypedParameter<int>)creator.CreateAxis("HomeType", contextKey);
            HomeSetup_ = (TypedParameter<int>)creator.CreateAxis("HomeSetup", contextKey);
            HomeSpeed_ = (TypedParameter<double>)creator.CreateAxis("HomeSpeed", contextKey);
            HomeOffset_ = (TypedParameter<double>)creator.CreateAxis("HomeOffset", contextKey);
            HomeRampRate_ = (TypedParameter<double>)creator.CreateAxis("HomeRampRate", contextKey);
            HomePositionSet_ = (TypedParameter<double>)creator.CreateAxis("HomePositionSet", contextKey);
            // Registers the six home parameters with no children.
            init("Home", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                HomeType_,
                HomeSetup_,
                HomeSpeed_,
                HomeOffset_,
                HomeRampRate_,
                HomePositionSet_
            });
    }
    /// <summary>
    /// Each getter returns the instance created in init for the same name.
    /// </summary>
    public TypedParameter<int> HomeType { get {return HomeType_;}}
    public TypedParameter<int> HomeSetup { get {return HomeSetup_;}}
    public TypedParameter<double> HomeSpeed { get {return HomeSpeed_;}}
    public TypedParameter<double> HomeOffset { get {return HomeOffset_;}}
    public TypedParameter<double> HomeRampRate { get {return HomeRampRate_;}}
    public TypedParameter<double> HomePositionSet { get {return HomePositionSet_;}}

}

/// <summary>
/// Declaration for In Position.
/// </summary>
public class AxisMotionInPositionParameterCategory : ParameterCategory
{
/// <summary>
/// The fields come in two matching pairs, a double distance and an int time for each of InPosition
/// and InPosition2.
/// </summary>
TypedParameter<double> InPositionDistance_;
TypedParameter<int> InPositionTime_;
TypedParameter<double> InPosition2Distance_;
TypedParameter<int> InPosition2Time_;

    /// <summary>
    /// Built by the Motion category's init. Like its siblings, it runs its own init at
    /// construction.
    /// </summary>
    internal AxisMotionInPositionParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates the four parameters in pair order: distance, then time, for the first pair and then
    /// the second.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            InPositionDistance_ = (TypedParameter<double>)creator.CreateAxis("InPositionDistance", contextKey);
            InPositionTime_ = (TypedParameter<int>)creator.CreateAxis("InPositionTime", contextKey);
            InPosition2Distance_ = (TypedParameter<double>)creator.CreateAxis("InPosition2Distance", contextKey);
            InPosition2Time_ = (TypedParameter<int>)creator.CreateAxis("InPosition2Time", contextKey);
            // The label "In Position" contains a space, so it differs from the class name. It is
            // the string given to the base init.
            init("In Position", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                InPositionDistance_,
                InPositionTime_,
                InPosition2Distance_,
                InPosition2Time_
            });
    }
    /// <summary>
    /// The getters expose both pairs with the types used in init.
    /// </summary>
    public TypedParameter<double> InPositionDistance { get {return InPositionDistance_;}}
    public TypedParameter<int> InPositionTime { get {return InPositionTime_;}}
    public TypedParameter<double> InPosition2Distance { get {return InPosition2Distance_;}}
    public TypedParameter<int> InPosition2Time { get {return InPosition2Time_;}}

}

/// <summary>
/// Declaration for Motor.
/// </summary>
public class AxisMotorParameterCategory : ParameterCategory
{
/// <summary>
/// Stepper and Piezo are child categories built during this category's init. The other seven fields
/// are its direct parameters, mixing float, int and double.
/// </summary>
private AxisMotorStepperParameterCategory Stepper_;
private AxisMotorPiezoParameterCategory Piezo_;
TypedParameter<float> MaxCurrentClamp_;
TypedParameter<int> MotorType_;
TypedParameter<int> CyclesPerRev_;
TypedParameter<double> CountsPerRev_;
TypedParameter<int> CommutationOffset_;
TypedParameter<int> AutoMsetTime_;
TypedParameter<float> AutoMsetCurrent_;

    /// <summary>
    /// Building the Motor category also builds its Stepper and Piezo children through init.
    /// </summary>
    internal AxisMotorParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Constructs both children with the same creator and contextKey, then looks up the seven
    /// direct parameters.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            // The children are created first so they exist when the child array is assembled
            // below. Each has already registered its own parameters by then.
            Stepper_ = new AxisMotorStepperParameterCategory(creator, contextKey);
            Piezo_ = new AxisMotorPiezoParameterCategory(creator, contextKey);
            // MaxCurrentClamp and AutoMsetCurrent are float, CountsPerRev is double, and the other
            // four are int. Each cast must match what the creator returns for the name.
            MaxCurrentClamp_ = (TypedParameter<float>)creator.CreateAxis("MaxCurrentClamp", contextKey);
            MotorType_ = (TypedParameter<int>)creator.CreateAxis("MotorType", contextKey);
            CyclesPerRev_ = (TypedParameter<int>)creator.CreateAxis("CyclesPerRev", contextKey);
            CountsPerRev_ = (TypedParameter<double>)creator.CreateAxis("CountsPerRev", contextKey);
            CommutationOffset_ = (TypedParameter<int>)creator.CreateAxis("CommutationOffset", contextKey);
            AutoMsetTime_ = (TypedParameter<int>)creator.CreateAxis("AutoMsetTime", contextKey);
            AutoMsetCurrent_ = (TypedParameter<float>)creator.CreateAxis("AutoMsetCurrent", contextKey);
            // Registers two children and seven parameters, for nine entries across the two arrays.
            init("Motor", new ParameterCategory[]
            {
                Stepper_,
                Piezo_
            }, new Parameter[]
            {
                MaxCurrentClamp_,
                MotorType_,
                CyclesPerRev_,
                CountsPerRev_,
                CommutationOffset_,
                AutoMsetTime_,
                AutoMsetCurrent_
            });
    }
    /// <summary>
    /// The child properties give access to the nested categories, for example
    /// Motor.Stepper.StepperResolution.
    /// </summary>
    public AxisMotorStepperParameterCategory Stepper { get {return Stepper_;}}
    public AxisMotorPiezoParameterCategory Piezo { get {return Piezo_;}}
    /// <summary>
    /// The direct parameter getters return the fields that init set.
    /// </summary>
    public TypedParameter<float> MaxCurrentClamp { get {return MaxCurrentClamp_;}}
    public TypedParameter<int> MotorType { get {return MotorType_;}}
    public TypedParameter<int> CyclesPerRev { get {return CyclesPerRev_;}}
    public TypedParameter<double> CountsPerRev { get {return CountsPerRev_;}}
    public TypedParameter<int> CommutationOffset { get {return CommutationOffset_;}}
    public TypedParameter<int> AutoMsetTime { get {return AutoMsetTime_;}}
    public TypedParameter<float> AutoMsetCurrent { get {return AutoMsetCurrent_;}}

}

/// <summary>
/// Declaration for Stepper.
/// </summary>
public class AxisMotorStepperParameterCategory : ParameterCategory
{
/// <summary>
/// Seven stepper fields: StepperResolution and StepperRunningCurrentDelay are int,
/// StepperVerificationSpeed is double, and the other four are float.
/// </summary>
TypedParameter<int> StepperResolution_;
TypedParameter<float> StepperRunningCurrent_;
TypedParameter<float> StepperHoldingCurrent_;
TypedParameter<double> StepperVerificationSpeed_;
TypedParameter<int> StepperRunningCurrentDelay_;
TypedParameter<float> StepperDampingGain_;
TypedParameter<float> StepperDampingCutoffFrequency_;

    /// <summary>
    /// Constructed from the Motor category's init, so it shares the Motor category's creator and
    /// contextKey.
    /// </summary>
    internal AxisMotorStepperParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates each of the seven parameters by its exact name string. Renaming a property does not
    /// change what the creator is asked for.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            StepperResolution_ = (TypedParameter<int>)creator.CreateAxis("StepperResolution", contextKey);
            StepperRunningCurrent_ = (TypedParameter<float>)creator.CreateAxis("StepperRunningCurrent", contextKey);
            StepperHoldingCurrent_ = (TypedParameter<float>)creator.CreateAxis("StepperHoldingCurrent", contextKey);
            StepperVerificationSpeed_ = (TypedParameter<double>)creator.CreateAxis("StepperVerificationSpeed", contextKey);
            StepperRunningCurrentDelay_ = (TypedParameter<int>)creator.CreateAxis("StepperRunningCurrentDelay", contextKey);
            StepperDampingGain_ = (TypedParameter<float>)creator.CreateAxis("StepperDampingGain", contextKey);
            StepperDampingCutoffFrequency_ = (TypedParameter<float>)creator.CreateAxis("StepperDampingCutoffFrequency", contextKey);
            // A leaf category: the child array is empty and the seven parameters are listed in
            // declaration order.
            init("Stepper", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                StepperResolution_,
                StepperRunningCurrent_,
                StepperHoldingCurrent_,
                StepperVerificationSpeed_,
                StepperRunningCurrentDelay_,
                StepperDampingGain_,
                StepperDampingCutoffFrequency_
            });
    }
    /// <summary>
    /// The getters return the instances created in init. Their types match the casts there.
    /// </summary>
    public TypedParameter<int> StepperResolution { get {return StepperResolution_;}}
    public TypedParameter<float> StepperRunningCurrent { get {return StepperRunningCurrent_;}}
    public TypedParameter<float> StepperHoldingCurrent { get {return StepperHoldingCurrent_;}}
    public TypedParameter<double> StepperVerificationSpeed { get {return StepperVerificationSpeed_;}}
    public TypedParameter<int> StepperRunningCurrentDelay { get {return StepperRunningCurrentDelay_;}}
    public TypedParameter<float> StepperDampingGain { get {return StepperDampingGain_;}}
    public TypedParameter<float> StepperDampingCutoffFrequency { get {return StepperDampingCutoffFrequency_;}}

}

/// <summary>
/// Declaration for Piezo.
/// </summary>
public class AxisMotorPiezoParameterCategory : ParameterCategory
{
/// <summary>
/// Four float fields and one int, PiezoDefaultServoState.
/// </summary>
TypedParameter<float> PiezoVoltsPerUnit_;
TypedParameter<float> PiezoVoltageClampLow_;
TypedParameter<float> PiezoVoltageClampHigh_;
TypedParameter<float> PiezoSlewRateClamp_;
TypedParameter<int> PiezoDefaultServoState_;

    /// <summary>
    /// Built by the Motor category's init with the Motor category's creator and key.
    /// </summary>
    internal AxisMotorPiezoParameterCategory(IParameterCreator creator, int contextKey)
    {
        init(creator, contextKey);
    }

    /// <summary>
    /// Creates the five parameters under the shared contextKey before passing them to the base
    /// init.
    /// </summary>
    internal override void init(IParameterCreator creator, int contextKey)
    {
            PiezoVoltsPerUnit_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltsPerUnit", contextKey);
            PiezoVoltageClampLow_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltageClampLow", contextKey);
            PiezoVoltageClampHigh_ = (TypedParameter<float>)creator.CreateAxis("PiezoVoltageClampHigh", contextKey);
            PiezoSlewRateClamp_ = (TypedParameter<float>)creator.CreateAxis("PiezoSlewRateClamp", contextKey);
            PiezoDefaultServoState_ = (TypedParameter<int>)creator.CreateAxis("PiezoDefaultServoState", contextKey);
            // Registers five parameters with no child categories.
            init("Piezo", new ParameterCategory[]
            {
                
            }, new Parameter[]
            {
                PiezoVoltsPerUnit_,
                PiezoVoltageClampLow_,
                PiezoVoltageClampHigh_,
                PiezoSlewRateClamp_,
                PiezoDefaultServoState_
            });
    }
    /// <summary>
    /// Read-only access to the five fields, each created once by init.
    /// </summary>
    public TypedParameter<float> PiezoVoltsPerUnit { get {return PiezoVoltsPerUnit_;}}
    public TypedParameter<float> PiezoVoltageClampLow { get {return PiezoVoltageClampLow_;}}
    public TypedParameter<float> PiezoVoltageClampHigh { get {return PiezoVoltageClampHigh_;}}
    public TypedParameter<float> PiezoSlewRateClamp { get {return PiezoSlewRateClamp_;}}
    public TypedParameter<int> PiezoDefaultServoState { get {return PiezoDefaultServoState_;}}

}

}
