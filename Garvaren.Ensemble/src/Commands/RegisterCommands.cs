using System.ComponentModel;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Single-register and semaphore calls run as program text on the task; the bulk calls go
	/// straight through the wrapper and never touch the task.
	/// </summary>
	public class RegisterCommands : Garvaren.Ensemble.Commands.CommandCategory
	{	// Constructors
		internal RegisterCommands(Garvaren.Ensemble.Controller controller, System.Int32 taskNumber, Garvaren.Ensemble.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }

		/// <summary>
		/// <para>Acquires control of the indicated semaphore from this task. If the requested semaphore is not available, LOCK stops task processing until it can be acquired.</para>
		/// <para>UNLOCK releases control of the indicated semaphore from the current task.</para>
		/// </summary>
		/// <param name="Semaphore">Number indicating semaphore.</param>
		public void Lock(Semaphores Semaphore)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("LOCK ");
			// The semaphore enum is written through ToString, so its text form must match what
			// LOCK and UNLOCK accept.
			cmd.Append(ToString(Semaphore));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Releases control of the indicated semaphore from the current task.</para>
		/// <para>UNLOCK releases control of the indicated semaphore from the current task.</para>
		/// </summary>
		/// <param name="Semaphore">Number indicating semaphore.</param>
		public void UnLock(Semaphores Semaphore)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("UNLOCK ");
			cmd.Append(ToString(Semaphore));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Writes the value indicated in the second parameter to the indicated integer global register. The number of registers is how many registers are desired. Number of registers equal to 32 would mean IGLOBAL(0) through IGLOBAL(31)available.</para>
		/// <para>Reads the value of previously written integer global register.</para>
		/// </summary>
		/// <param name="RegNumber">Register number.</param>
		/// <param name="Value">Value to be written to the integer register.</param>
		public void WriteIntegerGlobal(System.Int32 RegNumber, System.Int32 Value)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("IGLOBAL(");
			cmd.Append(ToString(RegNumber));
			cmd.Append(") = ");
			// For register 3 and value 10 the text is "IGLOBAL(3) = 10".
			cmd.Append(ToString(Value));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Writes the value indicated in the second parameter to the indicated integer global register. The number of registers is how many registers are desired. Number of registers equal to 32 would mean IGLOBAL(0) through IGLOBAL(31) available.</para>
		/// <para>Reads the value of previously written integer global register.</para>
		/// </summary>
		/// <param name="RegNumber">Register number.</param>
		/// <returns>Value read from the integer register.</returns>
		public System.Int32 ReadIntegerGlobal(System.Int32 RegNumber)
		{
			var cmd = new System.Text.StringBuilder();
			// A read declares RET first and then assigns to it on the next line; the value
			// ExecuteInternal returns is taken as the result of the read.
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As INTEGER\n");
			cmd.Append("RET");
			cmd.Append(" = IGLOBAL(");
			cmd.Append(ToString(RegNumber));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// This is an unboxing cast, so the returned object must be a boxed Int32; any other
			// boxed type throws InvalidCastException.
			return (System.Int32)result;
		}
		/// <summary>
		/// <para>Writes the value indicated in the second parameter to the indicated double precision global register. The number of registers is how many registers are wanted. Number of registers equal to 64 would mean DGLOBAL(0) through DGLOBAL(63) available.</para>
		/// <para>Reads the value of previously written double precision global register.</para>
		/// </summary>
		/// <param name="RegNumber">Register number.</param>
		/// <param name="Value">Value to be written to the register.</param>
		public void WriteDoubleGlobal(System.Int32 RegNumber, System.Double Value)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DGLOBAL(");
			cmd.Append(ToString(RegNumber));
			cmd.Append(") = ");
			// The double is formatted by the base ToString, and the controller has to parse that
			// exact text back as a number.
			cmd.Append(ToString(Value));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Writes the value indicated in the second parameter to the indicated double precision global register. The number of registers is how many registers are wanted. Number of registers equal to 64 would mean DGLOBAL(0) through DGLOBAL(63) available.</para>
		/// <para>Reads the value of previously written double precision global register.</para>
		/// </summary>
		/// <param name="RegNumber">Register number.</param>
		/// <returns>Value read from the register.</returns>
		public System.Double ReadDoubleGlobal(System.Int32 RegNumber)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			cmd.Append(" = DGLOBAL(");
			cmd.Append(ToString(RegNumber));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// This unboxing cast requires a boxed Double; a boxed Int32 would throw even though
			// the value would fit.
			return (System.Double)result;
		}
		/// <summary>
		/// <para>Retrieve bulk integer register values from the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="count">Number of registers.</param>
		/// <returns>Bulk register data.</returns>
		public System.Int32[] ReadIntegers(System.Int32 address, System.Int32 count)
		{
			// The buffer is sized by count and filled by the wrapper; a negative count throws
			// here, and zero gives an empty array.
			var retvalue = new System.Int32[count];
			Garvaren.Ensemble.Core.Wrapper.dllGetBulkIntegerReg(this.Controller, address, count, retvalue);
			return retvalue; 
		}
			

		/// <summary>
		/// <para>Retrieve bulk integer register values from the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="count">Number of registers.</param>
		/// <param name="progressChangedEventHandler">Event handler for reporting progress.</param>
		/// <returns>Bulk register data.</returns>
		public System.Int32[] ReadIntegers(System.Int32 address, System.Int32 count, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// This reuses the synchronous overload inside ExecuteAsynch and passes the shared read
			// lock and progress handler along with it.
			return Garvaren.Ensemble.InternalUtilities.ExecuteAsynch<System.Int32[]>(this.Controller, () => { return ReadIntegers(address, count); }, Garvaren.Ensemble.ProgressType.RegisterRetrieve, readRegistersSemaphore, progressChangedEventHandler);
		}
		/// <summary>
		/// The lock is static, so it is shared by every instance and every controller; both integer
		/// and double bulk reads use this one object.
		/// </summary>
		static object readRegistersSemaphore = new System.Object();
			

		/// <summary>
		/// <para>Retrieve bulk double register values from the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="count">Number of registers.</param>
		/// <returns>Bulk register data.</returns>
		public System.Double[] ReadDoubles(System.Int32 address, System.Int32 count)
		{
			var retvalue = new System.Double[count];
			Garvaren.Ensemble.Core.Wrapper.dllGetBulkDoubleReg(this.Controller, address, count, retvalue);
			return retvalue; 
		}
			

		/// <summary>
		/// <para>Retrieve bulk double register values from the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="count">Number of registers.</param>
		/// <param name="progressChangedEventHandler">Event handler for reporting progress.</param>
		/// <returns>Bulk register data.</returns>
		public System.Double[] ReadDoubles(System.Int32 address, System.Int32 count, ProgressChangedEventHandler progressChangedEventHandler)
		{
			return Garvaren.Ensemble.InternalUtilities.ExecuteAsynch<System.Double[]>(this.Controller, () => { return ReadDoubles(address, count); }, Garvaren.Ensemble.ProgressType.RegisterRetrieve, readRegistersSemaphore, progressChangedEventHandler);
		}
			

		/// <summary>
		/// <para>Write bulk integer data to the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="values">Array of integers.</param>
		public void WriteIntegers(System.Int32 address, System.Int32[] values)
		{
			// The count comes from values.Length, so the whole array is written starting at
			// address, and a null array throws before the wrapper is called.
			Garvaren.Ensemble.Core.Wrapper.dllSetBulkIntegerReg(this.Controller, address, values.Length, values);
		}
		/// <summary>
		/// <para>Write bulk integer data to the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="values">Array of integers.</param>
		/// <param name="progressChangedEventHandler">Event handler for reporting progress.</param>
		public void WriteIntegers(System.Int32 address, System.Int32[] values, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// The true return value only satisfies the generic signature of ExecuteAsynch; it
			// carries no meaning.
			Garvaren.Ensemble.InternalUtilities.ExecuteAsynch<System.Boolean>(this.Controller, () => { WriteIntegers(address, values); return true; }, Garvaren.Ensemble.ProgressType.RegisterSend, writeRegistersSemaphore, progressChangedEventHandler);
		}
		/// <summary>
		/// This lock is separate from the read lock, and both integer and double bulk writes share
		/// it.
		/// </summary>
		static object writeRegistersSemaphore = new System.Object();
			

		/// <summary>
		/// <para>Write bulk double data to the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="values">Array of doubles.</param>
		public void WriteDoubles(System.Int32 address, System.Double[] values)
		{
			Garvaren.Ensemble.Core.Wrapper.dllSetBulkDoubleReg(this.Controller, address, values.Length, values);
		}
		/// <summary>
		/// <para>Write bulk double data to the controller.</para>
		/// </summary>
		/// <param name="address">Register address.</param>
		/// <param name="values">Array of doubles.</param>
		/// <param name="progressChangedEventHandler">Event handler for reporting progress.</param>
		public void WriteDoubles(System.Int32 address, System.Double[] values, ProgressChangedEventHandler progressChangedEventHandler)
		{
			Garvaren.Ensemble.InternalUtilities.ExecuteAsynch<System.Boolean>(this.Controller, () => { WriteDoubles(address, values); return true; }, Garvaren.Ensemble.ProgressType.RegisterSend, writeRegistersSemaphore, progressChangedEventHandler);
		}
	}
}
