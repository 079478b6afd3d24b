using System.Collections.Generic;

namespace Garvaren.Ensemble.Status
{
    /// <summary>This class provides the ability to disable and enable data pollers.</summary>
    public class ControlCenter
    {
        #region Constructor

        /// <summary>
        /// Pollers are registered in this order, and UnsubscribeAll and Disable visit them in the
        /// same order.
        /// </summary>
        internal ControlCenter( Controller controller )
        {
            this.controller = controller;
            callbacks = new CallbacksPoller( this.controller );
            pollers.Add( callbacks );
            diagPacketPoller = new DiagPacketPoller( this.controller );
            pollers.Add( diagPacketPoller );
            taskStatesPoller = new TaskStatesPoller( this.controller );
            pollers.Add( taskStatesPoller );
        }

        #endregion
        
        #region Data Pollers

        /// <summary>This property provides the diagnostics data poller for the controller.</summary>
        public DiagPacketPoller Diagnostics { get { return diagPacketPoller; } }

        /// <summary>This property provides the task states data poller for the controller.</summary>
        public TaskStatesPoller TaskStates { get { return taskStatesPoller; } }

        /// <summary>This method unsubscribes from handling data events for all data pollers.</summary>
        public void UnsubscribeAll() { foreach ( IDataPoller poller in pollers ) poller.UnsubscribeAll(); }

        #endregion

		#region Internal

        Controller controller;
        DiagPacketPoller diagPacketPoller;
        TaskStatesPoller taskStatesPoller;
        CallbacksPoller callbacks;
        List<IDataPoller> pollers = new List<IDataPoller>();

        /// <summary>
        /// Suspends polling but leaves the subscribed handlers in place, so a later Resume fires
        /// them again.
        /// </summary>
        internal void Disable() { foreach ( IDataPoller poller in pollers ) poller.Suspend(); }

        #endregion

        

        /// <summary>This property provides the Print Callback data poller.</summary>
        public CallbacksPoller Callbacks { get { return callbacks; } }
    }
}
