using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The JoystickTaskParameterGroup class contains parameters related to Joystick.
	/// </summary>
	public sealed class JoystickTaskParameterGroup : ParameterGroup
	{
		// ========================== Internal block starts here ===================================
		internal JoystickTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
		{
			// Each entry passes, in order, the context, key, id, name, units, default, maximum and
			// minimum, then the shared getter and setter. A null maximum or minimum means that
			// side is unbounded. Every voltage limit here is ±10 and every deadband lies in 0 to
			// 1. The integer selectors have only a floor of 0. Ids are not sequential across
			// channels: channel 2 uses 254 and 258 to 260, while channels 0 and 1 use 102 to 107
			// and 249 to 250.
			List<Parameter> parameters = new List<Parameter>()
			{
				(JoystickAxesSelect = new IntegerParameter(ControllerContext.Task, contextKey, 251, "JoystickAxesSelect", null, 0, null, 0, getParameter, setParameter)),
				(JoystickInput0 = new IntegerParameter(ControllerContext.Task, contextKey, 249, "JoystickInput0", null, 0, null, 0, getParameter, setParameter)),
				(JoystickInput0Deadband = new DoubleParameter(ControllerContext.Task, contextKey, 107, "JoystickInput0Deadband", "volts", 0.1, 1, 0, getParameter, setParameter)),
				(JoystickInput0MaxVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 106, "JoystickInput0MaxVoltage", "volts", 5, 10, -10, getParameter, setParameter)),
				(JoystickInput0MinVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 105, "JoystickInput0MinVoltage", "volts", 0, 10, -10, getParameter, setParameter)),
				(JoystickInput1 = new IntegerParameter(ControllerContext.Task, contextKey, 250, "JoystickInput1", null, 0, null, 0, getParameter, setParameter)),
				(JoystickInput1Deadband = new DoubleParameter(ControllerContext.Task, contextKey, 104, "JoystickInput1Deadband", "volts", 0.1, 1, 0, getParameter, setParameter)),
				(JoystickInput1MaxVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 103, "JoystickInput1MaxVoltage", "volts", 5, 10, -10, getParameter, setParameter)),
				(JoystickInput1MinVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 102, "JoystickInput1MinVoltage", "volts", 0, 10, -10, getParameter, setParameter)),
				(JoystickInput2 = new IntegerParameter(ControllerContext.Task, contextKey, 254, "JoystickInput2", null, 0, null, 0, getParameter, setParameter)),
				(JoystickInput2Deadband = new DoubleParameter(ControllerContext.Task, contextKey, 260, "JoystickInput2Deadband", "volts", 0.1, 1, 0, getParameter, setParameter)),
				(JoystickInput2MaxVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 259, "JoystickInput2MaxVoltage", "volts", 5, 10, -10, getParameter, setParameter)),
				(JoystickInput2MinVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 258, "JoystickInput2MinVoltage", "volts", 0, 10, -10, getParameter, setParameter)),
				(JoystickInterlock = new IntegerParameter(ControllerContext.Task, contextKey, 253, "JoystickInterlock", null, 0, null, 0, getParameter, setParameter)),
				(JoystickSpeedSelect = new IntegerParameter(ControllerContext.Task, contextKey, 252, "JoystickSpeedSelect", null, 0, null, 0, getParameter, setParameter))
			};

			// The list is wrapped read-only, so callers can enumerate the parameters but cannot
			// add or remove any. The order of AllParameters is the order of the initializer above.
			AllParameters = parameters.AsReadOnly();
		}
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the name of the joystick task parameter group.
		/// </summary>
		public override string GroupName
		{
			// This literal is the group name callers see. Changing it changes how the group is
			// named to anything that matches on the string.
			get { return "Joystick"; }
		}

		/// <summary>
		/// An read-only list of all of the parameters in the joystick task parameter group.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// <para>
		/// JoystickAxesSelect is the select variable for the corresponding axes of movement.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is used to determine which group of axes the joystick will
		/// move.  Axes grouped together or Groups 1-4, JoystickAxesSelect is set to 1-4
		/// respectively.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickAxesSelect { get; }

		/// <summary>
		/// <para>
		/// JoystickInput0 is A/D input channel 0.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// See <see cref="IIODevice.GetAnalog1(int)"/> for a description about reading analog I/O.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickInput0 { get; }

		/// <summary>
		/// <para>
		/// JoystickInput0Deadband is A/D input channel 0 deadband.
		/// </para>
		/// </summary>
		public DoubleParameter JoystickInput0Deadband { get; }

		/// <summary>
		/// <para>
		/// JoystickInput0MaxVoltage is the voltage one the first analog channel that corresponds
		/// to joystick maximum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput0MaxVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInput0MinVoltage is the voltage one the first analog channel that corresponds
		/// to joystick minimum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput0MinVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInput1 is A/D input channel 1.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// See <see cref="IIODevice.GetAnalog1(int)"/> for a description about reading analog I/O.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickInput1 { get; }

		/// <summary>
		/// <para>
		/// JoystickInput1Deadband is A/D input channel 1 deadband.
		/// </para>
		/// </summary>
		public DoubleParameter JoystickInput1Deadband { get; }

		/// <summary>
		/// <para>
		/// JoystickInput1MaxVoltage is the voltage one the second analog channel that corresponds
		/// to joystick maximum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput1MaxVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInput1MinVoltage is the voltage one the second analog channel that corresponds
		/// to joystick minimum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput1MinVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInput2 is A/D input channel 2.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// See <see cref="IIODevice.GetAnalog1(int)"/> for a description about reading analog I/O.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickInput2 { get; }

		/// <summary>
		/// <para>
		/// JoystickInput2Deadband is A/D input channel 2 deadband.
		/// </para>
		/// </summary>
		public DoubleParameter JoystickInput2Deadband { get; }

		/// <summary>
		/// <para>
		/// JoystickInput2MaxVoltage is the voltage one the third analog channel that corresponds
		/// to joystick maximum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput2MaxVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInput2MinVoltage is the voltage one the third analog channel that corresponds
		/// to joystick minimum velocity.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This number should be under 10.
		/// </para>
		/// </remarks>
		public DoubleParameter JoystickInput2MinVoltage { get; }

		/// <summary>
		/// <para>
		/// JoystickInterlock is the digital output that will be turned on as long as the joystick
		/// is active.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This control bit is useful for a pneumatic brake, or to turn on/off accessories.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickInterlock { get; }

		/// <summary>
		/// <para>
		/// JoystickSpeedSelect is the select for the corresponding speed reductions.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is used to determine which programmable speed reduction
		/// the joystick will use.  This can be used for finer control over the
		/// axis.  Speed reductions 1-3, JoystickSpeedSelect is set to 1-3 respectively.
		///
		/// Ranges/Defaults:
		/// If set to zero the joystick will use the regular velocity profile.  If set to
		/// anything other than zero, the E1000 will use the corresponding
		/// JoystickSpeedReduction to scale the velocity down.
		/// </para>
		/// </remarks>
		public IntegerParameter JoystickSpeedSelect { get; }
	}
}
