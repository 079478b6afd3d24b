      /*
       * Polls a controller's task states on a static background threader and passes each new set
       * to NewTaskStatesArrived subscribers through the spooler. Adding a handler with AutoStart
       * registers the controller with the Threader, and removing the last handler unregisters it;
       * Suspend and Resume do the same explicitly. Update reads controller.Tasks.States, keeps the
       * latest set for the Latest property, and queues either the new states or a read error on
       * the spooler. controllerResetting, driven by the controller's reset events, holds back
       * delivery during a reset, both when queuing and when the queued delegate runs.
       */
      using System;
    using Garvaren.Common.Collections;
using Garvaren.Ensemble.Tasks;

    namespace Garvaren.Ensemble.Status
    {
       
           
        /// <summary>This class provides a data poller that fires an event containing task containter object. The task objects contain information about all active tasks.</summary>
        public class TaskStatesPoller : IDataPoller
        {
            
            #region Fields

            Controller controller;
            object subscriptionMutex = new object();
            bool enabled = false;

            /// <summary>
            /// Written by the reset event handlers and read on the polling thread and inside
            /// spooled delegates; volatile keeps each of those reads current.
            /// </summary>
            volatile bool controllerResetting = false; // read repeatedly from background thread

            #endregion
			
			#region Constructor

            internal TaskStatesPoller( Controller controller )
			{
				this.controller = controller;
                // These handlers set and clear the flag around a controller reset, which Update
                // and the queued delegate both check.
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

            /// <summary>This property indicates whether spoolers are running.</summary>
            public bool IsExecutingEvent { get { return TaskStatesPoller.Threader.Spooler.IsPipeExecuting( controller.Number ); } }

            #endregion

            #region Public Events

            EventHandler<NewTaskStatesArrivedEventArgs> newTaskStatesArrivedEventHandler = null;
            /// <summary>This event occurs when a new set of status arrives.</summary>
            public event EventHandler<NewTaskStatesArrivedEventArgs> NewTaskStatesArrived
            {
                add
                {
                    lock ( subscriptionMutex )
                    {
                        this.newTaskStatesArrivedEventHandler += value;
                        if ( this.AutoStart )
                        {
                            // With AutoStart false the handler is stored but nothing is polled
                            // until Resume registers the controller.
                            Threader.AddSubscriber( controller );
                            enabled = true;
                        }
                    }
                }
                remove
                {
                    lock ( subscriptionMutex )
                    {
                        this.newTaskStatesArrivedEventHandler -= value; 
                        // After the last handler is removed, the controller leaves the Threader
                        // and IsSuspended becomes true; error handlers do not keep polling alive.
                        if ( newTaskStatesArrivedEventHandler == null || newTaskStatesArrivedEventHandler.GetInvocationList().Length == 0 )
                        {
                            Threader.RemoveSubscriber( controller, controller.Number );
                            enabled = false;
                        }
                    }
                }
            }

            EventHandler<ErrorEventArgs> errorOccurred = null;
            /// <summary>This event occurs when an error occurs when subscribed to the NewStatus event.</summary>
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

            #endregion

            #region Public Methods

            /// <summary>Suspends data event generation.</summary>
            public void Suspend()
            {
                // Handlers stay subscribed while suspended, so Resume restarts delivery to the
                // same handlers.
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
            /// Task-state handlers are removed through the public accessor, so the final removal
            /// also unregisters the controller from the Threader. Error handlers are removed from
            /// the field directly.
            /// </summary>
            void IDataPoller.UnsubscribeAll()
            {
                lock ( subscriptionMutex )
                {
                    if ( this.newTaskStatesArrivedEventHandler != null )
                        foreach ( EventHandler<NewTaskStatesArrivedEventArgs> del in newTaskStatesArrivedEventHandler.GetInvocationList() )
                            this.NewTaskStatesArrived -= del;

                    if ( this.errorOccurred != null )
                        foreach ( EventHandler<ErrorEventArgs> del in errorOccurred.GetInvocationList() )
                            this.errorOccurred -= del;
                }
            }

            #endregion

            #region Internal Methods

            internal void RaiseErrorOccurred( Exception e )
            {
                EventHandler<ErrorEventArgs> handler = null;
                // The copy taken under the lock is invoked outside it, so a handler can subscribe
                // or unsubscribe without deadlocking.
                lock ( subscriptionMutex ) { handler = this.errorOccurred; }
                if ( handler != null ) handler( this, new ErrorEventArgs( controller, e ) );
            }

            #endregion
			
			#region Subscription Threader

            /// <summary>
            /// Shared by every TaskStatesPoller because the Threader is static; it is separate from
            /// the CallbacksPoller interval, which uses its own Threader.
            /// </summary>
            static public int RefreshInterval
            {
                get { return Threader.Interval; }
                set { Threader.Interval = value; }
            }

            /// <summary>This property indicates the latest data that arrived regardless of sunscription method used.</summary>
            public NewTaskStatesArrivedEventArgs Latest { get { if ( last == null ) return null; return new NewTaskStatesArrivedEventArgs( controller, last ); } }

            /// <summary>
            /// Each subscriber pass receives fresh event arguments that wrap the same states
            /// collection.
            /// </summary>
            internal void RaiseNewTaskStatesArrived( INamedConstantCollection<TaskState, TaskId> taskStates )
            {
                EventHandler<NewTaskStatesArrivedEventArgs> handler = null;
                lock ( subscriptionMutex ) { handler = this.newTaskStatesArrivedEventHandler; }
                if ( handler != null ) handler( this, new NewTaskStatesArrivedEventArgs( controller, taskStates ) );
            }

            /// <summary>
            /// Set only by Update on a non-null, non-resetting read; Latest returns null until the
            /// first such read and wraps the stored set in new arguments on each call.
            /// </summary>
            INamedConstantCollection<TaskState, TaskId> last = null;
            void Update( DelegateSpooler spooler )
            {
                int controllerNumber = controller.Number;
                INamedConstantCollection<TaskState, TaskId> tasks = null;

                // A failure in reading the states queues ErrorOccurred on the spooler under the
                // controller number and ends the pass without changing last.
                try { tasks = controller.Tasks.States; }
                catch ( Exception e ) { spooler.Set( controllerNumber, delegate { controller.ControlCenter.TaskStates.RaiseErrorOccurred( e ); } ); return; }
                // A null result or an ongoing reset leaves last as it was and queues nothing.
                if ( !this.controllerResetting && tasks != null )
                {
                    last = tasks;
                    // The delegate can run after the check above, so the reset flag is read again
                    // before raising; the local tasks is captured, so the delegate raises the set
                    // read in this pass even if last changes later.
                    spooler.Set( controllerNumber, delegate { if ( controllerResetting ) return; RaiseNewTaskStatesArrived( tasks ); } );
                }
            }

            /// <summary>
            /// The callback goes through controller.ControlCenter.TaskStates, so Update runs on the
            /// poller instance that the controller's ControlCenter holds.
            /// </summary>
            static internal Threader<Controller> Threader = new Threader<Controller>( delegate( Controller controller, DelegateSpooler spooler ) { controller.ControlCenter.TaskStates.Update( spooler ); }, typeof( TaskStatesPoller ).Name );

            #endregion
        }
    }
