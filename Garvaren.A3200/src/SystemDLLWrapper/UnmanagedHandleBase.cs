using System;

namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// This class serves as the base class for all unmanaged handles.  All unmanaged handles are IDisposable types.  These types should not be
    /// treated as wrappers of IHandle, they are not interchangeable.
    /// </summary>
    internal abstract class UnmanagedHandleBase : IDisposable
    {
        /// <summary>
        /// The protected member stores the unmanaged handle.  It is exposed to callers through the read-only <see cref="Value"/> property.
        /// </summary>
        protected IntPtr handle;
        /// <summary>
        /// Set only after CloseHandle returns, so a second Dispose call, or the finalizer, sees it
        /// and the handle is closed once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// This method is responsible for implementing a way to close the unmanaged handle.  The method will be called during destruction.  Since the handle
        /// read-only there is no need to set it to null/0.
        /// </summary>
        /// <param name="handle"></param>
        protected abstract void CloseHandle(IntPtr handle);

        /// <summary>
        /// Initializes a new instance of the <see cref="UnmanagedHandleBase"/> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        public UnmanagedHandleBase(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="UnmanagedHandleBase"/> class. 
        /// </summary>
        ~UnmanagedHandleBase()
        {
            // Reached only if Dispose was never called, because Dispose suppresses finalization
            // once the handle is closed.
            Dispose(false);
        }

        /// <summary>
        /// Returns the unmanaged handle value.  This prevents a caller from accidentally modifying the value.
        /// </summary>
        /// <value>
        /// The handle value.
        /// </value>
        public IntPtr Value
        {
            get { return handle; }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The handle is already closed here, so there is no work left for the finalizer.
            // Suppressing it also keeps the object out of the finalization queue.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // If the object has not already been disposed.
            if (!disposed)
            {
                // If CloseHandle throws, disposed stays false, so a later Dispose or the finalizer
                // will try to close the handle again.
                CloseHandle(handle);
                disposed = true;
            }
        }
    }
}
