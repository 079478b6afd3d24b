namespace Garvaren.A3200.Tasks
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Text;
  using Garvaren.A3200.Exceptions;
  using Garvaren.A3200.SystemDLLWrapper;
  using Garvaren.A3200.Status;
  using Garvaren.A3200.Tasks.Debug;

  /// <summary>
  /// Program.
  /// </summary>
  public class Program 
  {
    private Controller controller;
    private Task task;
    private readonly ProgramDebug debug;

    internal Program(Controller controller, Task task)
    {
      this.controller = controller;
      this.task = task;
      this.debug = new ProgramDebug(this.controller, this.task);
    }

    /// <summary>
    /// Gets information about the last fault condition that has occurred.
    /// </summary>
    /// <remarks>
    /// The program has to be associated for any data to be available.
    /// </remarks>
    public ErrorInformation Error
    {
      get
        {
        return new ErrorInformation(this.task.Status.ErrorData);
      }
    }

    /// <summary>
    /// Returns the name of the currently loaded program.
    /// </summary>
    /// <returns>
    /// Name of the loaded program.
    /// </returns>
    public string FileName
    {
      get
      {
        // This is the buffer capacity passed to the controller, and a longer name does not fit in
        // it.
        const int MAX_PROGRAM_FILENAME_LENGTH = 260;
        var wrapperBuffer = new StringBuilder(MAX_PROGRAM_FILENAME_LENGTH);

        // One scratch variable receives every status output that is not needed here, so none of
        // those values can be read back.
        var empty1 = 0;
        ExceptionResolver.ResolveThrow(
          this.controller,
          Wrapper.AerProgramGetStatusEx(
            this.task.TaskControllerHandle.Value,
            IntPtr.Zero,
            this.task.Number,
            ref empty1,
            ref empty1,
            ref empty1,
            ref empty1,
            ref empty1,
            ref empty1,
            ref empty1,
            wrapperBuffer,
            wrapperBuffer.Capacity,
            null,
            0,
            null,
            0,
            CultureInfo.CurrentUICulture.LCID));

        var name = wrapperBuffer.ToString();
        // An empty buffer means no program is associated, and that case is reported as null rather
        // than as an empty string.
        if (string.IsNullOrEmpty(name))
        {
          return null;
        }

        return name;
      }
    }

    /// <summary>
    /// Gets the ProgramDebug for this Program
    /// If the program is associated and buffered then full Read/Write. Not available in queued program mode.
    /// If the program is associated and NOT buffered use the query DebugLineNumber which is read-only. This gives the active line in the program that is running.
    /// If the program is not associated both <see cref="DebugBreakpointController"/> and <see cref="DebugLineNumber"/> are unavailable.
    /// </summary>
    public ProgramDebug Debug
    {
      get
      {
        return this.debug;
      }
    }

    /// <summary>
    /// Returns true if a program is loaded into the internal buffer.
    /// </summary>
    public bool Associated
    {
      get
      {
        // Each read makes a fresh controller status query through FileName.
        return !string.IsNullOrEmpty(this.FileName);
      }
    }

    /// <summary>
    /// Associate this program with the given smc program name. If the name has already been loaded via LoadFile or LoadText, then the available information about the program will be updated. If the program has not yet been loaded, then the associated information will be updated to point to this program when it is loaded.
    /// </summary>
    /// <param name="smcProgramName">
    /// Name of the controller program.
    /// </param>
    public void Associate(string smcProgramName)
    {
      var result = new tagAER_PROG_HANDLE();
      result.szName = smcProgramName;
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskProgramAssociate(this.task.TaskControllerHandle.Value, this.task.Number, ref result));
    }

    /// <summary>
    /// Parses a file and includes any other programs or files in the file. Load the program in the buffer. Use <see cref="FileName"/> to get the loaded program name. The file will always be parsed before loading. See InstantLoad for more information.
    /// </summary>
    /// <exception cref="AxisFaultException">Thrown if an axis faults while running the function.</exception>
    /// <exception cref="TaskFaultException">Thrown if the task faults while running the function.</exception>
    /// <param name="filePath">
    /// Path of the program. Using the API it is always helpful to use a hardcoded path.
    /// </param>
    public void Load(string filePath)
    {
      if (filePath == null)
      {
        throw new ArgumentNullException(nameof(filePath));
      }

      ExceptionResolver.ResolveThrow(
        this.controller,
        Wrapper.AerTaskProgramLoadFile(
          this.task.TaskControllerHandle.Value,
          this.task.Number,
          Path.GetFullPath(filePath)));
    }

    /// <summary>
    /// Parses a file and includes any other programs or files in the file and runs the program after loading. Use <see cref="FileName"/> to get the loaded program name. The file will always be parsed before loading. There is additional overhead when running normal files instead of buffered files.
    /// </summary>
    /// <exception cref="AxisFaultException">Thrown if an axis faults while running the function.</exception>
    /// <exception cref="TaskFaultException">Thrown if the task faults while running the function.</exception>
    /// <param name="filePath">
    /// Path of the A3200 program. Using the API it is always helpful to use a hardcoded path.
    /// </param>
    public void Run(string filePath)
    {
      if (filePath == null)
      {
        throw new ArgumentNullException(nameof(filePath));
      }

      ExceptionResolver.ResolveThrow(
        this.controller,
        Wrapper.AerTaskProgramRunFile(
          this.task.TaskControllerHandle.Value,
          this.task.Number,
          Path.GetFullPath(filePath),
          false));
    }

    /// <summary>
    /// Parses a file and includes any other programs or files in the file and runs the program after loading. Use <see cref="FileName"/> to get the loaded program name. This forces the file to be buffered in memory.
    /// </summary>
    /// <exception cref="AxisFaultException">Thrown if an axis faults while running the function.</exception>
    /// <exception cref="TaskFaultException">Thrown if the task faults while running the function.</exception>
    /// <param name="filePath">
    /// Path of the A3200 program. Using the API it is always helpful to use a hardcoded path.
    /// </param>
    public void BufferedRun(string filePath)
    {
      if (filePath == null)
      {
        throw new ArgumentNullException(nameof(filePath));
      }

      ExceptionResolver.ResolveThrow(
        this.controller,
        Wrapper.AerTaskProgramRunFile(
          this.task.TaskControllerHandle.Value,
          this.task.Number,
          Path.GetFullPath(filePath),
          true));
    }

    /// <summary>
    /// Executes the loaded program in the buffer.
    /// In the event of an instruction fault while executing the query Error will contain information about the programming error.
    /// </summary>
    /// <exception cref="AxisFaultException">Thrown if an axis faults while running the function.</exception>
    /// <exception cref="TaskFaultException">Thrown if the task faults while running the function.</exception>
    public void Start()
    {
      // The value -1 is passed through unchanged as the last execute argument.
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskProgramExecute(this.task.TaskControllerHandle.Value, this.task.Number, -1));
    }

    /// <summary>
    /// Stops a running program. This function will block until the program decelerates to a complete stop using the default timeout value of 10 seconds.
    /// </summary>
    public void Stop()
    {
      // Wait up to 10 seconds.
      this.Stop(10000);
    }

    /// <summary>
    /// Stops a running program. This function will block until the program decelerates to a complete stop. 
    /// </summary>
    /// <param name="timeout">
    /// Amount of time to wait for the action to complete. The minimum value is 1. The maximum value is 600000.
    /// </param>
    public void Stop(int timeout)
    {
      try
      {
        // Breakpoints are cleared before stopping, so a breakpoint cannot halt the program again.
        // Any failure here is ignored, for example when debugging is not available, so that the
        // stop still takes place.
        this.Debug.Breakpoints.RemoveAll();
      }
      catch (Exception)
      {
      }

      // The timeout is in milliseconds and is passed unchecked. The documented range is 1 to
      // 600000.
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskProgramStopWait(this.task.TaskControllerHandle.Value, this.task.Number, timeout));
    }

    /// <summary>
    /// Initializes the Queued Program State for this Task ID. This should only be used if this program queue mode was enabled. Using this method will halt the task and reset the task program if there is an error.
    /// </summary>
    public void InitializeQueue()
    {
      // This always enables queue mode and waits up to 10000 ms.
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskProgramSetQueueMode(this.task.TaskControllerHandle.Value, this.task.Number, true, 10000));
    }
  }
}
