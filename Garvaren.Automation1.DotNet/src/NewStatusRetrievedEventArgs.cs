using System;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class provides data for the <see cref="Controller.NewStatusRetrieved"/> event.
    /// </summary>
    public sealed class NewStatusRetrievedEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        /// <summary>
        /// Pairs a status result with the configuration that produced it, so handlers can interpret
        /// each value.
        /// </summary>
        internal NewStatusRetrievedEventArgs(Controller controller, StatusItemConfiguration statusItemConfiguration, StatusItemResults statusItemResults)
            : base(controller)
        {
            // Copies the configuration into a new instance. Later edits to the caller's
            // configuration do not change what this event reports.
            Configuration = new StatusItemConfiguration();
            // The null check sits inside the argument, so a null configuration throws before
            // AddFrom runs.
            Configuration.AddFrom(statusItemConfiguration ?? throw new ArgumentNullException(nameof(statusItemConfiguration)));
            Results = statusItemResults ?? throw new ArgumentNullException(nameof(statusItemResults));
        }

        #endregion Internal Constructors

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="StatusItemConfiguration"/> that is tied to the results for this event.
        /// </summary>
        public StatusItemConfiguration Configuration { get; }

        /// <summary>
        /// Gets the <see cref="StatusItemResults"/> that were retrieved from the controller.
        /// </summary>
        public StatusItemResults Results { get; }

        #endregion Public Properties
    }
}
