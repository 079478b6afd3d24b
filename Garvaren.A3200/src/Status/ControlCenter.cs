using System.Collections.Generic;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// Higher level construct to manage repeating events that cannot be pushed from the controller.
    /// </summary>
    public class ControlCenter
    {
        private Controller controller;

        /// <summary>
        /// Holding both pollers in one list lets UnsubscribeAll and Disable handle them alike,
        /// diagnostics first, then task states.
        /// </summary>
        private List<IDataPoller> pollers = new List<IDataPoller>();

        private DiagPacketPoller diagPacketPoller;
        private TaskStatesPoller taskStatesPoller;

        internal ControlCenter(Controller controller)
        {
            this.controller = controller;

            diagPacketPoller = new DiagPacketPoller(this.controller);
            pollers.Add(diagPacketPoller);

            taskStatesPoller = new TaskStatesPoller(this.controller);
            pollers.Add(taskStatesPoller);
        }

        /// <summary>
        /// Gets a <see cref="DiagPacketPoller"/> which handles periodic recieving of diagnostics.
        /// </summary>
        public DiagPacketPoller Diagnostics
        {
            get { return diagPacketPoller; }
        }

        /// <summary>
        /// Gets a <see cref="TaskStatesPoller"/> which handles periodic recieving of tasks states.
        /// </summary>
        public TaskStatesPoller TaskStates
        {
            get { return taskStatesPoller; }
        }

        /// <summary>
        /// Removes all subscribers for all status events.
        /// </summary>
        public void UnsubscribeAll()
        {
            foreach (var poller in pollers)
                poller.UnsubscribeAll();
        }

        /// <summary>
        /// Only suspends polling. Handlers stay attached, and adding another handler while
        /// AutoStart is true starts polling again.
        /// </summary>
        internal void Disable()
        {
            foreach (var poller in pollers)
                poller.Suspend();
        }
    }
}
