namespace Garvaren.A3200.Callbacks
{
    using System;

    using Garvaren.Common;

    /// <summary>
    /// A number/name pair corresponding to a MENU or LISTMENU control.
    /// </summary>
    public class MenuOption : INamed<int>
    {
        /// <summary>
        /// The text label
        /// </summary>
        private readonly string text;

        /// <summary>
        /// The number returned when the option is selected
        /// </summary>
        private readonly int number;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuOption"/> class.
        /// </summary>
        /// <param name="number">The return number</param>
        /// <param name="text">The displayed text</param>
        internal MenuOption(int number, string text)
        {
            // Text is never null, so readers of Text need no null check.
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            this.number = number;
            this.text = text;
        }

        /// <summary>
        /// Menu options are keyed in named collections by their return number, not by their text.
        /// </summary>
        int INamed<int>.Name
        {
            get
            {
                return this.number;
            }
        }

        /// <summary>
        /// Gets the return number associated with the option.
        /// </summary>
        public int Number
        {
            get
            {
                return this.number;
            }
        }

        /// <summary>
        /// Gets the displayed text at the given option.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
        }
    }
}
