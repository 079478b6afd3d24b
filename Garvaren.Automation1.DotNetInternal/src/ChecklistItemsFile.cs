using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using System;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Checklist items stored as opaque zip bytes. Copies are made on input and on every read, so
    /// callers cannot change the held contents.
    /// </summary>
    public class ChecklistItemsFile : ConfigurationItem
    {
        private readonly byte[] contents;

        public ChecklistItemsFile(byte[] contents)
        {
            if (contents == null)
            {
                throw new ArgumentNullException(nameof(contents));
            }

            // create a copy
            this.contents = (byte[]) contents.Clone();
        }

        /// <summary>
        /// Gets the contents of the checklist items as a zip file.
        /// </summary>
        public byte[] Contents
        {
            get
            {
                // returned contents are a copy of the contents
                return (byte[]) contents.Clone();
            }
        }

        internal override byte[] GetBytes() => Contents;
    }
}
