/*
 * Builds the root of the system parameter tree: five subcategories (communication, memory
 * allocation, user, alternate units, logging) and eight top-level system parameters, each exposed
 * through a read-only property. The constructor always passes context key 0 to init, which creates
 * every child with that key and then passes them to the base init under the name System.
 * BaseParameters.initSystem constructs this category, and SaveToFile, InvalidateCache and
 * OrganizeParameterData in BaseParameters reach its parameters through All.
 */
namespace Garvaren.A3200.Parameters
{
  public class SystemParameterCategory : ParameterCategory
  {
    #region "SystemCommunication"
    /// <summary>
    /// Set in init; after construction this and every other field here refers to an object made
    /// from the same creator and context key.
    /// </summary>
    private SystemCommunicationParameterCategory Communication_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemCommunicationParameterCategory Communication
    {
      get
      {
        return Communication_;
      }
    }
    #endregion
    #region "SystemMemoryAllocation"
    private SystemMemoryAllocationParameterCategory MemoryAllocation_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemMemoryAllocationParameterCategory MemoryAllocation
    {
      get
      {
        return MemoryAllocation_;
      }
    }
    #endregion
    #region "SystemUser"
    private SystemUserParameterCategory User_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemUserParameterCategory User
    {
      get
      {
        return User_;
      }
    }
    #endregion
    #region "SystemAlternateUnits"
    private SystemAlternateUnitsParameterCategory AlternateUnits_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemAlternateUnitsParameterCategory AlternateUnits
    {
      get
      {
        return AlternateUnits_;
      }
    }
    #endregion
    #region "SystemLogging"
    private SystemLoggingParameterCategory Logging_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemLoggingParameterCategory Logging
    {
      get
      {
        return Logging_;
      }
    }
    #endregion


    #region "RequiredAxes" // Added by .NET Class Generator
    /// <summary>
    /// Integer-valued parameter, created by name through CreateSystem in init.
    /// </summary>
    private TypedParameter<int> RequiredAxes_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> RequiredAxes
    {
      get
      {
        return RequiredAxes_;
      }
    }
    #endregion
    #region "SystemCompatibility" // Added by .NET Class Generator
    private TypedParameter<int> SystemCompatibility_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> SystemCompatibility
    {
      get
      {
        return SystemCompatibility_;
      }
    }
    #endregion
    #region "CallbackTimeout" // Added by .NET Class Generator
    /// <summary>
    /// CallbackTimeout and MasterClockCorrectionFactor are the two double-valued parameters at this
    /// level; the other six are int.
    /// </summary>
    private TypedParameter<double> CallbackTimeout_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<double> CallbackTimeout
    {
      get
      {
        return CallbackTimeout_;
      }
    }
    #endregion
    #region "DisplayAxes" // Added by .NET Class Generator
    private TypedParameter<int> DisplayAxes_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> DisplayAxes
    {
      get
      {
        return DisplayAxes_;
      }
    }
    #endregion
    #region "EnabledTasks" // Added by .NET Class Generator
    /// <summary>
    /// Integer-valued parameter, created through CreateSystem like the others and listed in the
    /// base init's parameter array.
    /// </summary>
    private TypedParameter<int> EnabledTasks_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> EnabledTasks
    {
      get
      {
        return EnabledTasks_;
      }
    }
    #endregion
    #region "FaultAckMoveOutOfLimit" // Added by .NET Class Generator
    private TypedParameter<int> FaultAckMoveOutOfLimit_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> FaultAckMoveOutOfLimit
    {
      get
      {
        return FaultAckMoveOutOfLimit_;
      }
    }
    #endregion
    #region "SoftwareExternalFaultInput" // Added by .NET Class Generator
    private TypedParameter<int> SoftwareExternalFaultInput_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<int> SoftwareExternalFaultInput
    {
      get
      {
        return SoftwareExternalFaultInput_;
      }
    }
    #endregion
    #region "MasterClockCorrectionFactor" // Added by .NET Class Generator
    private TypedParameter<double> MasterClockCorrectionFactor_;
    /// <summary>
    /// Accessor for this parameter.
    /// </summary>
    public TypedParameter<double> MasterClockCorrectionFactor
    {
      get
      {
        return MasterClockCorrectionFactor_;
      }
    }
  #endregion
    #region Algorithms
    /// <summary>
    /// Every child is created before the base init call at the end, which needs all of them to
    /// exist; each receives the same contextKey, which the constructor fixes at 0.
    /// </summary>
    internal override void init( IParameterCreator creator, int contextKey )
    {
      // Communication builds its own ASCII and web server subcategories from the same creator and
      // key.
      Communication_ = new SystemCommunicationParameterCategory( creator, contextKey );
      MemoryAllocation_ = new SystemMemoryAllocationParameterCategory( creator, contextKey );
      User_ = new SystemUserParameterCategory( creator, contextKey );
      AlternateUnits_ = new SystemAlternateUnitsParameterCategory( creator, contextKey );
      Logging_ = new SystemLoggingParameterCategory( creator, contextKey );
      // Each cast requires the creator to return a parameter of the matching value type for that
      // name, or it throws InvalidCastException.
      RequiredAxes_ = (TypedParameter<int>)creator.CreateSystem( "RequiredAxes", contextKey );
      SystemCompatibility_ = (TypedParameter<int>)creator.CreateSystem( "SystemCompatibility", contextKey );
      CallbackTimeout_ = (TypedParameter<double>)creator.CreateSystem( "CallbackTimeout", contextKey );
      DisplayAxes_ = (TypedParameter<int>)creator.CreateSystem( "DisplayAxes", contextKey );
      EnabledTasks_ = (TypedParameter<int>)creator.CreateSystem( "EnabledTasks", contextKey );
      FaultAckMoveOutOfLimit_ = (TypedParameter<int>)creator.CreateSystem( "FaultAckMoveOutOfLimit", contextKey );
      SoftwareExternalFaultInput_ = (TypedParameter<int>)creator.CreateSystem( "SoftwareExternalFaultInput", contextKey );
      MasterClockCorrectionFactor_ = (TypedParameter<double>)creator.CreateSystem( "MasterClockCorrectionFactor", contextKey );

      // Subcategories and parameters are passed in declaration order; a parameter must appear in
      // this array to be handed to the base category and so reach the loops over All in
      // BaseParameters.
      init( "System", new ParameterCategory[] { Communication_, MemoryAllocation_, User_, AlternateUnits_, Logging_ }, new Parameter[] { RequiredAxes_, SystemCompatibility_, CallbackTimeout_, DisplayAxes_, EnabledTasks_, FaultAckMoveOutOfLimit_, SoftwareExternalFaultInput_, MasterClockCorrectionFactor_ } );
      }

    #endregion
    /// <summary>
    /// Takes no context key: the system category is always keyed 0, which matches the (System, 0)
    /// bin that BaseParameters.OrganizeParameterData pre-creates.
    /// </summary>
    internal SystemParameterCategory( IParameterCreator creator )
    {
      init( creator, 0 );
    }
  }
}
