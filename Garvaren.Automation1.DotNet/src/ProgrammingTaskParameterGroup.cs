using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The ProgrammingTaskParameterGroup class contains parameters related to Programming.
	/// </summary>
	public sealed class ProgrammingTaskParameterGroup : ParameterGroup
	{
		// ========================== Internal block starts here ===================================
		internal ProgrammingTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
		{
			// StackSize and StringStackSize share the range 32 to 131072. Their defaults are 4096
			// and 512. ExecuteNumLines and ExecuteNumLinesAfterMove have a floor of 1 and no
			// ceiling, so zero is rejected on set.
			List<Parameter> parameters = new List<Parameter>()
			{
				(ExecuteNumLines = new IntegerParameter(ControllerContext.Task, contextKey, 246, "ExecuteNumLines", null, 1, null, 1, getParameter, setParameter)),
				(ExecuteNumLinesAfterMove = new IntegerParameter(ControllerContext.Task, contextKey, 412, "ExecuteNumLinesAfterMove", null, 8, null, 1, getParameter, setParameter)),
				(StackSize = new IntegerParameter(ControllerContext.Task, contextKey, 481, "StackSize", null, 4096, 131072, 32, getParameter, setParameter)),
				(StringStackSize = new IntegerParameter(ControllerContext.Task, contextKey, 480, "StringStackSize", null, 512, 131072, 32, getParameter, setParameter)),
				(TaskIntegers = new IntegerParameter(ControllerContext.Task, contextKey, 549, "TaskIntegers", null, 256, 10000000, 0, getParameter, setParameter)),
				(TaskReals = new IntegerParameter(ControllerContext.Task, contextKey, 548, "TaskReals", null, 256, 10000000, 0, getParameter, setParameter)),
				(TaskStrings = new IntegerParameter(ControllerContext.Task, contextKey, 550, "TaskStrings", "Strings", 32, 8192, 0, getParameter, setParameter))
			};

			// The list is wrapped read-only, so callers can enumerate the parameters but cannot
			// add or remove any.
			AllParameters = parameters.AsReadOnly();
		}
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the name of the programming task parameter group.
		/// </summary>
		public override string GroupName
		{
			// This literal is the group name callers see.
			get { return "Programming"; }
		}

		/// <summary>
		/// An read-only list of all of the parameters in the programming task parameter group.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// <para>
		/// ExecuteNumLines is the maximum number of lines between waits.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// The execution must enter a situation where it can wait for axes to complete moving
		/// or for task threads to complete execution or it will trigger a watchdog.  Typically, this
		/// happens when a wait occurs.  However this maximum will break out of execution even if
		/// no wait has been executed.
		/// </para>
		/// </remarks>
		public IntegerParameter ExecuteNumLines { get; }

		/// <summary>
		/// <para>
		/// ExecuteNumLinesAfterMove defines the minimum number of lines, tasks are executed after move segment commit.
		/// If the number of lines small than this parameter, tasks will not be executed
		/// therefore, to maintain low jitter, ensure there is a minimum of ExecuteNumLinesAfterMove lines
		/// of code between <see cref="CoordinateSynchronizationTaskType.MoveLinear(IAxisCollection,double[],bool)"/>
		/// and any moves that are commanded after it.
		/// </para>
		/// </summary>
		public IntegerParameter ExecuteNumLinesAfterMove { get; }

		/// <summary>
		/// <para>
		/// StackSize is the amount of memory in bytes for the task stack.
		/// The stack memory is usually required for deep recursion (i.e. lots of
		/// subroutine/function calls or deep quadruple expressions.  If more stack space is
		/// required than allotted, a task compile will occur.
		///
		/// Ranges/Defaults:
		/// If set to a size not power of 2, the argument will be rounded up to the
		/// next power of 2.
		/// </para>
		/// </summary>
		public IntegerParameter StackSize { get; }

		/// <summary>
		/// <para>
		/// StringStackSize is the amount of memory in bytes that strings can occupy while being
		/// executed.
		///
		/// Ranges/Defaults:
		/// If set to a size not power of 2, the argument will be rounded up to the
		/// next power of 2.
		/// </para>
		/// </summary>
		public IntegerParameter StringStackSize { get; }

		/// <summary>
		/// <para>
		/// TaskIntegers is the maximum number of integer variables available to be used
		/// per task.
		///
		/// Warnings:
		/// Using a larger value will result in a controller reboot.
		/// </para>
		/// </summary>
		public IntegerParameter TaskIntegers { get; }

		/// <summary>
		/// <para>
		/// TaskReals is the maximum number of real variables available to be used
		/// per task.
		///
		/// Warnings:
		/// Using a larger value will result in a controller reboot.
		/// </para>
		/// </summary>
		public IntegerParameter TaskReals { get; }

		/// <summary>
		/// <para>
		/// TaskStrings is the maximum number of string variables available to be used
		/// per task.
		///
		/// Ranges/Defaults:
		/// This should be a power of 2.
		///
		/// Warnings:
		/// Using a larger value will result in a controller reboot.
		/// </para>
		/// </summary>
		public IntegerParameter TaskStrings { get; }
	}
}
