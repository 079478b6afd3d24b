namespace Garvaren.A3200.Callbacks
{
    using System;
    using A3200 = Garvaren.A3200.Exceptions.ExceptionResolver;
    using System.Windows.Forms;
    using Garvaren.Common.Collections;

    /// <summary>
    /// Event arguments for callbacks that fire when during execution of 'MENU' or 'LISTMENU' commands.
    /// </summary>
    public class MessageMenuCallbackOccurredEventArgs : MessageCallbackOccurredEventArgsBase
    {
        /// <summary>
        /// The argument index where the display buttons are stored.
        /// </summary>
        private const int DisplayButtonsArgumentIndex = 1;
        
        /// <summary>
        /// The text argument index.
        /// </summary>
        private const int TextArgumentIndex = 2;

        /// <summary>
        /// The default number argument index
        /// </summary>
        private const int DefaultIdArgumentIndex = 3;

        /// <summary>
        /// The text title index
        /// </summary>
        private const int TextTitleIndex = 0;

        /// <summary>
        /// The text prompt index
        /// </summary>
        private const int TextPromptIndex = 1;

        /// <summary>
        /// The delimiter between title and prompt.
        /// </summary>
        private const char TitlePromptDelimiter = ';';
        
        /// <summary>
        /// The display buttons
        /// </summary>
        private readonly MessageBoxButtons buttons;

        /// <summary>
        /// The button that was clicked.
        /// </summary>
        private InputBoxClickedButton clickedButton;

        /// <summary>
        /// The index of the selected item
        /// </summary>
        private int selectedItemIndex;

        /// <summary>
        /// The title
        /// </summary>
        private readonly string title;

        /// <summary>
        /// The prompt
        /// </summary>
        private readonly string prompt;

        /// <summary>
        /// The available menu items.
        /// </summary>
        private readonly INamedConstantCollection<MenuOption, int> items;

        /// <summary>
        /// The default item index
        /// </summary>
        private readonly int defaultItemIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="Garvaren.A3200.Callbacks.MessageMenuCallbackOccurredEventArgs"/> class.
        /// </summary>
        /// <param name="evt">The evt.</param>
        /// <param name="menu">The menu object.</param>
        internal MessageMenuCallbackOccurredEventArgs(CallbackOccurredEventArgs evt, MessageMenu menu)
            : base(evt)
        {
            this.clickedButton = InputBoxClickedButton.Ok;
            try
            {
                this.items = menu.Items;
                // The argument holds the MessageBoxButtons enum value as a number.
                this.buttons = (MessageBoxButtons)Convert.ToInt32(this.baseEvent.Arguments[DisplayButtonsArgumentIndex]);
                // The text argument is "title;prompt"; with no ';' the index 1 lookup throws and
                // reports invalid callback arguments.
                this.title = this.titlePrompt[TextTitleIndex];
                this.prompt = this.titlePrompt[TextPromptIndex];

                // The default item argument is optional; without it the first item is the default.
                if (this.baseEvent.Arguments.Length > DefaultIdArgumentIndex)
                {
                    int defaultItemValue = Convert.ToInt32(this.baseEvent.Arguments[DefaultIdArgumentIndex]);
                    for (int i = 0; i < this.items.Count; i++)
                    {
                        // With no loop break, the last option matching the default number wins;
                        // with no match the index stays 0.
                        if (this.items[i].Number == defaultItemValue)
                        {
                            this.defaultItemIndex = i;
                        }
                    }
                }
                else
                {
                    this.defaultItemIndex = 0;
                }

                // Goes through the setter so the base event's ReturnValue is set even if the
                // handler never picks an item.
                this.SelectedItemIndex = this.DefaultItemIndex;
            }
            catch (Exception)
            {
                // Any parse or index failure becomes a single invalid-callback-arguments error for
                // the controller.
                A3200.ThrowInvalidCallbackArguments(evt.Controller);
            }
        }

        /// <summary>
        /// Gets which buttons are provided for the dialog.
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get
            {
                return this.buttons;
            }
        }

        /// <summary>
        /// Gets or sets the button that was clicked.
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
                // The clicked button travels back to the controller in Info0.
                this.baseEvent.Info0 = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected item.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">value - The value is not contained within the index of <see cref="Items"/>.</exception>
        public int SelectedItemIndex
        {
            get
            {
                return this.selectedItemIndex;
            }

            set
            {
                // An empty menu accepts only index 0, which returns 0 instead of an item number.
                if (value < 0 || (value > 0 && value >= this.items.Count))
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                this.selectedItemIndex = value;
                // The controller gets the option's number as a double, e.g. option {Number 7} at
                // index 2 returns 7.0, not 2.
                this.baseEvent.ReturnValue = this.items.Count > 0 ? Convert.ToDouble(this.items[value].Number) : 0;
            }
        }

        /// <summary>
        /// Gets the title to display.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Gets the prompt to display.
        /// </summary>
        public string Prompt
        {
            get
            {
                return this.prompt;
            }
        }

        /// <summary>
        /// Gets the available menu items.
        /// </summary>
        public INamedConstantCollection<MenuOption, int> Items
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// Gets the index of the default item index.
        /// </summary>
        public int DefaultItemIndex
        {
            get
            {
                return this.defaultItemIndex;
            }
        }

        /// <summary>
        /// Gets the title/text at specified delimiter.
        /// </summary>
        /// <value>
        /// The title prompt.
        /// </value>
        private string[] titlePrompt
        {
            get
            {
                // Split again on each read; no trimming, so spaces around ';' stay in the title
                // and prompt.
                return this.baseEvent.Arguments[TextArgumentIndex].ToString().Split(TitlePromptDelimiter);
            }
        }
    }
}
