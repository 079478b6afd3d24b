/*
 * Defines the library's exception hierarchy. EnsembleException builds its message from an XML
 * documentation node, using the node's summary as a format string filled with the pipe-separated
 * parts of the supplied message. It then records the error code, a help link when one can be
 * resolved, and a criticality parsed from the node. Most subclasses only forward their arguments
 * to the base constructors and carry a Category attribute that lists categories from general to
 * specific. A few add a field such as Upgradable or the communication type. Overloads without a
 * controller leave the controller reference null.
 */
using System;
using System.Xml;

using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Communication;

namespace Garvaren.Ensemble.Exceptions
{
    /// <summary>
    /// Base exception class for all Ensemble exceptions
    /// </summary>
    [Category()]
    public class EnsembleException : Common.GarvarenException
    {
        /// <summary>
        /// Error code given at construction; HelpKey and the help link are both derived from it.
        /// </summary>
        private ErrorCode err;
        /// <summary>
        /// Stays null unless a controller overload or the internal setter supplies one.
        /// </summary>
        Controller controller = null;
        /// <summary>
        /// Keeps the enum's default value when the node has no criticality attribute or its text
        /// does not parse.
        /// </summary>
        Criticality criticality;

        /// <summary>
        /// Exception constructor used for all internal exception creations
        /// </summary>
        /// <param name="err">Ensemble error code</param>
        /// <param name="info">XML documentation node from the Exceptions.xml file</param>
        /// <param name="message">Custom message provided from developer</param>
        internal EnsembleException(ErrorCode err, XmlNode info, string message)
            : base(GetMessage(info, message))
        {
            // The message is computed earlier, in the base call, through the static GetMessage,
            // because instance members cannot run before the base constructor. The remaining setup
            // follows here.
            init(err, info);
        }

        internal EnsembleException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(GetMessage(info, message))
        {
            this.controller = controller;
            init(err, info);
        }

        private void init(ErrorCode err, XmlNode info)
        {
            // Source always becomes "Ensemble .NET Library".
            this.Source = string.Format("{0} .NET Library", "Ensemble");
            this.err = err;
            // A help link is set only when the node has a doc summary. The path is
            // Global.HelpFilePath + "Errors\" + resolved code + ".html", so a code resolving to 12
            // gives a path ending in Errors\12.html.
            if (info != null && info["doc"] != null && info["doc"]["summary"] != null)
            {
                try
                {
                    // Any failure in resolving the code is swallowed, and HelpLink is left unset.
                    this.HelpLink = Global.HelpFilePath + @"Errors\" + ExceptionResolver.GetErrorCode(err).ToString() + ".html";
                }
                catch
                {
                }
            }
            if (info != null && info["criticality"] != null && info["criticality"].Attributes["value"] != null)
            {
                try{
                    // Enum.Parse matches the attribute text against Criticality member names. An
                    // unknown name raises ArgumentException, which is caught so criticality keeps
                    // its default.
                    criticality = (Criticality)Enum.Parse(typeof(Criticality), info["criticality"].Attributes["value"].Value);
                }catch (ArgumentException){}
            }
        }

        internal ErrorCode ErrorCode { get { return err; } }
        /// <summary>
        /// Returns the controller that generated the exception
        /// </summary>
        internal new Controller Controller { get { return controller; } set { controller = value; } }
        /// <summary>
        /// Returns the level of criticality of the exception
        /// </summary>
        public Criticality Criticality { get { return criticality; } }
        /// <summary>
        /// Returns the help key used to direct to a particular help topic
        /// </summary>
        public string HelpKey
        {
            // Uses the same resolver as the help link, but without the try block around it.
            get { return ExceptionResolver.GetErrorCode(err).ToString(); }
        }

