namespace Garvaren.Automation1.DotNet
{
	using System;

	/// <summary>
	/// Defines a class that serves as a refreshable wrapper around a <see cref="Lazy{T}"/> instance. This class is NOT thread-safe.
	/// </summary>
	/// <typeparam name="T">A value that specifies the type of element being lazily initialized.</typeparam>
	internal sealed class RefreshableLazy<T> : IDisposable
	{
		#region Private Fields
		/// <summary>
		/// The lock guards the fields, although the summary says the type is not thread-safe; init
		/// runs while the lock is held.
		/// </summary>
		private readonly object internalLock = new object();

		private readonly RefreshableLazyManager parentManager;
		private readonly Func<T> init;

		/// <summary>
		/// -1 never equals a manager tick, which starts at 0 and only increases, so it forces a
		/// rebuild on the next read.
		/// </summary>
		private long previousTick = -1;
		private T cachedValue;
		private bool isDisposed = false;
		#endregion Private Fields

		#region Constructors
		internal RefreshableLazy(RefreshableLazyManager parentManager, Func<T> init)
		{
			this.parentManager = parentManager;
			this.init = init ?? throw new ArgumentNullException(nameof(init));
		}
		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// When a parent <see cref="RefreshableLazyManager"/> is used, gets the underlying value created by invoking the initialization method chosen on first refresh. You may call the Refresh() method to create a new cached value.
		/// <para>When no parent <see cref="RefreshableLazyManager"/> is specified, you may still call Refresh() but it has no effect.</para>
		/// </summary>
		public T Value
		{
			get
			{
				// Reads the tick before taking this lock, so this lock and the manager's lock are
				// never held together.
				long currentTick = this.parentManager?.CurrentTick ?? 0;

				lock (this.internalLock)
				{
					if (this.isDisposed)
					{
						throw new ObjectDisposedException(nameof(RefreshableLazy<T>));
					}

					if (this.parentManager != null)
					{
						// A change in the manager tick rebuilds the value and disposes the old one
						// if it is IDisposable.
						if (this.previousTick != currentTick)
						{
							// Value is not current; refresh value.

							// Dispose of past value if disposable.
							if (this.cachedValue is IDisposable disposable)
							{
								disposable.Dispose();
							}

							this.cachedValue = this.init();
							this.previousTick = currentTick;
						}
					}
					else
					{
						// Without a manager the value is built once. If init returns null it runs
						// again on each read, since a null is never cached.
						this.cachedValue = this.cachedValue ?? this.init();
					}

					return this.cachedValue;
				}
			}
		}
		#endregion Public Properties

		#region Public Methods
		public void Refresh()
		{
			lock (this.internalLock)
			{
				if (this.isDisposed)
				{
					throw new ObjectDisposedException(nameof(RefreshableLazy<T>));
				}

				// Resetting the tick forces a rebuild on the next read when there is a manager.
				this.previousTick = -1;
				// Will not dispose of previous cached value as it may still be used in other objects.
				this.cachedValue = default(T);
			}
		}

		/// <summary>
		/// Repeat calls do nothing; later reads and refreshes throw ObjectDisposedException.
		/// </summary>
		public void Dispose()
		{
			lock (this.internalLock)
			{
				if (!this.isDisposed)
				{
					// Dispose of past value if IDisposable.
					if (this.cachedValue is IDisposable disposable)
					{
						disposable.Dispose();
					}

					this.isDisposed = true;
				}
			}
		}
		#endregion Public Methods
	}
}
