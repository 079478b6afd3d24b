namespace Garvaren.A3200.Callbacks
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using Garvaren.A3200.Exceptions;
    using Garvaren.A3200.Properties;
    using Garvaren.A3200.SystemDLLWrapper;
    using Forms = System.Windows.Forms;

    /// <summary>
    /// Base class for AeroBasic message callback event args.
    /// </summary>
    public abstract class MessageCallbackOccurredEventArgsBase : EventArgs
    {
        /// <summary>
        /// Generic callback event args.
        /// </summary>
        protected readonly CallbackOccurredEventArgs baseEvent;

        /// <summary>
        /// Initializes a new instance of the MessageCallbackOccurredEventArgsBase class.
        /// </summary>
        /// <param name="e">Generic callback event args.</param>
        protected MessageCallbackOccurredEventArgsBase(CallbackOccurredEventArgs e)
        {
            // The base args are kept rather than copied, so return values set through derived args
            // are written back to the same object the registrar reads.
            this.baseEvent = e;
        }

        /// <summary>
        /// Gets the related task identifier.
        /// </summary>
        public TaskId TaskId
        {
            get
            {
                return this.baseEvent.TaskId;
            }
        }
    }

    /// <summary>
    /// Event args for the message display callback event.
    /// </summary>
    public class MessageDisplayCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // MESSAGE
        private const int PriorityArgumentIndex = 1;
        private const int MessageArgumentIndex = 2;
        /// <summary>
        /// This constant is not read anywhere in this class.
        /// </summary>
        private const int Arguments = 2;
        #endregion

        #region Fields

        /// <summary>
        /// Message priority level.
        /// </summary>
        private readonly int priority;

        /// <summary>
        /// Message to display.
        /// </summary>
        private readonly string message;
        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageDisplayCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageDisplayCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            const int BufferSize = 188;

            // Any conversion or native string failure is reported as the single
            // invalid-callback-arguments error, not as the original exception.
            try
            {
                this.priority = Convert.ToInt32(this.baseEvent.Arguments[PriorityArgumentIndex]);

                StringBuilder messageStringBuilder = new StringBuilder(BufferSize);
                ExceptionResolver.ResolveThrow(
                    Wrapper.AerCallbackArgsMakeString(
                        this.baseEvent.Handle.Value,
                        MessageArgumentIndex,
                        messageStringBuilder,
                        messageStringBuilder.Capacity,
                        1));
                this.message = messageStringBuilder.ToString();
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets the message priority level.
        /// </summary>
        public int Priority
        {
            get
            {
                return this.priority;
            }
        }

        /// <summary>
        /// Gets the message to display.
        /// </summary>
        public string Message
        {
            get
            {
                return this.message;
            }
        }
    }

    /// <summary>
    /// Event args for the message box callback event.
    /// </summary>
    public class MessageBoxCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // WINMSGBOX
        private const int ButtonIconFlagsArgumentIndex = 1;
        private const int MessageStringArgumentIndex = 2;
        #endregion

        #region Fields

        private readonly Forms.MessageBoxButtons buttons;
        private readonly Forms.MessageBoxIcon icon;
        private readonly Forms.MessageBoxDefaultButton defaultButton;
        private readonly string text;
        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageBoxCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageBoxCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            const int BufferSize = 188;

            try
            {
                // All three values come from one packed flags argument: the low nibble gives the
                // buttons, the next nibble the icon and the third nibble the default button. For
                // example 0x124 gives buttons 0x4, icon 0x20 and default button 0x100.
                this.buttons = (Forms.MessageBoxButtons)(Convert.ToInt32(this.baseEvent.Arguments[ButtonIconFlagsArgumentIndex]) & 0x0F);
                this.icon = (Forms.MessageBoxIcon)(Convert.ToInt32(this.baseEvent.Arguments[ButtonIconFlagsArgumentIndex]) & 0xF0);
                this.defaultButton = (Forms.MessageBoxDefaultButton)(Convert.ToInt32(this.baseEvent.Arguments[ButtonIconFlagsArgumentIndex]) & 0xF00);

                StringBuilder messageStringBuilder = new StringBuilder(BufferSize);
                ExceptionResolver.ResolveThrow(
                    Wrapper.AerCallbackArgsMakeString(
                        this.baseEvent.Handle.Value,
                        MessageStringArgumentIndex,
                        messageStringBuilder,
                        messageStringBuilder.Capacity,
                        1));
                this.text = messageStringBuilder.ToString();
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets or sets the button that was clicked.
        /// </summary>
        public Forms.DialogResult ClickedButton
        {
            get
            {
                // If nothing was set, Convert.ToInt32(null) gives 0, which is DialogResult.None.
                return (Forms.DialogResult)Convert.ToInt32(this.baseEvent.ReturnValue);
            }

            set
            {
                // The result is stored as a double because ReturnValue accepts only double or
                // string.
                this.baseEvent.ReturnValue = Convert.ToDouble(value);
            }
        }

        /// <summary>
        /// Gets the original button value.
        /// </summary>
        public Forms.MessageBoxButtons Buttons
        {
            get
            {
                return this.buttons;
            }
        }

        /// <summary>
        /// Gets the original icon value.
        /// </summary>
        public Forms.MessageBoxIcon Icon
        {
            get
            {
                return this.icon;
            }
        }

        /// <summary>
        /// Gets the original default button value.
        /// </summary>
        public Forms.MessageBoxDefaultButton DefaultButton
        {
            get
            {
                return this.defaultButton;
            }
        }

        /// <summary>
        /// Gets the message text.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
        }
    }

    /// <summary>
    /// Event args for the message clear callback event.
    /// </summary>
    public class MessageClearCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // CLEAR
        private const int MessagePriorityLevelArgumentIndex = 1;
        #endregion

        #region Fields

        /// <summary>
        /// Message priority level to clear.
        /// </summary>
        private readonly int priority;
        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageClearCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageClearCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            try
            {
                this.priority = Convert.ToInt32(this.baseEvent.Arguments[MessagePriorityLevelArgumentIndex]);
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets the message priority level to clear.
        /// </summary>
        public int Priority
        {
            get
            {
                return this.priority;
            }
        }
    }

    /// <summary>
    /// Event args for the file select callback event.
    /// </summary>
    public class FileSelectCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // FILESELECT
        private const int DialogFlagsArgumentIndex = 1;
        private const int DialogOptionsArgumentIndex = 2;
        private const char DialogOptionsDelimiterChar = ';';
        private const int TitleIndex = 0;
        private const int InitialDirectoryIndex = 1;
        private const int SelectedFileIndex = 2;
        private const int FileFilterIndex = 3;
        #endregion

        #region Fields

        /// <summary>
        /// Dialog box kind.
        /// </summary>
        private readonly FileDialogKind dialogKind;

        /// <summary>
        /// Dialog box title.
        /// </summary>
        private readonly string title;

        /// <summary>
        /// Initial directory.
        /// </summary>
        private readonly string initialDirectory;

        /// <summary>
        /// Initial filename.
        /// </summary>
        private readonly string selectedFile;

        /// <summary>
        /// Dialog box filter.
        /// </summary>
        private readonly string filter;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FileSelectCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal FileSelectCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            try
            {
                // The flags argument is cast straight to FileDialogKind, and the value is not
                // checked against the defined members.
                this.dialogKind = (FileDialogKind)Convert.ToInt32(this.baseEvent.Arguments[DialogFlagsArgumentIndex]);

                // Options are one semicolon-separated string, "title;directory;file;filter". With
                // fewer than four parts the indexing throws, which is reported as invalid
                // arguments. Extra parts are ignored, so a filter that contains ';' is cut short.
                string[] options = this.parseOptions();
                this.title = options[TitleIndex];
                this.initialDirectory = options[InitialDirectoryIndex];
                this.selectedFile = options[SelectedFileIndex];
                this.filter = options[FileFilterIndex];
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets the dialog box kind.
        /// </summary>
        public FileDialogKind DialogKind
        {
            get
            {
                return this.dialogKind;
            }
        }

        /// <summary>
        /// Gets the dialog box title.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Gets the initial directory.
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return this.initialDirectory;
            }
        }

        /// <summary>
        /// Gets the initial file name.
        /// </summary>
        public string SelectedFile
        {
            get
            {
                return this.selectedFile;
            }
        }

        /// <summary>
        /// Gets the dialog box filter.
        /// </summary>
        public string Filter
        {
            get
            {
                return this.filter;
            }
        }

        /// <summary>
        /// Gets or sets the path to the selected file.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (this.baseEvent.ReturnValue == null)
                {
                    return null;
                }

                return this.baseEvent.ReturnValue.ToString();
            }

            set
            {
                // Only absolute paths or null are accepted, so the program always receives either
                // nothing or a rooted path.
                if ((value != null) && (!Path.IsPathRooted(value)))
                {
                    throw new ArgumentException(string.Format(Resources.ErrorNotAbsolutePath, value));
                }

                this.baseEvent.ReturnValue = value;
            }
        }

        /// <summary>
        /// Splits the AeroBasic string in the AGCSFILECALLBACK structure into its components.
        /// </summary>
        /// <returns>An array of string components.</returns>
        private string[] parseOptions()
        {
            string raw = this.baseEvent.Arguments[DialogOptionsArgumentIndex].ToString();
            string[] options = raw.Split(DialogOptionsDelimiterChar);
            return options;
        }
    }

    /// <summary>
    /// Event args for the message hide callback event.
    /// </summary>
    public class MessageHideCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        /// <summary>
        /// Initializes a new instance of the MessageHideCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageHideCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
        }
    }

    /// <summary>
    /// Event args for the show display callback event.
    /// </summary>
    public class MessageShowCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        /// <summary>
        /// Initializes a new instance of the MessageShowCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageShowCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
        }
    }

    /// <summary>
    /// Event args for the message input callback event.
    /// </summary>
    public class MessageInputCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // INPUTBOX
        private const int FlagsArgumentIndex = 1;
        private const int OptionsArgumentIndex = 2;
        private const char ArgumentDelimiterChar = ';';
        private const int TitleOptionsIndex = 0;
        private const int TextOptionsIndex = 1;
        private const int DefaultReturnValueOptionsIndex = 2;
        #endregion

        #region Fields

        /// <summary>
        /// Indicates the kind of input box that was raised.
        /// </summary>
        private readonly InputBoxKind inputBoxKind;

        /// <summary>
        /// Command buttons to display.
        /// </summary>
        private readonly Forms.MessageBoxButtons buttons;

        /// <summary>
        /// Title for the input box.
        /// </summary>
        private readonly string title;

        /// <summary>
        /// Prompt text for the input box.
        /// </summary>
        private readonly string promptText;

        /// <summary>
        /// Default value for the return value.
        /// </summary>
        private readonly object defaultReturnValue;

        /// <summary>
        /// Indicates which button was clicked on the input box.
        /// </summary>
        private InputBoxClickedButton clickedButton = InputBoxClickedButton.Ok;
        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageInputCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageInputCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            try
            {
                // The high 16 bits choose the input kind and the low nibble the buttons. For
                // example 0x00020001 gives kind 0x20000 and buttons 0x1.
                this.inputBoxKind = (InputBoxKind)(int)(Convert.ToInt32(this.baseEvent.Arguments[FlagsArgumentIndex]) & 0xFFFF0000);
                this.buttons = (Forms.MessageBoxButtons)(Convert.ToInt32(this.baseEvent.Arguments[FlagsArgumentIndex]) & 0x0F);

                string[] options = this.parseOptions();
                this.title = options[TitleOptionsIndex];
                this.promptText = options[TextOptionsIndex];

                // The options string is read from the controller a second time. The text is the
                // same, so the default value sits at index 2 of the same split.
                options = this.parseOptions();
                // A missing third part gives null, which falls back below to 0, 0.0 or an empty
                // string depending on the kind.
                string defaultReturnValueString = options.Length > DefaultReturnValueOptionsIndex ? options[DefaultReturnValueOptionsIndex] : null;
                switch (this.InputBoxKind)
                {
                    case InputBoxKind.Double:
                        // Invariant culture is used so that "1.5" parses the same whatever the
                        // local decimal separator is.
                        this.defaultReturnValue = !string.IsNullOrEmpty(defaultReturnValueString) ? Convert.ToDouble(defaultReturnValueString, System.Globalization.CultureInfo.InvariantCulture.NumberFormat) : 0.0;
                        break;
                    case InputBoxKind.String:
                        this.defaultReturnValue = !string.IsNullOrEmpty(defaultReturnValueString) ? defaultReturnValueString : string.Empty;
                        break;
                    case InputBoxKind.Integer:
                        if (string.IsNullOrEmpty(defaultReturnValueString))
                        {
                            this.defaultReturnValue = 0;
                        }
                        else
                        {
                            // Integer defaults are parsed as double first, so "3.0" is accepted.
                            // Convert.ToInt32 then rounds half to even, so "2.5" becomes 2.
                            double tempValue = Convert.ToDouble(defaultReturnValueString, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                            this.defaultReturnValue = Convert.ToInt32(tempValue);
                        }

                        break;
                    default:
                        this.defaultReturnValue = 0.0;
                        break;
                }

                // The default is written as the initial return value, so a handler that sets
                // nothing returns the default to the program.
                this.ReturnValue = this.DefaultReturnValue;
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets or sets the user-defined value consumed by AeroBasic (#callback.getMessageReturn).
        /// </summary>
        public object ReturnValue
        {
            get
            {
                return this.baseEvent.ReturnValue;
            }

            set
            {
                try
                {
                    switch (this.InputBoxKind)
                    {
                        case InputBoxKind.Double:
                            // A value that cannot be converted goes to the catch below, which
                            // flags the failure in Info1 rather than throwing to the handler.
                            value = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                            break;
                        case InputBoxKind.String:
                            value = value.ToString();
                            break;
                        case InputBoxKind.Integer:
                            value = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                            break;
                    }

                    if (this.InputBoxKind == InputBoxKind.Integer)
                    {
                        // Integer results are sent as doubles because the base ReturnValue accepts
                        // only double or string.
                        value = Convert.ToDouble(value);
                    }
                }
                catch (Exception)
                {
                    // Info1 = -1 tells the program the entered value was invalid, and a neutral
                    // 0.0 or empty string is returned in its place.
                    this.baseEvent.Info1 = -1;
                    if (this.InputBoxKind != InputBoxKind.String)
                    {
                        this.baseEvent.ReturnValue = 0.0;
                    }
                    else
                    {
                        this.baseEvent.ReturnValue = string.Empty;
                    }

                    return;
                }

                this.baseEvent.ReturnValue = value;
            }
        }

        /// <summary>
        /// Gets or sets which button was clicked. If InputBoxClickedButton.Cancel is specified, ReturnValue will reset to
        /// the default value.
        /// </summary>
        public InputBoxClickedButton ClickedButton
        {
            get
            {
                return this.clickedButton;
            }

            set
            {
                this.clickedButton = value;
                // Info0 carries the clicked button back to the program alongside the return value.
                this.baseEvent.Info0 = (int)value;

                if (this.clickedButton == InputBoxClickedButton.Cancel)
                {
                    // Cancel restores the default, so a value typed before cancelling is not
                    // returned.
                    this.ReturnValue = this.DefaultReturnValue;
                }
            }
        }

        /// <summary>
        /// Gets the kind of input box that was raised.
        /// </summary>
        public InputBoxKind InputBoxKind
        {
            get
            {
                return this.inputBoxKind;
            }
        }

        /// <summary>
        /// Gets the command buttons to display.
        /// </summary>
        public Forms.MessageBoxButtons Buttons
        {
            get
            {
                return this.buttons;
            }
        }

        /// <summary>
        /// Gets the title for the input box.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Gets the prommpt text for the input box.
        /// </summary>
        public string PromptText
        {
            get
            {
                return this.promptText;
            }
        }

        /// <summary>
        /// Gets the default return value.
        /// </summary>
        public object DefaultReturnValue
        {
            get
            {
                return this.defaultReturnValue;
            }
        }

        /// <summary>
        /// Splits the AeroBasic string in the AGCSINPUTBOX structure into its components.
        /// </summary>
        /// <returns>An array of string components.</returns>
        private string[] parseOptions()
        {
            // Unlike the other string reads, this one passes 0 as the last argument.
            const int BufferSize = 188;
            StringBuilder optionsStringBuilder = new StringBuilder(BufferSize);

            ExceptionResolver.ResolveThrow(
                Wrapper.AerCallbackArgsMakeString(
                    this.baseEvent.Handle.Value,
                    OptionsArgumentIndex,
                    optionsStringBuilder,
                    optionsStringBuilder.Capacity,
                    0));

            string raw = optionsStringBuilder.ToString();
            string[] options = raw.Split(ArgumentDelimiterChar);
            return options;
        }
    }

    /// <summary>
    /// Event args for the message lamp callback event.
    /// </summary>
    public class MessageLampCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        #region Constants

        // LAMPS
        private const int LampNumberArgumentIndex = 1;
        private const int ColorArgumentIndex = 2;
        private const int TextArgumentIndex = 3;
        #endregion

        #region Fields

        /// <summary>
        /// Lamp number.
        /// </summary>
        private readonly int lampNumber;

        /// <summary>
        /// Lamp text.
        /// </summary>
        private readonly string text;

        /// <summary>
        /// Lamp color.
        /// </summary>
        private readonly Color color;
        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageLampCallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="evt">Generic callback event args.</param>
        internal MessageLampCallbackOccurredEventArgs(CallbackOccurredEventArgs evt)
            : base(evt)
        {
            const int BufferSize = 188;
            
            try
            {
                this.lampNumber = Convert.ToInt32(this.baseEvent.Arguments[LampNumberArgumentIndex]);

                StringBuilder messageStringBuilder = new StringBuilder(BufferSize);
                ExceptionResolver.ResolveThrow(
                    Wrapper.AerCallbackArgsMakeString(
                        this.baseEvent.Handle.Value,
                        TextArgumentIndex,
                        messageStringBuilder,
                        messageStringBuilder.Capacity,
                        1));
                this.text = messageStringBuilder.ToString();

                int colorArgb;
                // A string color is parsed as a KnownColor name, ignoring case. A name that is not
                // a KnownColor throws and is reported as invalid arguments.
                if (this.baseEvent.Arguments[ColorArgumentIndex].GetType() == typeof(string))
                {
                    KnownColor colorName = (KnownColor)System.Enum.Parse(typeof(KnownColor), this.baseEvent.Arguments[ColorArgumentIndex].ToString(), true);
                    this.color = System.Drawing.Color.FromKnownColor(colorName);
                }
                else
                {
                    // Numeric colors are treated as RGB with alpha forced to opaque. For example
                    // 0x00FF00 becomes 0xFF00FF00, opaque green.
                    colorArgb = Convert.ToInt32(this.baseEvent.Arguments[ColorArgumentIndex]) | unchecked((int)0xFF000000);
                    this.color = Color.FromArgb(colorArgb);
                }
            }
            catch (Exception)
            {
                ExceptionResolver.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets the lamp number.
        /// </summary>
        public int LampNumber
        {
            get
            {
                return this.lampNumber;
            }
        }

        /// <summary>
        /// Gets the lamp text.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
        }

        /// <summary>
        /// Gets the lamp color parsed into a .NET color.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.color;
            }
        }
    }
}
