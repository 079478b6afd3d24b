namespace Garvaren.A3200.Callbacks
{
    using Garvaren.Common.Collections;

    /// <summary>
    /// A list of select-able number/value pairs used with a menu.
    /// </summary>
    internal class MessageMenu
    {
        /// <summary>
        /// The underlying list of number/value pairs
        /// </summary>
        private readonly NamedCollection<MenuOption, int> menuItems = new NamedCollection<MenuOption, int>();

        internal MessageMenu()
        {
        }

        /// <summary>
        /// Gets a list of all the items included in the menu.
        /// </summary>
        public INamedConstantCollection<MenuOption, int> Items
        {
            get
            {
                // Returns a snapshot, so later AddItem or RemoveItem calls do not change a
                // collection already handed to a callback.
                MenuOption[] clone = new MenuOption[this.menuItems.Count];
                for (int i = 0; i < this.menuItems.Count; i++)
                {
                    clone[i] = this.menuItems[i];
                }

                return new NamedConstantCollection<MenuOption, int>(clone);
            }
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="number">The number.</param>
        internal void AddItem(string text, int number)
        {
            this.menuItems.Add(new MenuOption(number, text));
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="number">The number.</param>
        internal void RemoveItem(int number)
        {
            // -1 clears the whole menu; any other number removes only the first option with that
            // number.
            if (number == -1)
            {
                this.menuItems.Clear();
            }
            else
            {
                for (int i = 0; i < this.menuItems.Count; i++)
                {
                    if (this.menuItems[i].Number == number)
                    {
                        this.menuItems.Remove(i);
                        break;
                    }
                }
            }
        }
    }
}
