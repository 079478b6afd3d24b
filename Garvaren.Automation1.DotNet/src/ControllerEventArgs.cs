/*
 * Base event data for every controller event in this library. The constructor rejects a null
 * controller with ArgumentNullException, so derived classes can rely on Controller being set.
 */
using System;

namespace Garvaren.Automation1.DotNet
{
    public class ControllerEventArgs : EventArgs
    {
        #region Internal Constructors

        internal ControllerEventArgs(Controller controller)
        {
            Controller = controller ?? throw new ArgumentNullException(nameof(controller));
        }

        #endregion Internal Constructors

        #region Public Properties

        public Controller Controller { get; }

        #endregion Public Properties
    }
}
