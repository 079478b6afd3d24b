using System;

namespace Garvaren.A3200.SystemDLLWrapper
{
	/// <summary>
	/// A native handle that is released once, on Dispose, by the given native close function.
	/// </summary>
	internal abstract class NativeHandle : IDisposable
	{
		private IntPtr value;

		protected NativeHandle(IntPtr value)
		{
			this.value = value;
		}

		/// <summary>
		/// Gets the native handle; IntPtr.Zero once released.
		/// </summary>
		public IntPtr Value { get { return value; } }

		protected abstract void Close(IntPtr handle);

		public void Dispose()
		{
			IntPtr handle;
			lock (this)
			{
				handle = value;
				value = IntPtr.Zero;
			}
			// Errors from closing are ignored: the handle is gone either way.
			if (handle != IntPtr.Zero)
			{
				Close(handle);
			}
		}
	}

	/// <summary>
	/// A connection to the controller, disconnected on Dispose.
	/// </summary>
	internal sealed class ControllerHandle : NativeHandle
	{
		public ControllerHandle(IntPtr value) : base(value) { }

		protected override void Close(IntPtr handle) { Wrapper.AerSysDisconnect(handle); }
	}

	/// <summary>
	/// A compiler session, closed on Dispose.
	/// </summary>
	internal sealed class CompilerHandle : NativeHandle
	{
		public CompilerHandle(IntPtr value) : base(value) { }

		protected override void Close(IntPtr handle) { Wrapper.AerCompilerClose(handle); }
	}

	/// <summary>
	/// An open machine configuration, closed on Dispose.
	/// </summary>
	internal sealed class MachineConfigurationHandle : NativeHandle
	{
		public MachineConfigurationHandle(IntPtr value) : base(value) { }

		protected override void Close(IntPtr handle) { Wrapper.UtilMachineConfClose(handle); }
	}
}
