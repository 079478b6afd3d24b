using System;
using System.Threading;

namespace Garvaren.Ensemble.Status
{
	/// <summary>
	/// Holds one pipe per controller number for the delegates a <see cref="Threader{TObject}"/> raises.
	/// Each pipe keeps only the newest delegate set into it and runs it away from the polling thread,
	/// one call at a time, so a slow subscriber delays only its own controller's events.
	/// </summary>
	internal class DelegateSpooler
	{
		private readonly object mutex = new object();
		private readonly string name;
		private Action[] pending = new Action[0];
		private bool[] executing = new bool[0];

		internal DelegateSpooler(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Sizes the queue to hold one pipe for each controller number below count.
		/// </summary>
		internal void InitQueue(int count)
		{
			lock (mutex)
			{
				Array.Resize(ref pending, count);
				Array.Resize(ref executing, count);
			}
		}

		/// <summary>
		/// Replaces the delegate waiting in the pipe for this number; null clears it.
		/// </summary>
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
			ThreadPool.QueueUserWorkItem(delegate { Run(number); });
		}

		/// <summary>
		/// Drops every delegate that has not started yet.
		/// </summary>
		internal void ClearQueue()
		{
			lock (mutex)
			{
				Array.Clear(pending, 0, pending.Length);
			}
		}

		/// <summary>
		/// Tells whether the pipe for this number is running a delegate.
		/// </summary>
		internal bool IsPipeExecuting(int number)
		{
			lock (mutex)
			{
				return number >= 0 && number < executing.Length && executing[number];
			}
		}

		private void Run(int number)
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
					// A subscriber's exception must not end the pipe.
				}
			}
		}
	}
}
