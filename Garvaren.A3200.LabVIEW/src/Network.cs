/*
 * Gives LabVIEW a connection entry point. Connect and Disconnect call the static methods on
 * Controller. The Controller property re-reads Controller.ConnectedController on every access, and
 * AlreadyConnected is simply a null test on that same value.
 */
using System.Threading;

using Garvaren.A3200;

using System.Windows.Forms;
using System.Globalization;

namespace Garvaren.A3200.LabVIEW
{
    public class Network
    {
        /// <summary>
        /// Only the constructing thread's UI culture is changed; other threads keep their own.
        /// </summary>
        public Network()
        {
            // Set the current culture of this thread to EnUs (or anything you want)
            Thread.CurrentThread.CurrentUICulture = EnUsCulture;
        }

        #region Public Methods
        public void Connect()
        {
            Controller.Connect();
        }
        
        public void Disconnect()
        {
            Controller.Disconnect();
        }
        #endregion

        #region Public Properties
        public Controller Controller
        {
            get { return Controller.ConnectedController; }
        }

        public bool AlreadyConnected
        {
            get { return Controller.ConnectedController != null; }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Passing false ignores user overrides from regional settings, so formatting stays at
        /// plain en-US defaults.
        /// </summary>
        private static readonly CultureInfo EnUsCulture = new CultureInfo("en-US", false);
        #endregion
    }
}
