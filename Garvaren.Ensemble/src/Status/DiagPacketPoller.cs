using System;
using System.Linq;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Information;

namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Arguments to indicate a new diagnostic packet has arrived.
	/// </summary>
	public class NewDiagPacketArrivedEventArgs : ControllerEventArgs
	{
		private ControllerDiagPacket data;

		/// <summary>
		/// The data that was polled from the controller.
		/// </summary>
		public ControllerDiagPacket Data { get { return this.data; } }

		internal NewDiagPacketArrivedEventArgs(Controller controller, ControllerDiagPacket data) : base(controller)
		{
			this.data = data;
		}
	}

	/// <summary>
	/// Polls the controller, in real time, for diagnostic packets at a specified rate in it's own thread/event context.
	/// </summary>
	public class DiagPacketPoller : IDataPoller
	{
		private Controller controller;
		private object subscriptionMutex = new object();
		private volatile bool controllerResetting;
		private bool enabled = false;
		private bool autoStart = true;
		private ControllerDiagPacket last = null;

		/// <summary>
		/// Fires whenever a new packet arrives.
		/// </summary>
		public event EventHandler<NewDiagPacketArrivedEventArgs> NewDiagPacketArrived
		{
			add
			{
				lock (subscriptionMutex)
				{
					newDiagPacketArrivedEventHandler += value;
					if(autoStart)
					{
						// Adding a handler while AutoStart is on registers this controller with
						// the shared thread. Repeat adds are harmless because AddSubscriber skips
						// duplicates.
						Threader.AddSubscriber(this.controller);
						enabled = true;
					}
				}
			}
			remove
			{
				lock (subscriptionMutex)
				{
					newDiagPacketArrivedEventHandler -= value;
					// Polling stops only once the last handler is gone.
					if (newDiagPacketArrivedEventHandler == null || newDiagPacketArrivedEventHandler.GetInvocationList().Length == 0)
					{
						Threader.RemoveSubscriber(this.controller, this.controller.Number);
						enabled = false;
					}
				}
			}
		}
		private EventHandler<NewDiagPacketArrivedEventArgs> newDiagPacketArrivedEventHandler;
		/// <summary>
		/// Gets a value indicating whether or not polling for packets is suspended.
		/// </summary>
		public bool IsSuspended { get { return !enabled; } }
		/// <summary>
		/// Manually uninstantiate the subscription.
		/// </summary>
		public void Suspend( )
		{
			// Stops polling but keeps the event's handlers, so Resume restarts delivery to them.
			if(enabled)
			{
				lock (this.subscriptionMutex)
				{
					Threader.RemoveSubscriber(this.controller, this.controller.Number);
					enabled = false;
				}
			}
		}
		/// <summary>
		/// Manually instantiate the subscription.
		/// </summary>
		public void Resume( )
		{
			if (!enabled)
			{
				lock (this.subscriptionMutex)
				{
					Threader.AddSubscriber(this.controller);
					enabled = true;
				}
			}
		}



		/// <summary>
		/// Called after the last diagnostic packet has been polled. There is no guarentee that the user will see this data as 
		/// the user may not be subscribed to NewDiagPacketArrived. It is an abstract event that a device sees a new packet and fires off to 0,...,* subscribers.
		/// </summary>
		/// <param name="diagPacket">New packet.</param>
		internal void RaiseNewDiagPacketArrived(ControllerDiagPacket diagPacket)
		{
			EventHandler<NewDiagPacketArrivedEventArgs> eventHandler;
			lock (this.subscriptionMutex)
			{
				// The delegate is copied under the lock and invoked outside it, so slow handlers
				// do not block subscribing or unsubscribing.
				eventHandler = this.newDiagPacketArrivedEventHandler;
			}
			if (eventHandler != null)
				eventHandler(this, new NewDiagPacketArrivedEventArgs(this.controller, diagPacket));
		}

		void IDataPoller.UnsubscribeAll( )
		{
			lock (subscriptionMutex)
			{
				if (newDiagPacketArrivedEventHandler != null)
					foreach (EventHandler<NewDiagPacketArrivedEventArgs> eventHandler in newDiagPacketArrivedEventHandler.GetInvocationList())
					{
						// Removal goes through the event accessor so the last removal also takes
						// the controller off the shared thread.
						this.NewDiagPacketArrived -= eventHandler;
					}
				if (errorOccurred != null)
				{
					foreach (EventHandler<ErrorEventArgs> eventHandler in errorOccurred.GetInvocationList())
						this.errorOccurred -= eventHandler;
				}
			}
		}

		/// <summary>
		/// Fires whenever a communication exception has occurred.
		/// </summary>
		public event EventHandler<ErrorEventArgs> ErrorOccurred
		{
			add
			{ lock (this.subscriptionMutex) this.errorOccurred += value; }
			remove
			{ lock (this.subscriptionMutex) this.errorOccurred -= value; }
		}
		private EventHandler<ErrorEventArgs> errorOccurred;

		/// <summary>
		/// Relates communication errors that occur in this context to the user. Fires off to 0,...*, subscribers
		/// any time a communication error has occurred.
		/// </summary>
		/// <param name="e">Error that occurred.</param>
		internal void RaiseErrorOccurred(Exception e)
		{
			EventHandler<ErrorEventArgs> eventHandler = null;
			lock (this.subscriptionMutex)
			{
				eventHandler = this.errorOccurred;
			}
			if (eventHandler != null)
				eventHandler(this, new ErrorEventArgs(this.controller, e));
		}

		/// <summary>
		/// One static callback serves every controller, reaching each controller's own poller
		/// through ControlCenter.
		/// </summary>
		internal static Threader<Controller>.Caller cf = (Controller controller, DelegateSpooler spooler) =>
		{
			controller.ControlCenter.Diagnostics.Update(spooler);
		};
		/// <summary>
		/// A single thread is shared by all pollers, so RefreshInterval changes the rate for every
		/// controller at once.
		/// </summary>
		internal static Threader<Controller> Threader = new Threader<Controller>(cf, typeof(DiagPacketPoller).Name);
		private void Update(DelegateSpooler spooler)
		{
			int number = this.controller.Number;
			ControllerDiagPacket diagData = null;
			try
			{
				// The previous packet, or null on the first pass or after a reset, goes to the
				// retrieval.
				diagData = this.controller.DataCollection.RetrieveDiagnostics(this.last != null ? this.last : null);
			}
			catch (Exception e)
			{
				// Errors reach subscribers through the spooler slot for this controller's number,
				// not directly on the polling thread.
				spooler.Set(number, () => controller.ControlCenter.Diagnostics.RaiseErrorOccurred(e));
				// Communication errors keep the previous packet. Any other error clears it so the
				// next retrieval starts from null.
				if (!(e is CommunicationException))
					this.last = null;//start over from null for the next diagnostic packet
				return;
			}
			// Packets read during a controller reset are neither stored nor raised. The queued
			// callback checks the flag again because a reset can begin after queuing.
			if (controllerResetting == false && diagData != null)
			{
				last = diagData;
				spooler.Set(number, () => { if(controllerResetting) return; RaiseNewDiagPacketArrived(diagData); });
			}
		}

		/// <summary>
		/// Gets /sets the refresh interval for retrieving controller diagnostic data in milliseconds. 
		/// Alias to the shared Threader.Interval, the instantiated DiagPacketPoller will operate
		/// every interval milliseconds.
		/// Default value is 100 milliseconds.
		/// </summary>
		public static int RefreshInterval
		{
			// The value must be positive, or Threader.Interval throws ArgumentOutOfRangeException.
			get { return Threader.Interval; }
			set { Threader.Interval = value; }
		}

		internal DiagPacketPoller(Controller controller)
		{
			this.controller = controller;
			// These handlers run outside the polling thread, hence the volatile flag.
			this.controller.Information.ControllerResettingPre += delegate(object sender, ControllerEventArgs e)
			{
				this.controllerResetting = true;
			};
			this.controller.Information.ControllerResetPost += delegate(object sender, ControllerEventArgs e)
			{
				this.controllerResetting = false;
			};
		}

		/// <summary>
		/// Gets or sets whether or not polling will start when a handler subscribes to the new packet arrived event.
		/// </summary>
		public bool AutoStart { get { return this.autoStart; } set { this.autoStart = value; } }

		/// <summary>
		/// Gets the last diagnostic packet.
		/// </summary>
		public ControllerDiagPacket Latest { get { return last; } }

		/// <summary>
		/// Gets a value indicating whether or not we are executing an event.
		/// </summary>
		public bool IsExecutingEvent { get { return Threader.Spooler.IsPipeExecuting(this.controller.Number); } }
	}
}
