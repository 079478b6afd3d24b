/*
 * Defines the communication branch of the system parameters: a Communication category holding only
 * an ASCII subcategory and a web server subcategory, and the ASCII category holding six integer
 * command parameters. Each constructor calls its init override, which asks the IParameterCreator
 * for system-context parameters by name with the given context key, casts them to
 * TypedParameter<int>, and passes children and parameters to the base init under a display name.
 */
using System.Text;

namespace Garvaren.A3200.Parameters
{
  /// <summary>
  /// Holds no parameters of its own; it only groups the ASCII and web server subcategories.
  /// </summary>
  public class SystemCommunicationParameterCategory : ParameterCategory
  {
    #region "Ascii"
    private SystemCommunicationAsciiParameterCategory Ascii_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemCommunicationAsciiParameterCategory Ascii
    {
      get
      {
        return Ascii_;
      }
    }
    #endregion
    #region "WebServer"
    private SystemCommunicationWebServerParameterCategory WebServer_;
    /// <summary>
    /// Accessor for this category of parameters.
    /// </summary>
    public SystemCommunicationWebServerParameterCategory WebServer
    {
      get
      {
        return WebServer_;
      }
    }

    #endregion
    #region Algorithms
    /// <summary>
    /// contextKey goes unchanged to both subcategories, so they share the parent's system context
    /// key.
    /// </summary>
    internal SystemCommunicationParameterCategory( IParameterCreator creator, int contextKey )
    {
      init( creator, contextKey );
    }

    /// <summary>
    /// Both subcategories must exist before the base init call, which receives them in this order
    /// with an empty parameter array.
    /// </summary>
    internal override void init( IParameterCreator creator, int contextKey )
    {
      Ascii_ = new SystemCommunicationAsciiParameterCategory( creator, contextKey );
      WebServer_ = new SystemCommunicationWebServerParameterCategory( creator, contextKey );

      init( "Communication", new ParameterCategory[] { Ascii_, WebServer_ }, new Parameter[] { } );
    }
    #endregion
  }

  /// <summary>
  /// Groups six integer parameters under the name ASCII, with no child categories.
  /// </summary>
  public class SystemCommunicationAsciiParameterCategory : ParameterCategory
  {
    private TypedParameter<int> CommandPort_;
    private TypedParameter<int> CommandSetup_;
    private TypedParameter<int> CommandTerminatingCharacter_;
    private TypedParameter<int> CommandSuccessCharacter_;
    private TypedParameter<int> CommandInvalidCharacter_;
    private TypedParameter<int> CommandFaultCharacter_;

    #region Algorithms
    internal SystemCommunicationAsciiParameterCategory( IParameterCreator creator, int contextKey )
    {
      init( creator, contextKey );
    }

    #region ParameterAccessors

    /// <summary>
    /// Each name must match a system parameter the creator can produce, and the cast throws
    /// InvalidCastException if the creator returns a parameter that is not a
    /// TypedParameter&lt;int&gt;.
    /// </summary>
    internal override void init( IParameterCreator creator, int contextKey )
    {
      CommandPort_ = (TypedParameter<int>)creator.CreateSystem( "CommandPort", contextKey);
      CommandSetup_ = (TypedParameter<int>)creator.CreateSystem( "CommandSetup", contextKey);
      CommandTerminatingCharacter_ = (TypedParameter<int>)creator.CreateSystem( "CommandTerminatingCharacter", contextKey);
      CommandSuccessCharacter_ = (TypedParameter<int>)creator.CreateSystem( "CommandSuccessCharacter", contextKey);
      CommandInvalidCharacter_ = (TypedParameter<int>)creator.CreateSystem( "CommandInvalidCharacter", contextKey);
      CommandFaultCharacter_ = (TypedParameter<int>)creator.CreateSystem( "CommandFaultCharacter", contextKey);

      // Only the parameters listed in this array are handed to the base category, so a parameter
      // created above but left out here would not be registered with it.
      init( "ASCII", new ParameterCategory[] { }, new Parameter[] { CommandPort_, CommandSetup_, CommandTerminatingCharacter_, CommandSuccessCharacter_, CommandInvalidCharacter_, CommandFaultCharacter_ } );
    }
    public TypedParameter<int> CommandPort
    {
      get
      {
        return CommandPort_;
      }
    }
    public TypedParameter<int> CommandSetup
    {
      get
      {
        return CommandSetup_;
      }
    }
    public TypedParameter<int> CommandTerminatingCharacter
    {
      get
      {
        return CommandTerminatingCharacter_;
      }
    }
    public TypedParameter<int> CommandSuccessCharacter
    {
      get
      {
        return CommandSuccessCharacter_;
      }
    }
    public TypedParameter<int> CommandInvalidCharacter
    {
      get
      {
        return CommandInvalidCharacter_;
      }
    }
    public TypedParameter<int> CommandFaultCharacter
    {
      get
      {
        return CommandFaultCharacter_;
      }
    }
        #endregion

    #endregion
  }

}
