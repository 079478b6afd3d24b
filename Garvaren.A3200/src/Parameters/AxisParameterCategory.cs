using System;
using System.Text.RegularExpressions;

using Garvaren.Common;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using System.ComponentModel;
using Garvaren.A3200.Properties;

namespace Garvaren.A3200.Parameters
{
  /// <summary>
  /// Parameters for one axis. It holds fourteen subcategories, seven direct parameters, and a
  /// separately tracked axis name that raises AxisNameChanged when it is set.
  /// </summary>
  public class AxisParameterCategory : ParameterCategory, INamed<string>
  {
    #region Fields
    private int axisNumber;
    internal TypedParameter<string> AxisNameParameter;
    #endregion

    #region Shared Parameter Creation
    internal AxisParameterCategory( IParameterCreator creator, AxisMask axisMask )
    {
      // Creator builds the mask as 1 << axisNumber, so this converts it back to the axis index.
      // For example, a mask of 8 is meant to give axis 3.
      axisNumber = InternalUtilities.Mask2Index( (int)axisMask );
      // AxisName is created apart from init and is not registered in All. SaveToFile,
      // InvalidateCache and OrganizeParameterDataHelper therefore each handle it separately.
      AxisNameParameter = (TypedParameter<string>)creator.CreateAxis( "AxisName", axisNumber );
      init( creator, axisNumber );
    }

    /// <summary>
    /// Gets or sets the name of the axis.
    /// </summary>
    public string AxisName
    {
      get
      {
        return AxisNameParameter.Value;
      }
      set
      {
        // Accepts one letter from the listed set, such as "X" or "w", or a name of at least three
        // characters whose first two are letters or underscores. For example, "Q" and "X1" are
        // rejected, while "XY1" and "_a" are accepted.
        Regex legalAxisName = new Regex( "^^([XYZUABCDVWxyzuabcdvw]|([A-Za-z_]{2}[A-Za-z_0-9]*))$$" );
        if ( !legalAxisName.IsMatch( value ) )
        {
          // On an invalid name, nothing is stored and AxisNameChanged is not raised.
          ExceptionResolver.ResolveThrow( ExceptionResolver.CreateErrorStructure( ErrorCode.InvalidArgument ), String.Format( Resources.ErrorInvalidAxisName, this.AxisNameParameter.Value ) );
          return;
        }

        // The event is raised only after the new value is stored, so handlers read the new name.
        AxisNameParameter.Value = value;
        OnAxisNameChanged();
      }
    }

    /// <summary>
    /// Event that is fired when the axis name is changed.
    /// </summary>
    public event PropertyChangedEventHandler AxisNameChanged;

    /// <summary>
    /// Gets the axis number of the axis categor.
    /// </summary>
    public int AxisNumber
    {
      get
      {
        return axisNumber;
      }
    }

    /// <summary>
    /// Handles updating the axisname and firing the appropriate events.
    /// </summary>
    internal void OnAxisNameChanged()
    {
      // The handler is copied to a local first, so an unsubscribe on another thread between the
      // null check and the call cannot cause a NullReferenceException.
      PropertyChangedEventHandler temp = AxisNameChanged;
      if ( temp != null )
        temp( this, new PropertyChangedEventArgs( "AxisName" ) );
    }


    /// <summary>
    /// The creator function for the axis parameters.
    /// </summary>
    /// <param name="creator">The parameter creator, normally <see cref="LocalParameterCreator"/></param>
    /// <param name="axisNumber">the axis number being created</param>
    /// <returns></returns>
    internal static AxisParameterCategory Creator( IParameterCreator creator, int axisNumber )
    {
        // axisNumber must be in 0..31. An axis number of 31 sets the sign bit, giving a negative
        // int that still has a single bit set.
        AxisMask axisMask = (AxisMask)( 1 << axisNumber );
        return new AxisParameterCategory( creator, axisMask );
    }

