using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Information;
using System;
using System.Text;
using System.Threading;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
  /// <summary>
  /// The commands that involve the I/O of the controller.
  /// </summary>
  public class IOCommands : CommandCategory
  {
    /// <summary>
    /// Constructor of IOCommands.
    /// </summary>
    /// <param name="controller">The reference to the controller.</param>
    /// <param name="taskNumber">The task number for this commands.</param>
    /// <param name="axisEnumerator">The axes to execute the commands with.</param>
    internal IOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
        : base(controller, taskNumber, axisEnumerator)
    {
    }

    #region AnalogInput

    /// <summary>
    /// This function assigns the value of an analog input in EAS system devices.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Channel">Target ADC channel.</param>
    /// <returns>Voltage in volts.</returns>
    public double AnalogInput(bool executeInBgThread, int Axis, int Channel)
    {
      // Two modes: called directly, this blocks and returns the controller's value; in background
      // mode the same text is sent by InternalUtilities.ExecuteAsynch, its result is discarded,
      // and 0 is returned at once.
      object val;

      ThreadStart threadStart = null;
      int axisIndexIn = Axis;

      // The script declares RET and then assigns the AIN result to it. With Axis 2 and Channel 1
      // the text is "DIM RET As DOUBLE\nRET = AIN(@2, 1)", with the numbers written as ToString
      // renders them.
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As DOUBLE\n");


      commandText.Append("RET");
      commandText.Append(" = AIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndexIn));

      commandText.Append(", ");

      commandText.Append(ToString(Channel));

      commandText.Append(")");

      // The result is unboxed straight to double, so InvalidCastException is thrown if
      // ExecuteInternal hands back a boxed value of any other type. Keep the DIM type and this
      // cast in step.
      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (double)val;
      }
      else
      {
        // The lambda captures the builder itself, so nothing may be appended after this point. The
        // script is fully built before the thread can start.
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      // A background call always yields 0, so a caller cannot tell it apart from a real reading of
      // zero volts.
      return 0;
    }
    

    /// <summary>
    /// This function assigns the value of an analog input in EAS system devices.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Channel">Target ADC channel.</param>
    /// <returns>Voltage in volts.</returns>
    public double AnalogInput(bool executeInBgThread, string Axis, int Channel)
    {
      object val;

      ThreadStart threadStart = null;
      // The axis name is turned into its controller number before any text is built. An unknown
      // name therefore fails here and nothing is sent.
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As DOUBLE\n");


      commandText.Append("RET");
      commandText.Append(" = AIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex));

      commandText.Append(", ");

      commandText.Append(ToString(Channel));

      commandText.Append(")");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (double)val;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      return 0;
    }
    
    #endregion


    #region AnalogOutput

    /// <summary>
    /// This function assigns the value of an analog output in EAS system devices.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive index.</param>
    /// <param name="Channel">Array of ADC channels.</param>
    /// <param name="Value">Array of voltages.</param>
    public void AnalogOutput(bool executeInBgThread, int Axis, int[] Channel, double[] Value)
    {

      // Builds "AOUT @axis, ch:volts, ch:volts". With Axis 3, Channel {0, 1} and Value {1.5, -2}
      // the text is "AOUT @3, 0:1.5, 1:-2".
      ThreadStart threadStart = null;
      int axisIndexTmp = Axis;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("AOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndexTmp));

      commandText.Append(", ");

      int axisCnt;

      // A null Channel or Value array throws NullReferenceException at the length read, before
      // anything is sent.
      axisCnt = Channel.Length;

      if (Channel.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Channel", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      // Value must have exactly one entry per channel, or the call throws
      // ArgumentOutOfRangeException and nothing is sent.
      if (Value.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      // Pairs are matched by index. An empty Channel array skips the loop and sends only "AOUT
      // @axis, ".
      for (int axisIndex2 = 0; axisIndex2 < axisCnt; axisIndex2++)
      {
        commandText.Append(ToString(Channel[axisIndex2]));

        commandText.Append(":");

        commandText.Append(ToString(Value[axisIndex2]));

        // The separator goes between pairs only, so the list never ends in a comma.
        if (axisIndex2 + 1 != axisCnt)
          commandText.Append(", ");
      }

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function assigns the value of an analog output in EAS system devices.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive name.</param>
    /// <param name="Channel">Array of ADC channels.</param>
    /// <param name="Value">Array of voltages.</param>
    public void AnalogOutput(bool executeInBgThread, string Axis, int[] Channel, double[] Value)
    {

      ThreadStart threadStart = null;
      // Same text as the numeric overload, after the name has been resolved to an axis number.
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("AOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex));

      commandText.Append(", ");

      int axisCnt;

      axisCnt = Channel.Length;
      
      if (Channel.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Channel", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      if (Value.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      for (int index = 0; index < axisCnt; index++)
      {
        commandText.Append(ToString(Channel[index]));

        commandText.Append(":");

        commandText.Append(ToString(Value[index]));

        if (index + 1 != axisCnt)
          commandText.Append(", ");
      }

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    
    #endregion


    #region DigitalInput

    /// <summary>
    /// This function assigns the value represented by the states of the digital inputs.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port to be read (0 or 1).</param>
    /// <returns>Value from the port on the specified axis.</returns>
    public int DigitalInput(bool executeInBgThread, int Axis, int Port)
    {
      // Same pattern as AnalogInput, but RET is INTEGER. The unboxing cast to int must match that
      // declared type.
      object val;

      ThreadStart threadStart = null;
      int axisIndex2 = Axis;

      // With Axis 0 and Port 1 the text is "DIM RET As INTEGER\nRET = DIN(@0, 1)".
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As INTEGER\n");


      commandText.Append("RET");
      commandText.Append(" = DIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(")");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (int)val;
        
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      // In background mode the port state is never read back, so the return is always 0.
      return 0;
    }
    
    

    /// <summary>
    /// This function assigns the value represented by the states of the digital inputs.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port to be read (0 or 1).</param>
    /// <returns>Value from the port on the specified axis.</returns>
    public int DigitalInput(bool executeInBgThread, string Axis, int Port)
    {
      object val;
      // The lookup runs before anything else, so a bad name fails before the script is built.
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      ThreadStart threadStart = null;
      int axisIndex2 = axisIndex;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As INTEGER\n");


      commandText.Append("RET");
      commandText.Append(" = DIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(")");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (int)val;

      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      return 0;
    }
    

    /// <summary>
    /// This function assigns the state of a bit from the digital input port of a specified axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port to be read (0 or 1).</param>
    /// <param name="Bit">Bit to be read on the Port.</param>
    /// <returns>Value from the bit on the port on the specified axis.</returns>
    public int DigitalInputBit(bool executeInBgThread, int Axis, int Port, int Bit)
    {
      object val;

      ThreadStart threadStart = null;
      int axisIndex2 = Axis;

      // DIN takes a third argument here, which selects a single bit. Axis 1, Port 0, Bit 5 gives
      // "RET = DIN(@1, 0, 5)" after the DIM line.
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As INTEGER\n");


      commandText.Append("RET");
      commandText.Append(" = DIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      commandText.Append(ToString(Bit));

      commandText.Append(")");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (int)val;

      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      // A background call returns 0 whatever the bit's state.
      return 0;
    }
    
    

    /// <summary>
    /// This function assigns the state of a bit from the digital input port of a specified axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port to be read (0 or 1).</param>
    /// <param name="Bit">Bit to be read on the Port.</param>
    /// <returns>Value from the bit on the port on the specified axis.</returns>
    public int DigitalInputBit(bool executeInBgThread, string Axis, int Port, int Bit)
    {
      object val;
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      ThreadStart threadStart = null;
      int axisIndex2 = axisIndex;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As INTEGER\n");


      commandText.Append("RET");
      commandText.Append(" = DIN(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      commandText.Append(ToString(Bit));

      commandText.Append(")");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return (int)val;

      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      return 0;
    }
    
    #endregion


    #region DigitalOutput

    /// <summary>
    /// This function sets the value of the digital outputs on a single axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port (0 or 1) to be set with the value sent.</param>
    /// <param name="Value">Value sent to the digital output port.</param>
    public void DigitalOutputEntire(bool executeInBgThread, int Axis, int Port, int Value)
    {

      ThreadStart threadStart = null;
      int axisIndex2 = Axis;

      // With Axis 2, Port 0 and Value 255 the text is "DOUT @2, 0, 255", which writes the whole
      // port in one command.
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      commandText.Append(ToString(Value));

      // This overload has no return value. In background mode it returns before the controller has
      // applied the output.
      if (!executeInBgThread)
      {
        Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function sets the value of the digital outputs on a single axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port (0 or 1) to be set with the value sent.</param>
    /// <param name="Value">Value sent to the digital output port.</param>
    public void DigitalOutputEntire(bool executeInBgThread, string Axis, int Port, int Value)
    {

      ThreadStart threadStart = null;
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      commandText.Append(ToString(Value));

      if (!executeInBgThread)
      {
        Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function sets the state of specified digital output bits on a specified axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <param name="Port">Port (0 or 1) to be set with the value sent.</param>
    /// <param name="Bits">Array of bits to change.</param>
    /// <param name="Values">Value of bits to be written.</param>
    public void DigitalOutputByBits(bool executeInBgThread, int Axis, int Port, int[] Bits, int[] Values)
    {

      ThreadStart threadStart = null;
      int axisIndexTmp = Axis;

      // Builds "DOUT @axis, port, bit:value,bit:value". Unlike AOUT, the pairs are joined by ","
      // with no space: Bits {0, 3} and Values {1, 0} on axis 1, port 0 give "DOUT @1, 0, 0:1,3:0".
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndexTmp));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      int axisCnt;

      axisCnt = Bits.Length;
      
      if (Bits.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Bits", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      // Values must have exactly one entry per bit, or the call throws ArgumentOutOfRangeException
      // and nothing is sent.
      if (Values.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Values", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      // An empty Bits array sends only "DOUT @axis, port, " with no pairs.
      for (int axisIndex2 = 0; axisIndex2 < axisCnt; axisIndex2++)
      {
        commandText.Append(ToString(Bits[axisIndex2]));

        commandText.Append(":");

        commandText.Append(ToString(Values[axisIndex2]));

        if (axisIndex2 + 1 != axisCnt)
          commandText.Append(",");
      }

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function sets the state of specified digital output bits on a specified axis.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive name.</param>
    /// <param name="Port">Port (0 or 1) to be set with the value sent.</param>
    /// <param name="Bits">Array of bits to change.</param>
    /// <param name="Values">Value of bits to be written.</param>
    public void DigitalOutputByBits(bool executeInBgThread, string Axis, int Port, int[] Bits, int[] Values)
    {

      ThreadStart threadStart = null;
      // The name is resolved to its axis number first. The text that follows matches the numeric
      // overload.
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DOUT ");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex));

      commandText.Append(", ");

      commandText.Append(ToString(Port));

      commandText.Append(", ");

      int axisCnt;

      axisCnt = Bits.Length;
      
      if (Bits.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Bits", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      if (Values.Length != axisCnt)
        throw new ArgumentOutOfRangeException("Values", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);

      for (int index = 0; index < axisCnt; index++)
      {
        commandText.Append(ToString(Bits[index]));

        commandText.Append(":");

        commandText.Append(ToString(Values[index]));

        if (index + 1 != axisCnt)
          commandText.Append(",");
      }

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    
    #endregion


    #region Brake Mode

    /// <summary>
    /// This function controls the operation of the brake using a byte mask
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="axisIndexes">Axis to brake index array</param>
    /// <param name="OnOff">0= off, 1=on</param>
    public void Brake(bool executeInBgThread, int[] axisIndexes, OnOff OnOff)
    {
      // AxisSelectionEnumerator gets the parameter name so that its own argument errors point at
      // axisIndexes.
      ThreadStart threadStart = null;
      // Axis entries are appended directly rather than through ToString, so the text is whatever
      // the enumerator's elements render as.
      AxisSelectionEnumerator axis = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
      StringBuilder commandText = new StringBuilder();
      commandText.Append("BRAKE ");

      // An empty selection throws before anything is sent, so BRAKE never goes out without an
      // axis.
      if (axis.Count <= 0)
        throw new ArgumentOutOfRangeException(axis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);

      // Each axis gets "@n " in turn. Axes 0 and 2 give "BRAKE @0 @2  " followed by the OnOff
      // text, with two spaces before it because of the extra append below.
      for (int index = 0; index < axis.Count; index++)
      {
        commandText.Append("@");
        commandText.Append(axis[index]);
        commandText.Append(" ");
      }

      commandText.Append(" ");

      commandText.Append(ToString(OnOff));

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function controls the operation of the brake using a byte mask
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="axisIndex">Axis to brake index</param>
    /// <param name="OnOff">0= off, 1=on</param>
    public void Brake(bool executeInBgThread, int axisIndex, OnOff OnOff)
    {

      ThreadStart threadStart = null;
      // A single index is wrapped in a one-element array so the same enumerator validation
      // applies.
      AxisSelectionEnumerator axis = new AxisSelectionEnumerator(this.Controller, new[] {axisIndex }, "axisIndex");
      StringBuilder commandText = new StringBuilder();
      commandText.Append("BRAKE ");

      // This overload sends exactly one axis. The exception names "AxisMask" rather than
      // axisIndex.
      if (axis.Count != 1)
        throw new ArgumentOutOfRangeException("AxisMask", Garvaren.Ensemble.Properties.Resources.ExactlyOneAxisMustBeSelected);

      // Only one space precedes the OnOff text here, unlike the multi-axis overloads.
      commandText.Append("@");
      commandText.Append(axis[0]);
      commandText.Append(" ");

      commandText.Append(ToString(OnOff));

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    
    /// <summary>
    /// This function controls the operation of the brake using a byte mask
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="axisNames">Axis to brake string array</param>
    /// <param name="OnOff">0= off, 1=on</param>
    public void Brake(bool executeInBgThread, string[] axisNames, OnOff OnOff)
    {
      ThreadStart threadStart = null;
      // Names are resolved through the enumerator, and an empty selection is rejected below.
      AxisSelectionEnumerator axis = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
      StringBuilder commandText = new StringBuilder();
      commandText.Append("BRAKE ");

      if (axis.Count <= 0)
        throw new ArgumentOutOfRangeException(axis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);

      for (int index = 0; index < axis.Count; index++)
      {
        commandText.Append("@");
        commandText.Append(axis[index]);
        commandText.Append(" ");
      }

      commandText.Append(" ");

      commandText.Append(ToString(OnOff));

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function controls the operation of the brake using a byte mask
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="axisName">Axis brake string</param>
    /// <param name="OnOff">0= off, 1=on</param>
    public void Brake(bool executeInBgThread, string axisName, OnOff OnOff)
    {

      ThreadStart threadStart = null;
      // A single name is wrapped in an array so it is validated the same way as the multi-name
      // overload.
      AxisSelectionEnumerator axis = new AxisSelectionEnumerator(this.Controller, new[] {axisName}, "axisName");
      StringBuilder commandText = new StringBuilder();
      commandText.Append("BRAKE ");

      if (axis.Count != 1)
        throw new ArgumentOutOfRangeException("AxisMask", Garvaren.Ensemble.Properties.Resources.ExactlyOneAxisMustBeSelected);

      commandText.Append("@");
      commandText.Append(axis[0]);
      commandText.Append(" ");

      commandText.Append(ToString(OnOff));

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    

    /// <summary>
    /// This function controls the operation of the brake using a byte mask
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="axisMask">Axis Mask</param>
    /// <param name="OnOff">0= off, 1=on</param>
    public void Brake(bool executeInBgThread, AxisMask axisMask, OnOff OnOff)
    {
      ThreadStart threadStart = null;
      // The mask is expanded by the enumerator into individual axes, each sent as "@n". A mask
      // that selects no axes throws at the count check.
      AxisSelectionEnumerator axis = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
      StringBuilder commandText = new StringBuilder();
      commandText.Append("BRAKE ");

      if (axis.Count <= 0)
        throw new ArgumentOutOfRangeException(axis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);

      for (int index = 0; index < axis.Count; index++)
      {
        commandText.Append("@");
        commandText.Append(axis[index]);
        commandText.Append(" ");
      }

      commandText.Append(" ");

      commandText.Append(ToString(OnOff));

      if (!executeInBgThread)
      {
        this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        return;
      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);
    }
    #endregion

  }
}
