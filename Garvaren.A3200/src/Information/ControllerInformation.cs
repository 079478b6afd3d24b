using System;
using System.Collections.Generic;
using System.Threading;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.Common;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Information
{
	/// <summary>
	/// Information about the connected controller: its axes, and the reset notifications it sends.
	/// </summary>
	public class ControllerInformation
	{
		private readonly Controller controller;
		private INamedMaskedConstantCollection<AxisInfo, string, AxisMask> axes;
		private readonly Thread resetResettingThread;
		private readonly InternalUtilities.KeepRunningContainer resetResettingThreadKeepRunning = new InternalUtilities.KeepRunningContainer();

		internal ControllerInformation(Controller controller)
		{
			this.controller = controller;

			Action<EventHandler<ControllerEventArgs>> raiseEvent = eventToRaise => { if (eventToRaise != null) eventToRaise(this.controller, new ControllerEventArgs(this.controller)); };
			try
			{
				this.resetResettingThread = InternalUtilities.ControllerResetWaiter(
					Global.ProductName + "_Resetting",
					Global.ProductName + "_Reset",
					() => { raiseEvent(this.ControllerResettingPre); raiseEvent(this.ControllerResetting); },
					() => { raiseEvent(this.ControllerResetPre); raiseEvent(this.ControllerReset); raiseEvent(this.ControllerResetPost); },
					100,
					this.resetResettingThreadKeepRunning);
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				// A controller that publishes no reset events sends no reset notifications.
				this.resetResettingThread = null;
			}
		}

		/// <summary>
		/// Raised first when the controller starts resetting.
		/// </summary>
		internal event EventHandler<ControllerEventArgs> ControllerResettingPre;

		/// <summary>
		/// Raised when the controller starts resetting.
		/// </summary>
		public event EventHandler<ControllerEventArgs> ControllerResetting;

		/// <summary>
		/// Raised first when the controller has finished resetting.
		/// </summary>
		internal event EventHandler<ControllerEventArgs> ControllerResetPre;

		/// <summary>
		/// Raised when the controller has finished resetting.
		/// </summary>
		public event EventHandler<ControllerEventArgs> ControllerReset;

		/// <summary>
		/// Raised last when the controller has finished resetting.
		/// </summary>
		internal event EventHandler<ControllerEventArgs> ControllerResetPost;

		/// <summary>
		/// Gets the axes of the controller; an axis that no drive serves is masked out. They are read
		/// from the controller on first use and again after a reset.
		/// </summary>
		public INamedMaskedConstantCollection<AxisInfo, string, AxisMask> Axes
		{
			get
			{
				if (this.axes == null)
				{
					AxisMask mask;
					AxisInfo[] all = readAxes(out mask);
					this.axes = new NamedMaskedConstantCollection<AxisInfo, string, AxisMask>(all, mask);
				}
				return this.axes;
			}
		}

		internal void invalidateCache()
		{
			this.axes = null;
		}

		internal void stopResetThread()
		{
			if (this.resetResettingThread != null)
			{
				this.resetResettingThreadKeepRunning.KeepRunning = false;
				this.resetResettingThread.Join();
			}
		}

		/// <summary>
		/// One axis per axis number, all named; the mask selects those a drive reports.
		/// </summary>
		private AxisInfo[] readAxes(out AxisMask mask)
		{
			int axisMask = 0;
			int numDrives = 0;
			ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerInfoGetNumberDrives(this.controller.Handle.Value, ref numDrives));
			for (int drive = 0; drive < numDrives; drive++)
			{
				tagAER_DRIVE_INFO info = new tagAER_DRIVE_INFO();
				ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerInfoGetDriveInfo(this.controller.Handle.Value, drive, ref info));
				axisMask |= info.AxisMask;
			}

			AxisInfo[] result = new AxisInfo[Global.MaxAxes];
			for (int axis = 0; axis < result.Length; axis++)
			{
				string name = (string)new ControllerParameter<string>(this.controller, Global.AxisNameParameter, PrimitiveType.String, ParameterContext.Axis, axis).Value;
				result[axis] = new AxisInfo(name, axis);
			}
			mask = (AxisMask)axisMask;
			return result;
		}
	}

	/// <summary>
	/// The name and number of one axis of the controller.
	/// </summary>
	public class AxisInfo : INamed<string>
	{
		private readonly string name;
		private readonly int number;

		internal AxisInfo(string name, int number)
		{
			this.name = name;
			this.number = number;
		}

		/// <summary>
		/// Gets the name of the axis.
		/// </summary>
		public string Name { get { return this.name; } }

		/// <summary>
		/// Gets the number of the axis.
		/// </summary>
		public int Number { get { return this.number; } }
	}

	/// <summary>
	/// Names of the values of the controller's enumerations.
	/// </summary>
	internal static class EnumInformation
	{
		/// <summary>
		/// Gets the name of every value of the enumeration, by value. The key names the enumeration
		/// in the information files; without them the member names are used.
		/// </summary>
		public static IDictionary<TValue, string> GetValueNames<TValue>(Type enumType, string key)
			where TValue : struct
		{
			Dictionary<TValue, string> result = new Dictionary<TValue, string>();
			foreach (KeyValuePair<string, TValue> item in Global.GetEnumNamesValues<TValue>(enumType))
			{
				result[item.Value] = item.Key;
			}
			return result;
		}

		/// <summary>
		/// Gets the names of the bits set in the value, joined by the separator (a comma when null).
		/// </summary>
		public static string GetValueName(Enum value, string key, string separator = null)
		{
			return string.Join(separator ?? ", ", Global.GetEnumActiveBits<long>(value.GetType(), Convert.ToInt64(value)));
		}
	}
}
