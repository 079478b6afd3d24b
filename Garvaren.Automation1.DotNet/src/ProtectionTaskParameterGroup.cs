using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The ProtectionTaskParameterGroup class contains parameters related to Protection.
	/// </summary>
	public sealed class ProtectionTaskParameterGroup : ParameterGroup
	{
		// ========================== Internal block starts here ===================================
		internal ProtectionTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
		{
			// All three parameters default to 0 and pass null for both limits, so the setter
			// performs no range check on them.
			List<Parameter> parameters = new List<Parameter>()
			{
				(TaskErrorAbortAxes = new IntegerParameter(ControllerContext.Task, contextKey, 94, "TaskErrorAbortAxes", null, 0, null, null, getParameter, setParameter)),
				(TaskStopAbortAxes = new IntegerParameter(ControllerContext.Task, contextKey, 112, "TaskStopAbortAxes", null, 0, null, null, getParameter, setParameter)),
				(TaskTerminationAxes = new IntegerParameter(ControllerContext.Task, contextKey, 111, "TaskTerminationAxes", null, 0, null, null, getParameter, setParameter))
			};

			// The list is wrapped read-only, so callers can enumerate the parameters but cannot
			// add or remove any.
			AllParameters = parameters.AsReadOnly();
		}
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the name of the protection task parameter group.
		/// </summary>
		public override string GroupName
		{
			// This literal is the group name callers see.
			get { return "Protection"; }
		}

		/// <summary>
		/// An read-only list of all of the parameters in the protection task parameter group.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// <para>
		/// TaskErrorAbortAxes is the switch that controls whether to abort all task moves and resident
		/// task threads on a servo alarm.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// If TaskErrorAbortAxes is equal to one, the task(s) will abort in the event of
		/// an axis following error.
		/// </para>
		/// </remarks>
		public IntegerParameter TaskErrorAbortAxes { get; }

		/// <summary>
		/// <para>
		/// TaskStopAbortAxes is the switch that controls whether to abort all task moves on
		/// a stop having occurred.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// On a stop having occurred, the axes will decelerate to 0 but no further move
		/// commands will be executed.  The behavior of instructions already in the chain is
		/// load-dependent; for example, if a <see cref="PositionRegisterTaskType.Dwell(int)"/> is in progress
		/// when the stop occurs and the flow control specified that a task abort is in order
		/// should the stop occur, the task will abort immediately.
		///
		/// <see cref="CoordinateSynchronizationTaskType.LinearCutterComp(IAxisCollection,double[],double,double,bool)"/> moves
		/// in progress will be truncated.  If a move using automatic Next Event is in progress,
		/// the next command will not take effect.  If the move was queued by ONWHEN (commit)
		/// or <see cref="IAutomation1TaskCollection.WaitForMotionDone(WaitMode,double,bool)"/>(<see cref="WaitMode.NextCommand"/>),
		/// the next move will not occur.
		///
		/// Ranges/Defaults:
		/// If set to one (abort on alarm), chain of instructions queued before the stop will
		/// be aborted immediately.  If set to zero(no action), the controller will decelerate
		/// to zero and await a new instruction.
		/// </para>
		/// </remarks>
		public IntegerParameter TaskStopAbortAxes { get; }

		/// <summary>
		/// <para>
		/// TaskTerminationAxes is the switch that controls whether to abort all task moves on
		/// a termination axis deassert.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// A termination axis such as 'the argon gas pressure is too low' will cease all motion.
		/// The behavior of instructions already in the chain is load-dependent; for example,
		/// if a <see cref="PositionRegisterTaskType.Dwell(int)"/> is in progress when the termination input
		/// goes low and the flow control specified that a task abort is in order at that point,
		/// the task will abort immediately.
		///
		/// A <see cref="CoordinateSynchronizationTaskType.LinearCutterComp(IAxisCollection,double[],double,double,bool)"/> move
		/// in progress will be truncated.  If a move using automatic Next Event is in progress,
		/// the next command will not be honored.  If the move was queued by ONWHEN (commit)
		/// or <see cref="IAutomation1TaskCollection.WaitForMotionDone(WaitMode,double,bool)"/>(<see cref="WaitMode.NextCommand"/>),
		/// the next move will not occur.
		/// </para>
		/// </remarks>
		public IntegerParameter TaskTerminationAxes { get; }
	}
}
