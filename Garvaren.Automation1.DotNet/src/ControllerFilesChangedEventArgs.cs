/*
 * Event data listing controller file changes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    public class ControllerFilesChangedEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        internal ControllerFilesChangedEventArgs(Controller controller, IEnumerable<ControllerFileChange> changes)
            : base(controller)
        {
            // Materializes the sequence once into a read-only list, so later changes to the
            // caller's collection don't appear here. A null sequence makes ToList throw.
            Changes = changes.ToList().AsReadOnly();
        }

        #endregion Internal Constructors

        #region Public Properties

        public IReadOnlyList<ControllerFileChange> Changes { get; }

        #endregion Public Properties
    }
}
