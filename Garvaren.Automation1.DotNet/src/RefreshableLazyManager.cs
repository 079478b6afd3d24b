namespace Garvaren.Automation1.DotNet
{
	using System;

	/// <summary>
	/// Defines a manager class for refreshable wrappers around <see cref="Lazy{T}"/> instances.
	/// </summary>
	internal class RefreshableLazyManager
	{
		private readonly object internalLock = new object();
		private long currentTick = 0;

		/// <summary>
		/// Gets an indicator used internally to distinguish when lazy instance values should be refreshed.
		/// </summary>
		public long CurrentTick
		{
			get
			{
				lock (this.internalLock)
				{
					return this.currentTick;
				}
			}
		}

		/// <summary>
		/// Increases the refresh tick.
		/// </summary>
		public void Refresh()
		{
			lock (this.internalLock)
			{
				this.currentTick++;
			}
		}

		/// <summary>
		/// Creates a <see cref="RefreshableLazy{T}"/> instance for an instance to lazily instantiate.
		/// </summary>
		/// <typeparam name="T">A value that specifies the type of element being lazily initialized.</typeparam>
		/// <param name="initializeMethod">The method that produces a lazily initialized value when it is called.</param>
		/// <returns>A Lazy<typeparamref name="T"/> instance.</returns>
		public RefreshableLazy<T> CreateRefreshableLazy<T>(Func<T> initializeMethod)
		{
			return new RefreshableLazy<T>(this, initializeMethod);
		}
	}
}