    /// <summary>
    /// Defines all of the parameters in this category
    /// </summary>
    /// <param name="creator"></param>
    internal override void init( IParameterCreator creator, int contextKey )
    {
      // Subcategories and direct parameters are all created with the same contextKey, which is the
      // axis number. Each parameter is therefore binned under (Axis, axisNumber).
      AutofocusLoop_ = new AxisAutofocusLoopParameterCategory( creator, contextKey );
      Communication_ = new AxisCommunicationParameterCategory( creator, contextKey );
      CurrentLoop_ = new AxisCurrentLoopParameterCategory( creator, contextKey );
      DynamicControlsToolbox_ = new AxisDynamicControlsToolboxParameterCategory( creator, contextKey );
      EnhancedThroughputModule_ = new AxisEnhancedThroughputModuleParameterCategory( creator, contextKey );
      EnhancedTrackingControl_ = new AxisEnhancedTrackingControlParameterCategory( creator, contextKey );
      Fault_ = new AxisFaultParameterCategory( creator, contextKey );
      Feedback_ = new AxisFeedbackParameterCategory( creator, contextKey );
      IO_ = new AxisIOParameterCategory( creator, contextKey );
      Limits_ = new AxisLimitsParameterCategory( creator, contextKey );
      Motion_ = new AxisMotionParameterCategory( creator, contextKey );
      Motor_ = new AxisMotorParameterCategory( creator, contextKey );
      ServoLoop_ = new AxisServoLoopParameterCategory( creator, contextKey );
      Units_ = new AxisUnitsParameterCategory( creator, contextKey );
      AxisType_ = (TypedParameter<int>)creator.CreateAxis( "AxisType", contextKey );
      RolloverCounts_ = (TypedParameter<double>)creator.CreateAxis( "RolloverCounts", contextKey );
      GantryMasterAxis_ = (TypedParameter<int>)creator.CreateAxis( "GantryMasterAxis", contextKey );
      BacklashDistance_ = (TypedParameter<double>)creator.CreateAxis( "BacklashDistance", contextKey );
      GantrySetup_ = (TypedParameter<int>)creator.CreateAxis( "GantrySetup", contextKey );
      RolloverMode_ = (TypedParameter<int>)creator.CreateAxis( "RolloverMode", contextKey );
      RequiredStageSerialNumber_ = (TypedParameter<string>)creator.CreateAxis( "RequiredStageSerialNumber", contextKey );

      // Registers the category under the name "Axis", with its subcategories and direct
      // parameters. AxisNameParameter is deliberately absent from both arrays.
      init( "Axis", new ParameterCategory[] { AutofocusLoop_, Communication_, CurrentLoop_, DynamicControlsToolbox_, EnhancedThroughputModule_, EnhancedTrackingControl_, Fault_, Feedback_, IO_, Limits_, Motion_, Motor_, ServoLoop_, Units_ }, new Parameter[] { AxisType_, RolloverCounts_, GantryMasterAxis_, BacklashDistance_, GantrySetup_, RolloverMode_, RequiredStageSerialNumber_ } );
    }
    #endregion

