using System;
using System.Collections.Generic;
using System.Linq;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using System.Threading;
using Garvaren.Ensemble.Tasks;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Information;
using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Generic class for continuously polling a piece of controller information in it's own background thread.
	/// Pointers to methods to call when a particular data type changes are contained in <see cref="DelegateSpooler"/>(s)
	/// which are unique to each Threader instance. The method invocations are synchronized to avoid instance bleeding.
	/// </summary>
	/// <typeparam name="TObject">Object to spin off the data retrieval methods.</typeparam>
	internal class Threader<TObject>
	{
		/// <summary>
		/// Constructor for the Threader class.
		/// </summary>
		/// <param name="caller">Called by each background every tick.</param>
		internal Threader(Caller caller, string name)
		{
			// Starts polling at the default 100 ms.
			this.ResetInterval();
			this.caller = caller;
			this.spooler = new DelegateSpooler(name);
			this.name = name;
		}

		/// <summary>
		/// Gets the spooler.
		/// </summary>
		internal DelegateSpooler Spooler { get { return this.spooler; } }

		/// <summary>
		/// Gets and sets the interval in milliseconds between polls.
		/// </summary>
		public int Interval 
		{ 
			get{return this.interval;}
			set
			{
				if(value <= 0)
					throw new ArgumentOutOfRangeException("value", String.Format(Resources.ArgumentMustBePositive, "value"));
				this.interval = value;
			}
		}

		/// <summary>
		/// Reset the interval period to default value.
		/// </summary>
		internal void ResetInterval( )
		{
			this.interval = 100;
		}

		/// <summary>
		/// Respnsibile for subscribing to the background thread. When an object subscribes, the information it request will be retrieved every <see cref="interval"/> not more or less.
		/// All subscriptions are synchronized to prevent accidental loss in signal integrity. Do not attempt to call RemoveSubscriber( ) or AddSubscriber( ) in your callback.
		/// Doing so will cause instance bleeding.
		/// </summary>
		/// <param name="controller">Subscriber main object.</param>
		public void AddSubscriber(TObject controller )
		{
			// Locks are always taken subscriptionMutex first, then threadMutex, the same order as
			// the worker loop, so the two cannot deadlock.
			lock (subscriptionMutex)
			{
				// A controller already in the list is not added twice.
				if (!toPoll.Contains(controller))
					toPoll.Add(controller);
				lock (threadMutex)
				{
					// A worker that found the list empty has nulled this field, so the next
					// subscriber starts a fresh thread.
					if(worker == null)
					{
						// Reset here so a thread started after StopAll keeps looping.
						keepRunning = true;
						worker = new Thread(InternalUtilities.WrapDelegateForCulture(new ThreadStart(bgWorker)));
						worker.Name = typeof(Threader<TObject>).Name + "<" + name + ">";
						worker.Priority = this.threadPriority;
						// A background thread does not keep the process alive.
						worker.IsBackground = true;
						worker.Start();
					}
				}
			}
		}
		
		/// <summary>
		/// Responsible for unsubscribing to the background thread.
		/// </summary>
		/// <param name="controller">Subscriber main object.</param>
		public void RemoveSubscriber(TObject controller, int number)
		{
			lock (subscriptionMutex)
			{
				toPoll.Remove(controller);
				// Clears the pending callback slot for this number. The thread keeps running until
				// its next pass finds the list empty.
				spooler.Set(number, null);
			}
		}

		/// <summary>
		/// Clears the pending calls and stops the background thread.
		/// </summary>
		public void StopAll()
		{
			// Join waits for the current pass and its sleep. Calling this from the worker thread
			// would block forever.
			spooler.ClearQueue();
			keepRunning = false;
			Thread internal_worker;
			lock (threadMutex)
			{
				internal_worker = this.worker;
			}
			if(internal_worker != null)
				internal_worker.Join();
		}

		// Object to sync thread start/stop, exists forever.
		private readonly object threadMutex = new object();

		// Used to manage access to toPoll
		private readonly object subscriptionMutex = new object();

		//Keeps the background thread running
		private bool keepRunning = false;

		//A delegate to make to every iteration
		private Caller caller;

		// Collection of delegates to call when data changes
		private DelegateSpooler spooler;

		//The main spin off thread
		private Thread worker;

		//How often to run each method
		private int interval;

		//Initial thread priority to use when spinning off
		private ThreadPriority threadPriority = ThreadPriority.Normal;

		//Controllers to update in Update( )
		private List<TObject> toPoll = new List<TObject>();

		private string name = "";
	
		//Is called each run from the background thread
		//Users of the threader need to provider their own callback to use
		internal delegate void Caller(TObject obj, DelegateSpooler spooler);

		//Main worker thead
		private void bgWorker()
		{
			try
			{
				while (keepRunning)
				{
					TObject[] internal_toPull;
					lock (subscriptionMutex)
					{
						lock (threadMutex)
						{
							// A snapshot lets callbacks run without holding the locks. When the
							// list is empty the worker exits and clears the field under
							// threadMutex, so AddSubscriber cannot miss the exit.
							internal_toPull = toPoll.ToArray();
							if (internal_toPull.Length == 0)
							{
								worker = null;
								return;
							}
						}
					}
					foreach (TObject controller in internal_toPull)
						caller(controller, this.spooler);
					// The sleep follows each pass, so the real period is pass time plus the
					// interval: a 30 ms pass with a 100 ms interval gives about 130 ms.
					Thread.Sleep(interval);
				}
			}
			finally
			{
				// Also runs when a callback throws, which ends the thread.
				lock (threadMutex)
				{
					//We are done, null this otherwise the stop function will hang forever.
					worker = null;
				}
			}
		}
	}
}
