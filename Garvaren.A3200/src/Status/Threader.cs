using System;
using System.Collections.Generic;
using System.Threading;
using Garvaren.A3200.Properties;

namespace Garvaren.A3200.Status
{
	/// <summary>
	/// One background thread that calls the caller for every subscriber on an interval. The thread
	/// starts with the first subscriber and ends when none is left.
	/// </summary>
	internal class Threader<TObject>
	{
		internal delegate void Caller(TObject obj, DelegateSpooler spooler);

		private readonly object threadMutex = new object();
		private readonly object subscriptionMutex = new object();
		private readonly List<TObject> toPoll = new List<TObject>();
		private readonly Caller caller;
		private readonly DelegateSpooler spooler = new DelegateSpooler();
		private readonly string name;
		private Thread worker;
		private int interval;
		private volatile bool keepRunning;

		internal Threader(Caller caller, string name)
		{
			this.caller = caller;
			this.name = name;
			this.ResetInterval();
		}

		internal DelegateSpooler Spooler { get { return this.spooler; } }

		/// <summary>
		/// Gets or sets the polling interval in milliseconds.
		/// </summary>
		public int Interval
		{
			get { return this.interval; }
			set
			{
				if (value <= 0)
					throw new ArgumentOutOfRangeException("value", String.Format(Resources.ArgumentMustBePositive, "value"));
				this.interval = value;
			}
		}

		/// <summary>
		/// Sets the polling interval back to its default of 100 milliseconds.
		/// </summary>
		internal void ResetInterval()
		{
			this.interval = 100;
		}

		public void AddSubscriber(TObject subscriber)
		{
			lock (subscriptionMutex)
			{
				if (!toPoll.Contains(subscriber))
					toPoll.Add(subscriber);
				lock (threadMutex)
				{
					if (worker == null)
					{
						keepRunning = true;
						worker = new Thread(InternalUtilities.WrapDelegateForCulture(new ThreadStart(bgWorker)));
						worker.Name = typeof(Threader<TObject>).Name + "<" + name + ">";
						worker.IsBackground = true;
						worker.Start();
					}
				}
			}
		}

		/// <summary>
		/// Removes the subscriber and drops any call still queued for its number.
		/// </summary>
		public void RemoveSubscriber(TObject subscriber, int number)
		{
			lock (subscriptionMutex)
			{
				toPoll.Remove(subscriber);
				spooler.Set(number, null);
			}
		}

		/// <summary>
		/// Drops queued calls and stops the thread, waiting for it to end.
		/// </summary>
		public void StopAll()
		{
			spooler.ClearQueue();
			keepRunning = false;
			Thread current;
			lock (threadMutex)
			{
				current = this.worker;
			}
			if (current != null && current != Thread.CurrentThread)
				current.Join();
		}

		private void bgWorker()
		{
			try
			{
				while (keepRunning)
				{
					TObject[] current;
					lock (subscriptionMutex)
					{
						lock (threadMutex)
						{
							current = toPoll.ToArray();
							if (current.Length == 0)
							{
								worker = null;
								return;
							}
						}
					}
					foreach (TObject subscriber in current)
						caller(subscriber, this.spooler);
					Thread.Sleep(interval);
				}
			}
			finally
			{
				lock (threadMutex)
				{
					if (worker == Thread.CurrentThread)
						worker = null;
				}
			}
		}
	}

	/// <summary>
	/// Runs queued calls on the thread pool, one pipe per number. A pipe runs one call at a time, and
	/// a newer call replaces one still waiting, so a slow handler only ever sees the latest. Calls
	/// for a number outside the queue set up by InitQueue are dropped.
	/// </summary>
	internal class DelegateSpooler
	{
		private readonly object mutex = new object();
		private Action[] pending = new Action[0];
		private bool[] executing = new bool[0];

		internal void InitQueue(int count)
		{
			lock (mutex)
			{
				Array.Resize(ref pending, count);
				Array.Resize(ref executing, count);
			}
		}

		internal void Set(int number, Action call)
		{
			lock (mutex)
			{
				if (number < 0 || number >= pending.Length)
					return;
				pending[number] = call;
				if (call == null || executing[number])
					return;
				executing[number] = true;
			}
			ThreadPool.QueueUserWorkItem(delegate { run(number); });
		}

		internal void ClearQueue()
		{
			lock (mutex)
			{
				Array.Clear(pending, 0, pending.Length);
			}
		}

		internal bool IsPipeExecuting(int number)
		{
			lock (mutex)
			{
				return number >= 0 && number < executing.Length && executing[number];
			}
		}

		private void run(int number)
		{
			while (true)
			{
				Action call;
				lock (mutex)
				{
					call = number < pending.Length ? pending[number] : null;
					if (call == null)
					{
						if (number < executing.Length)
							executing[number] = false;
						return;
					}
					pending[number] = null;
				}
				try
				{
					call();
				}
				catch (Exception)
				{
					// A failing handler must not stop the pipe.
				}
			}
		}
	}
}
