/*
 * Builds the variable containers for one controller: global doubles and strings, one container for
 * each task, virtual I/O and fieldbus variables. It also opens a compiler handle. Variable counts
 * and bulk reads and writes are handed to the containers as delegates, which call into Wrapper
 * when used and pass each return code to ExceptionResolver.ResolveThrow. The constructor reads
 * controller.Tasks.AllTasks right away, so the tasks must exist before it runs. The owner must
 * call the internal Dispose to release the compiler handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.Common.Collections;
using Garvaren.A3200.Variables.Fieldbus;
using Garvaren.A3200.Tasks;

namespace Garvaren.A3200.Variables
{
	/// <summary>
	/// Contains all variables at the controller level, which
	/// includes global variables, task variables, and I/O.
	/// </summary>
	public class ControllerVariableContainer
	{
		private readonly Controller controller;
		/// <summary>
		/// Opened by the constructor through AerCompilerOpen and released only by Dispose.
		/// </summary>
		private readonly CompilerHandle compilerHandle;
		private readonly VirtualIO virtualIO;
		private readonly DoubleStringVariableContainer globalVariables;
		/// <summary>
		/// One container per task, built from controller.Tasks.AllTasks.
		/// </summary>
		private readonly INamedConstantCollection<TaskVariableContainer, TaskId> taskVariables;
		private readonly FieldbusVariableContainer fieldbusVariables;

		internal ControllerVariableContainer(Controller controller)
		{
			// Checked before any delegate captures the controller, since the lambdas below would
			// otherwise fail only later, when first used.
			if (controller == null)
				throw new ArgumentNullException("controller");
			this.controller = controller;

			// Evaluated when the container calls it, not here, so it returns the CachedValue that
			// the parameter holds at that moment.
			VariableCountDelegate doubleVarCount = () =>
			{
				return controller.Parameters.System.MemoryAllocation.GlobalDoubles.CachedValue;
			};
			VariableCountDelegate stringVarCount = () =>
				controller.Parameters.System.MemoryAllocation.GlobalStrings.CachedValue;

			// Fills a buffer of exactly count doubles in one wrapper call; for example, startIndex
			// 10 and count 3 reads globals 10 through 12.
			MultipleVariableGetDelegate<double> multVarGetDoub = delegate(int startIndex, int count)
			{
				double[] values = new double[count];
				ExceptionResolver.ResolveThrow(
					controller,
					Wrapper.AerVarGlobalGetDoubleArray(controller.Handle.Value, startIndex, values, count));
				return values;
			};
			// The array length sets how many values are written.
			MultipleVariableSetDelegate<double> multVarSetDoub = delegate(int startIndex, double[] newValues)
			{
				ExceptionResolver.ResolveThrow(
					controller,
					Wrapper.AerVarGlobalSetDoubleArray(controller.Handle.Value, startIndex, newValues, newValues.Length));
			};
			// Strings are read one call each, each into a StringBuilder whose capacity,
			// Global.StringVariableLength, is also passed as the buffer size.
			MultipleVariableGetDelegate<string> multVarGetString = delegate(int startIndex, int count)
			{
				string[] values = new string[count];
				for (int i = 0; i < count; i++)
				{
					StringBuilder sb = new StringBuilder(Garvaren.A3200.Global.StringVariableLength);
					ExceptionResolver.ResolveThrow(
						controller,
						Wrapper.AerVarGlobalGetString(controller.Handle.Value, i + startIndex, sb, sb.Capacity));
					values[i] = sb.ToString();
				}
				return values;
			};
			// Sends one call for each string, in order, so an exception partway through leaves the
			// earlier strings already written.
			MultipleVariableSetDelegate<string> multVarSetString = delegate(int startIndex, string[] newValues)
			{
				for (int i = 0; i < newValues.Length; i++)
				{
					StringBuilder sb = new StringBuilder(newValues[i]);
					ExceptionResolver.ResolveThrow(
						controller,
						Wrapper.AerVarGlobalSetString(controller.Handle.Value, i + startIndex, sb));
				}
			};

			// The format strings build variable names from an index. Null fills the slot where the
			// task containers get their Task.
			this.globalVariables = new DoubleStringVariableContainer(
				this.controller,
				doubleVarCount,
				stringVarCount,
				"$global[{0}]",
				"$strglob[{0}]",
				null,
				VariableContext.Global,
				multVarGetDoub,
				multVarSetDoub,
				multVarGetString,
				multVarSetString);

			List<TaskVariableContainer> taskVariables = new List<TaskVariableContainer>();
			foreach (Task task in controller.Tasks.AllTasks)
			{
				// Each lambda captures this per-iteration copy, so every container's delegates use
				// its own task number and handle.
				Task localTask = task;
				VariableCountDelegate taskDoubleVarCount = () =>
				{
					return controller.Parameters.Tasks[localTask.Number].MemoryAllocation.TaskDoubles.CachedValue;
				};
				VariableCountDelegate taskStringVarCount = () =>
				{
					return controller.Parameters.Tasks[localTask.Number].MemoryAllocation.TaskStrings.CachedValue;
				};
				MultipleVariableGetDelegate<double> taskMultVarGetDoub = delegate(int startIndex, int count)
				{
					double[] values = new double[count];
					// Task double calls use the task's TaskControllerHandle and the ResolveThrow
					// overload without a controller, while the task string delegates pass the
					// controller.
					ExceptionResolver.ResolveThrow(
						Wrapper.AerVarTaskGetDoubleArray(localTask.TaskControllerHandle.Value, localTask.Number, startIndex, values, count));
					return values;
				};
				MultipleVariableSetDelegate<double> taskMultVarSetDoub = delegate(int startIndex, double[] newValues)
				{
					ExceptionResolver.ResolveThrow(
						Wrapper.AerVarTaskSetDoubleArray(localTask.TaskControllerHandle.Value, localTask.Number, startIndex, newValues, newValues.Length));
				};
				MultipleVariableGetDelegate<string> taskMultVarGetString = delegate(int startIndex, int count)
				{
					string[] values = new string[count];
					for (int i = 0; i < count; i++)
					{
						StringBuilder sb = new StringBuilder(Garvaren.A3200.Global.StringVariableLength);
						ExceptionResolver.ResolveThrow(
							controller,
							Wrapper.AerVarTaskGetString(localTask.TaskControllerHandle.Value, localTask.Number, i + startIndex, sb, sb.Capacity));
						values[i] = sb.ToString();
					}
					return values;
				};
				MultipleVariableSetDelegate<string> taskMultVarSetString = delegate(int startIndex, string[] newValues)
				{
					for (int i = 0; i < newValues.Length; i++)
					{
						StringBuilder sb = new StringBuilder(newValues[i]);
						ExceptionResolver.ResolveThrow(
							controller,
							Wrapper.AerVarTaskSetString(localTask.TaskControllerHandle.Value, localTask.Number, i + startIndex, sb));
					}
				};

				taskVariables.Add(new TaskVariableContainer(
					this.controller,
					taskDoubleVarCount,
					taskStringVarCount,
					"$task[{0}]",
					"$strtask[{0}]",
					localTask,
					VariableContext.Task,
					taskMultVarGetDoub,
					taskMultVarSetDoub,
					taskMultVarGetString,
					taskMultVarSetString));
			}

			// ToArray takes a snapshot, so tasks added to the controller afterwards get no
			// container.
			this.taskVariables = new NamedConstantCollection<TaskVariableContainer, TaskId>(
				taskVariables.ToArray());
			this.virtualIO = new VirtualIO(this.controller);
			this.fieldbusVariables = new FieldbusVariableContainer(this.controller);

			// Create compiler handle
			IntPtr tempHandle = IntPtr.Zero;
			// Done last, after every container is built, so an exception in any earlier step
			// leaves no open handle behind.
			ExceptionResolver.ResolveThrow(Wrapper.AerCompilerOpen(ref tempHandle));

			this.compilerHandle = new CompilerHandle(tempHandle);
		}
		internal CompilerHandle CompilerHandle => this.compilerHandle;

		/// <summary>
		/// Gets the variable associated with the specified name.
		/// </summary>
		/// <param name="name">The name of the variable to access, without
		/// any leading '$'.</param>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="name"/>
		/// is null.</exception>
		public Variable this[string name]
		{
			get
			{
				// Try to find the variable based on name
				if (name == null)
					throw new ArgumentNullException("name");
				// Tries the name as given first; if that returns null, it retries with a leading
				// '$'. For example, "global[3]" is looked up and then "$global[3]". If both
				// lookups return null, the result is null.
				Variable v = CoreVariableHelper.GetVariableFromName(
					this.controller,
					name,
					null);
				// See if the variable was a global variable
				if (v == null)
				{
					v = CoreVariableHelper.GetVariableFromName(
						this.controller,
						"$" + name,
						null);
				}
				return v;
			}
		}

		/// <summary>
		/// Gets the virtual I/O container.
		/// </summary>
		public VirtualIO VirtualIO => this.virtualIO;
		/// <summary>
		/// Gets the global variable container.
		/// </summary>
		public DoubleStringVariableContainer Global => this.globalVariables;
		/// <summary>
		/// Gets the collection of task variable containers.
		/// </summary>
		public INamedConstantCollection<TaskVariableContainer, TaskId> Tasks => taskVariables;
		/// <summary>
		/// Gets the fieldbus variable container.
		/// </summary>
		public FieldbusVariableContainer Fieldbus => this.fieldbusVariables;

		/// <summary>
		/// Releases only the compiler handle; the variable containers are left untouched.
		/// </summary>
		internal void Dispose()
		{
			this.compilerHandle.Dispose();
			GC.SuppressFinalize(this);
		}
	}
}