    #region "AxisAutofocusLoop"
    private AxisAutofocusLoopParameterCategory AutofocusLoop_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisAutofocusLoopParameterCategory AutofocusLoop
    {
      get
      {
        return AutofocusLoop_;
      }
    }
    #endregion
    #region "AxisCommunication"
    private AxisCommunicationParameterCategory Communication_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisCommunicationParameterCategory Communication
    {
      get
      {
        return Communication_;
      }
    }
    #endregion
    #region "AxisCurrentLoop"
    private AxisCurrentLoopParameterCategory CurrentLoop_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisCurrentLoopParameterCategory CurrentLoop
    {
      get
      {
        return CurrentLoop_;
      }
    }
    #endregion
    #region "AxisDynamicControlsToolbox"
    private AxisDynamicControlsToolboxParameterCategory DynamicControlsToolbox_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisDynamicControlsToolboxParameterCategory DynamicControlsToolbox
    {
      get
      {
        return DynamicControlsToolbox_;
      }
    }
    #endregion
    #region "AxisEnhancedThroughputModule"
    private AxisEnhancedThroughputModuleParameterCategory EnhancedThroughputModule_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisEnhancedThroughputModuleParameterCategory EnhancedThroughputModule
    {
      get
      {
        return EnhancedThroughputModule_;
      }
    }
    #endregion
    #region "AxisEnhancedTrackingControl"
    private AxisEnhancedTrackingControlParameterCategory EnhancedTrackingControl_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisEnhancedTrackingControlParameterCategory EnhancedTrackingControl
    {
      get
      {
        return EnhancedTrackingControl_;
      }
    }
    #endregion
    #region "AxisFault"
    private AxisFaultParameterCategory Fault_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisFaultParameterCategory Fault
    {
      get
      {
        return Fault_;
      }
    }
    #endregion
    #region "AxisFeedback"
    private AxisFeedbackParameterCategory Feedback_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisFeedbackParameterCategory Feedback
    {
      get
      {
        return Feedback_;
      }
    }
    #endregion
    #region "AxisIO"
    private AxisIOParameterCategory IO_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisIOParameterCategory IO
    {
      get
      {
        return IO_;
      }
    }
    #endregion
    #region "AxisLimits"
    private AxisLimitsParameterCategory Limits_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisLimitsParameterCategory Limits
    {
      get
      {
        return Limits_;
      }
    }
    #endregion
    #region "AxisMotion"
    private AxisMotionParameterCategory Motion_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisMotionParameterCategory Motion
    {
      get
      {
        return Motion_;
      }
    }
    #endregion
    #region "AxisMotor"
    private AxisMotorParameterCategory Motor_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisMotorParameterCategory Motor
    {
      get
      {
        return Motor_;
      }
    }
    #endregion
    #region "AxisServoLoop"
    private AxisServoLoopParameterCategory ServoLoop_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisServoLoopParameterCategory ServoLoop
    {
      get
      {
        return ServoLoop_;
      }
    }
    #endregion
    #region "AxisUnits"
    private AxisUnitsParameterCategory Units_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public AxisUnitsParameterCategory Units
    {
      get
      {
        return Units_;
      }
    }
    #endregion


    #region "AxisType" // Added by .NET Class Generator
    private TypedParameter<int> AxisType_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> AxisType
    {
      get
      {
        return AxisType_;
      }
    }
    #endregion
    #region "RolloverCounts" // Added by .NET Class Generator
    private TypedParameter<double> RolloverCounts_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<double> RolloverCounts
    {
      get
      {
        return RolloverCounts_;
      }
    }
    #endregion
    #region "GantryMasterAxis" // Added by .NET Class Generator
    private TypedParameter<int> GantryMasterAxis_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> GantryMasterAxis
    {
      get
      {
        return GantryMasterAxis_;
      }
    }
    #endregion
    #region "BacklashDistance" // Added by .NET Class Generator
    private TypedParameter<double> BacklashDistance_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<double> BacklashDistance
    {
      get
      {
        return BacklashDistance_;
      }
    }
    #endregion
    #region "GantrySetup" // Added by .NET Class Generator
    private TypedParameter<int> GantrySetup_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> GantrySetup
    {
      get
      {
        return GantrySetup_;
      }
    }
    #endregion
    #region "RolloverMode" // Added by .NET Class Generator
    private TypedParameter<int> RolloverMode_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> RolloverMode
    {
      get
      {
        return RolloverMode_;
      }
    }
    #endregion
    #region "RequiredStageSerialNumber" // Added by .NET Class Generator
    private TypedParameter<string> RequiredStageSerialNumber_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<string> RequiredStageSerialNumber
    {
      get
      {
        return RequiredStageSerialNumber_;
      }
    }
  #endregion
  }
}