        /// <summary>
        /// The summary text is a composite format string, and the message is split on '|' to supply
        /// its arguments. A summary "Axis {0}: {1}" with message "X|Overcurrent" gives "Axis X:
        /// Overcurrent". string.Format raises FormatException if the summary asks for more
        /// arguments than the split yields.
        /// </summary>
        private static string GetMessage(XmlNode info, string message)
        {
            if (info != null && info["doc"] != null && info["doc"]["summary"] != null)
            {
                return string.Format(info["doc"]["summary"].InnerText, message.Split('|'));
            }
            else
            {
                // Without a summary the message is used verbatim, pipes included.
                return message;
            }
        }
    }
    /// <summary>
    /// Exception local to the Ensembe library; not the controller
    /// </summary>
    [Category(ExceptionCategory.SoftwareEnvironment)]
    public class SoftwareEnvironmentException : EnsembleException
    {
        /// <summary>
        /// All overloads in the subclasses below pass their arguments straight through, so message
        /// building and init behave exactly as in the base class.
        /// </summary>
        internal SoftwareEnvironmentException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal SoftwareEnvironmentException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    /// <summary>
    /// Shares its simple name with System.IO.IOException, so code that imports both namespaces has
    /// to qualify the name.
    /// </summary>
    [Category(ExceptionCategory.IO)]
    public class IOException : EnsembleException
    {
        internal IOException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal IOException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.IO, ExceptionCategory.FileIO)]
    public class FileIOException : IOException
    {
        internal FileIOException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal FileIOException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.IO, ExceptionCategory.FileIO, ExceptionCategory.AccessFailure)]
    public class FileAccessFailureException : FileIOException
    {
        internal FileAccessFailureException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal FileAccessFailureException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.IO, ExceptionCategory.FileIO, ExceptionCategory.InvalidFormat)]
    public class InvalidFileFormatException : FileIOException
    {
        /// <summary>
        /// Set only through the five-argument constructor; every other overload passes false.
        /// </summary>
        readonly bool upgradable;

        /// <summary>
        /// Chains to the overload with upgradable set to false, which in turn supplies a null
        /// controller.
        /// </summary>
        internal InvalidFileFormatException(ErrorCode err, XmlNode info, string message)
            : this(err, info, message, false) { }

        /// <summary>
        /// Supplies a null controller and continues to the full constructor, so every overload ends
        /// in one place.
        /// </summary>
        internal InvalidFileFormatException(ErrorCode err, XmlNode info, string message,
            bool upgradable)
            : this(null, err, info, message, upgradable) { }

        internal InvalidFileFormatException(Controller controller, ErrorCode err, XmlNode info, string message)
            : this(controller, err, info, message, false) { }

        internal InvalidFileFormatException(Controller controller, ErrorCode err, XmlNode info, string message,
            bool upgradable)
            : base(controller, err, info, message)
        {
            this.upgradable = upgradable;
        }

        /// <summary>
        /// Read-only exposure of the flag given at construction.
        /// </summary>
        public bool Upgradable { get { return upgradable; } }
    }
    [Category(ExceptionCategory.Controller)]
    /// <summary>
    /// Exception related to Controller
    /// </summary>
    public class ControllerException : EnsembleException
    {
        internal ControllerException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal ControllerException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }

        /// <summary>
        /// Hides the base class's internal Controller with a public getter-only version. The setter
        /// remains reachable only through the base type.
        /// </summary>
        public new Controller Controller { get { return base.Controller; } }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Communication)]
    public class CommunicationException : ControllerException
    {
        internal CommunicationException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal CommunicationException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Communication, ExceptionCategory.LostCommunications)]
    public class LostCommunicationException : CommunicationException
    {
        internal LostCommunicationException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }

        internal LostCommunicationException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Parameter)]
    public class ParameterException : ControllerException
    {
        internal ParameterException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
        internal ParameterException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Parameter, ExceptionCategory.InvalidValue)]
    public class InvalidParameterValueException : ParameterException
    {
        internal InvalidParameterValueException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
        /// <summary>
        /// Passes null explicitly through the controller overload, which has the same effect as the
        /// controller-less base overload.
        /// </summary>
        internal InvalidParameterValueException(ErrorCode err, XmlNode info, string message)
            : base(null, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Task)]
    public class TaskException : ControllerException
    {
        internal TaskException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal TaskException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.DataCollection)]
    public class DataCollectionException : ControllerException
    {
        internal DataCollectionException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal DataCollectionException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Callbacks)]
    public class CallbacksException : ControllerException
    {
        internal CallbacksException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal CallbacksException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.AeroBasic)]
    public class AeroBasicException : EnsembleException
    {
        internal AeroBasicException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal AeroBasicException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Network)]
    public class NetworkException : EnsembleException
    {
        internal NetworkException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal NetworkException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Network, ExceptionCategory.Connection)]
    public class NetworkConnectionException : NetworkException
    {
        internal NetworkConnectionException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal NetworkConnectionException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    public class UnknownCommunicationTypeException : NetworkException
    {
        CommunicationType commType;

        /// <summary>
        /// With ErrorCode.NoError and a null node, the message is used verbatim, and no help link
        /// or criticality is set.
        /// </summary>
        internal UnknownCommunicationTypeException(string message, CommunicationType commType)
            : base(ErrorCode.NoError, null, message)
        {
            this.commType = commType;
        }
        internal UnknownCommunicationTypeException(CommunicationType commType)
            : base(ErrorCode.NoError, null, string.Format(Properties.Resources.UnknownCommunicationType,commType))
        {
            this.commType = commType;
        }
        public CommunicationType CommunicationType { get { return commType; } }
    }
    [Category(ExceptionCategory.Network, ExceptionCategory.Setup)]
    public class NetworkSetupException : NetworkException
    {
        internal NetworkSetupException(ErrorCode err, XmlNode info, string message)
            : base(err, info, message) { }
        internal NetworkSetupException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    public class DisconnectedException : CommunicationException
    {
        /// <summary>
        /// Always uses ControllerIsDisconnected and the resource text. Because the node is null,
        /// that text becomes the message unchanged.
        /// </summary>
        internal DisconnectedException(Controller controller)
            : base(controller, ErrorCode.ControllerIsDisconnected, null, Properties.Resources.ControllerDisconnectedText)
        {

        }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Task, ExceptionCategory.Load)]
    public class TaskLoadException : TaskException
    {
        /// <summary>
        /// Task load, debug, step, variable and file-manager exceptions offer only the constructor
        /// that takes a controller.
        /// </summary>
        internal TaskLoadException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Task, ExceptionCategory.Debug)]
    public class TaskDebugException : TaskException
    {
        internal TaskDebugException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Task, ExceptionCategory.Debug, ExceptionCategory.Step)]
    public class DebugStepException : TaskDebugException
    {
        internal DebugStepException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    [Category(ExceptionCategory.Controller, ExceptionCategory.Task, ExceptionCategory.Debug, ExceptionCategory.Variables)]
    public class DebugVariableException : TaskDebugException
    {
        internal DebugVariableException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
    /// <summary>
    /// Filed under the Controller and FileSystem categories and forwards to ControllerException.
    /// </summary>
    [Category(ExceptionCategory.Controller, ExceptionCategory.FileSystem)]
    public class FileManagerException : ControllerException
    {
        internal FileManagerException(Controller controller, ErrorCode err, XmlNode info, string message)
            : base(controller, err, info, message) { }
    }
}
