/*
 * Two internal event-argument types: one signals a mapping change with no data, the other carries
 * a name under validation.
 */
using System;

namespace Garvaren.A3200.Parameters.Fieldbus
{
    internal class FieldbusMappingChangedEventArgs : EventArgs
    {
        public FieldbusMappingChangedEventArgs()
        {
        }
    }

    internal class FieldbusMappingNameValidatingEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor and never checked, so it may be null.
        /// </summary>
        private readonly string name;

        public FieldbusMappingNameValidatingEventArgs(string name)
        {
            this.name = name;
        }

        public string Name { get { return this.name; } }
    }
}
