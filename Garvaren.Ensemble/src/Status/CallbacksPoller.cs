      /*
       * Polls a controller on a shared background threader for print and input-box requests and
       * raises them as events. Subscribing to PrintCallback or InputBoxCallback turns the matching
       * callback on at the controller through Wrapper.dllSetCallbackActive and, with AutoStart,
       * registers the controller with the static Threader; once neither event has handlers, the
       * controller is unregistered. On each pass Update reads a diagnostic packet, checks its
       * DebugFlags bits, reads the pending strings, hands them to the handlers and, for input
       * boxes, writes the reply back. subscriptionMutex guards the handler fields and the enabled
       * flag.
       */
      using System;
using System.Text;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.Status
{
    /// <summary>This class provides data pollers for PrintCallback and InputBoxCallback.</summary>
    public class CallbacksPoller : IDataPoller
    {
        #region Fields

        Controller controller;
        object subscriptionMutex = new object();
        bool enabled = false;

        /// <summary>
        /// The flag is written by the reset event handlers and read by the polling thread, so
        /// volatile keeps each read current instead of a value held from an earlier pass.
        /// </summary>
        volatile bool controllerResetting = false; // read repeatedly from background thread

        #endregion

        #region Constructor

        internal CallbacksPoller( Controller controller )
        {
            this.controller = controller;
            // The reset events bracket a controller reset; while the flag is set, Update returns
            // right after reading the packet and no callbacks are read or raised.
            this.controller.Information.ControllerResettingPre += new EventHandler<ControllerEventArgs>(delegate { controllerResetting = true; });
            this.controller.Information.ControllerResetPost += new EventHandler<ControllerEventArgs>(delegate { controllerResetting = false; });
		}
        
        #endregion

        #region Public Properties

        /// <summary>This property indicates whether the data poller is suspended.</summary>
        public bool IsSuspended { get { return !enabled; } }

        bool autoStart = true;
        /// <summary>This property indicates whether data polling will automatically start when subscribing to events. Defaults to true.</summary>
        public bool AutoStart { get { return autoStart; } set { autoStart = value; } }

        #endregion

        #region Public Events

        /// <summary>This property indicates whether spoolers are running.</summary>
        public bool IsExecutingEvent { get { return CallbacksPoller.Threader.Spooler.IsPipeExecuting( controller.Number ); } }

        EventHandler<ErrorEventArgs> errorOccurred = null;
        /// <summary>This event occurs when an error occurs when subscribed to the PrintCallback event.</summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred
        {
            add
            {
                lock ( subscriptionMutex ) { this.errorOccurred += value; }
            }
            remove
            {
                lock ( subscriptionMutex ) { this.errorOccurred -= value; }
            }
        }

        EventHandler<PrintCallbackEventArgs> printCallback = null;
        /// <summary>This event occurs when a Print Callback arrives.</summary>
        public event EventHandler<PrintCallbackEventArgs> PrintCallback
        {
            add
            {
                lock ( subscriptionMutex )
                {
                    // The callback is switched on at the controller for every add, before the
                    // handler is stored. With AutoStart false the handler is kept, but no polling
                    // happens until Resume is called.
                    Wrapper.dllSetCallbackActive( controller, 0, 1, 1 );
                    this.printCallback += value;
                    if ( this.AutoStart )
                    {
                        Threader.AddSubscriber( controller );
                        enabled = true;
                    }
                }
            }
            remove
            {
                lock ( subscriptionMutex )
                {
                    this.printCallback -= value;
                    // Once no print handler remains, CheckUnregisterControlCenter stops polling
                    // only if the input-box event has no handlers either; the print callback is
                    // then switched off at the controller.
                    if ( printCallback == null || printCallback.GetInvocationList().Length == 0 )
                    {
                        CheckUnregisterControlCenter();
                        Wrapper.dllSetCallbackActive( controller, 0, 0, 1 );
                    }
                }
            }
        }

        EventHandler<InputBoxCallbackEventArgs> inputBoxCallback = null;
        /// <summary>This event occurs when InputBox callback arrives.</summary>
        public event EventHandler<InputBoxCallbackEventArgs> InputBoxCallback
        {
            add
            {
                lock ( subscriptionMutex )
                {
                    Wrapper.dllSetCallbackActive( controller, 1, 1, 1 );
                    this.inputBoxCallback += value;
                    if ( this.AutoStart )
                    {
                        Threader.AddSubscriber( controller );
                        enabled = true;
                    }
                }
            }
            remove
            {
                lock ( subscriptionMutex )
                {
                    this.inputBoxCallback -= value;
                    if ( inputBoxCallback == null || inputBoxCallback.GetInvocationList().Length == 0 )
                    {
                        CheckUnregisterControlCenter();
                        Wrapper.dllSetCallbackActive( controller, 1, 0, 1 );
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>Suspends data event generation.</summary>
        public void Suspend()
        {
            // Suspend removes the controller from the Threader but keeps all handlers, so Resume
            // brings the same events back.
            if ( enabled )
            {
                lock ( subscriptionMutex )
                {
                    Threader.RemoveSubscriber( controller, controller.Number );
                    enabled = false;
                }
            }
        }

        /// <summary>Resumes data event generation.</summary>
        public void Resume()
        {
            if ( enabled == false )
            {
                lock ( subscriptionMutex )
                {
                    Threader.AddSubscriber( controller );
                    enabled = true;
                }
            }
        }

        /// <summary>
        /// Called from inside the remove accessors, which already hold subscriptionMutex; C# locks
        /// are reentrant for the same thread, so taking the lock again here does not block.
        /// </summary>
        void CheckUnregisterControlCenter()
        {
            lock ( subscriptionMutex )
            {
                if ( inputBoxCallback == null || inputBoxCallback.GetInvocationList().Length == 0 )
                    if ( printCallback == null || printCallback.GetInvocationList().Length == 0 )
                    {
                        Threader.RemoveSubscriber( controller, controller.Number );
                        enabled = false;
                    }
            }
        }

        /// <summary>
        /// Handlers are removed through the public event accessors, so removing the last one also
        /// switches the controller callbacks off and stops polling. Error handlers have no such
        /// side effect and are removed from the field directly.
        /// </summary>
        void IDataPoller.UnsubscribeAll()
        {
            lock ( subscriptionMutex )
            {
                if ( this.printCallback != null )
                    foreach ( EventHandler<PrintCallbackEventArgs> del in printCallback.GetInvocationList() )
                        this.PrintCallback -= del;
                if ( this.inputBoxCallback != null )
                    foreach ( EventHandler<InputBoxCallbackEventArgs> del in inputBoxCallback.GetInvocationList() )
                        this.InputBoxCallback -= del;
                if ( this.errorOccurred != null )
                    foreach ( EventHandler<ErrorEventArgs> del in errorOccurred.GetInvocationList() )
                        this.errorOccurred -= del;
            }
        }

        #endregion

        #region Internal Methods

        internal void RaisePrintCallbackEvent( string message )
        {
            EventHandler<PrintCallbackEventArgs> handler;
            // The handler is copied under the lock and invoked outside it, so a handler can
            // subscribe or unsubscribe without deadlocking and a concurrent removal cannot change
            // the delegate during the call.
            lock ( subscriptionMutex ) { handler = this.printCallback; }
            if ( handler != null ) handler( this, new PrintCallbackEventArgs( controller, message ) );
        }

        internal string RaiseInputBoxCallbackEvent( string prompt, string @default )
        {
            EventHandler<InputBoxCallbackEventArgs> handler;
            lock ( subscriptionMutex ) { handler = this.inputBoxCallback; }
            if ( handler != null )
            {
                InputBoxCallbackEventArgs e = new InputBoxCallbackEventArgs( controller, prompt, @default );
                handler( this, e );
                return e.ReturnValue;
            }
            return @default;
        }

        internal void RaiseErrorOccurred( Exception e )
        {
            EventHandler<ErrorEventArgs> handler = null;
            lock ( subscriptionMutex ) { handler = this.errorOccurred; }
            if ( handler != null ) handler( this, new ErrorEventArgs( controller, e ) );
        }

        #endregion

        #region Threader

        /// <summary>This property sets the interval between spooler checks.</summary>
        static public int RefreshInterval
        {
            // The Threader is static, so this interval is shared by the CallbacksPoller of every
            // controller.
            get { return Threader.Interval; }
            set { Threader.Interval = value; }
        }

        void Update( DelegateSpooler spooler )
        {
            int controllerNumber = controller.Number;
            DiagPacket status = new DiagPacket();
            // If the packet cannot be read, a delegate raising ErrorOccurred is handed to the
            // spooler under the controller number, and the pass ends without reading any
            // callbacks.
            try { Wrapper.dllDriveDiagPacket( controller, Global.ControllerAxisNumber, ref status ); }
            catch ( Exception e ) { spooler.Set( controllerNumber, delegate { controller.ControlCenter.Callbacks.RaiseErrorOccurred( e ); } ); return; }
            // The reset check comes after the packet read, so a reset that began during the read
            // still skips the callback handling.
            if ( this.controllerResetting ) return;

            // When the DebugFlags bit with value 1 is set and a print handler exists, the string
            // is read into a 260-character buffer and raised on this polling thread, not through
            // the spooler. Handler exceptions are swallowed so that they do not end the pass.
            if ( ( status.DebugFlags & 1u ) > 0 )
                 if ( printCallback != null )
                 {
                    StringBuilder message = new StringBuilder( 260 );
                    Wrapper.dllReadPrintString( controller, message );
                    try { RaisePrintCallbackEvent( message.ToString() ); }
                    catch { }
                 }

            // The DebugFlags bit with value 8 triggers the input-box exchange; the prompt and the
            // default are each read into their own 260-character buffer.
            if ( ( status.DebugFlags & 8u ) > 0 )
                 if ( this.inputBoxCallback != null )
                 {
                    StringBuilder p = new StringBuilder( 260 );
                    StringBuilder d = new StringBuilder( 260 );
                    Wrapper.dllReadInputPrompt( controller, p );
                    Wrapper.dllReadInputDefault( controller, d );
                    // r starts as the default, so if a handler throws, the controller still gets
                    // the default back.
                    string r = d.ToString();
                    // The finally block writes r back in every case once the prompt has been read,
                    // so the controller always receives a reply even when a handler fails.
                    try 
                    { 
                        r = RaiseInputBoxCallbackEvent( p.ToString(), d.ToString() ); 
                    }
                    catch {}
                    finally { Wrapper.dllWriteInputData( controller, new StringBuilder( r ) ); }
                 }
        }

        /// <summary>This threader handles background monitoring of controllers for this data poller.</summary>
        static internal Threader<Controller> Threader = new Threader<Controller>( delegate( Controller controller, DelegateSpooler spooler ) { controller.ControlCenter.Callbacks.Update( spooler ); }, typeof( CallbacksPoller ).Name );

        #endregion
    }
}
