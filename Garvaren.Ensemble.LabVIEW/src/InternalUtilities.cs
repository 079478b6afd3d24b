using System.Collections.Generic;
using System.Threading;

namespace Garvaren.Ensemble.LabVIEW
{
	/// <summary>
	/// Helpers of the command categories: en-US text for values, and commands run in order on
	/// one background thread.
	/// </summary>
	internal static class InternalUtilities
	{
		/// <summary>
		/// Writes doubles and floats with en-US formatting whatever the calling thread's culture.
		/// </summary>
		public static string AlwaysEnUsToString(object obj)
		{
			return Garvaren.Ensemble.InternalUtilities.AlwaysEnUsToString(obj);
		}

		/// <summary>
		/// Queues the delegate to the one background thread, which runs queued work in the order
		/// it was added; an exception from one item is dropped and the next item runs.
		/// </summary>
		internal static void ExecuteAsynch(ThreadStart p)
		{
			lock (queue)
			{
				queue.Enqueue(p);
				if (worker == null)
				{
					worker = new Thread(Run);
					worker.IsBackground = true;
					worker.Start();
				}
				Monitor.Pulse(queue);
			}
		}

		/// <summary>
		/// Drops the work still queued; an item already running finishes.
		/// </summary>
		internal static void ClearAsynch()
		{
			lock (queue)
			{
				queue.Clear();
			}
		}

		static void Run()
		{
			while (true)
			{
				ThreadStart next;
				lock (queue)
				{
					while (queue.Count == 0)
						Monitor.Wait(queue);
					next = queue.Dequeue();
				}
				try
				{
					next();
				}
				catch
				{
				}
			}
		}

		static readonly Queue<ThreadStart> queue = new Queue<ThreadStart>();
		static Thread worker;
	}
}
