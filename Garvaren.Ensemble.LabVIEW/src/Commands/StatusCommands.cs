using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Information;
using System.Text;
using System.Threading;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
  /// <summary>
  /// The commands that involve the state of the controller.
  /// </summary>
  public class StatusCommands : CommandCategory
  {
    /// <summary>
    /// Constructor of StatusCommands.
    /// </summary>
    /// <param name="controller">The reference to the controller.</param>
    /// <param name="taskNumber">The task number for this commands.</param>
    /// <param name="axisEnumerator">The axes to execute the commands with.</param>
    internal StatusCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
        : base(controller, taskNumber, axisEnumerator)
    {
    }

    #region PositionMarkerLatched

    /// <summary>
    /// This variable returns the last position marker command in 0.1 um..  If no marker has been seen, 0x80000000 is returned.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <returns>Axis position in 0.1 um</returns>
    public double PositionMarkerLatched(bool executeInBgThread, int Axis)
    {
      object val;

      ThreadStart threadStart = null;
      int axisIndex2 = Axis;

      // With Axis 4 the text is "DIM RET As DOUBLE\nRET = PMRKLATCH(@4)". The result is unboxed to
      // double, so a boxed value of another type throws InvalidCastException.
      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As DOUBLE\n");


      commandText.Append("RET");
      commandText.Append(" = PMRKLATCH(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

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

      // A background call returns 0, which is indistinguishable from a latched position of zero.
      return 0;
    }
    

    /// <summary>
    /// This variable returns the last position marker command in 0.1 um..  If no marker has been seen, 0x80000000 is returned.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="Axis">Target axis drive.</param>
    /// <returns>Axis position in 0.1 um</returns>
    public double PositionMarkerLatched(bool executeInBgThread, string Axis)
    {
      object val;
      // The name lookup runs before the script is built, so an unknown name sends nothing.
      int axisIndex = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Number;

      ThreadStart threadStart = null;
      int axisIndex2 = axisIndex;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As DOUBLE\n");


      commandText.Append("RET");
      commandText.Append(" = PMRKLATCH(");

      commandText.Append("@");
      commandText.Append(ToString(axisIndex2));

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


    #region EthernetStatus

    /// <summary>
    /// This function returns the status of the ethernet chip.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <returns>'0' - ethernet NOT connected '1' - limited PHY only mode '2' - full PHY, MAC and driver connection established</returns>
    public EthernetStatus EtherStatus(bool executeInBgThread)
    {
      object val;

      ThreadStart threadStart = null;
      // The category's axis selection is read here, but ETHERSTATUS takes no axis argument.
      AxisSelectionEnumerator axis = AxisEnumerator;

      StringBuilder commandText = new StringBuilder();

      // The declared name is lower-case "ret" while the assignment uses "RET". The two refer to
      // the same variable only if the controller's names are case-insensitive.
      commandText.Append("DIM ret As Integer");
      commandText.Append("\n");


      commandText.Append("RET");
      commandText.Append(" = ETHERSTATUS()");

      if (!executeInBgThread)
      {
        val = Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        // The raw value goes through BaseToEthernetStatus rather than a direct cast, so the
        // mapping lives in one place.
        return BaseToEthernetStatus(val);

      }
      else
      {
        threadStart = threadStart ?? (() =>
        {
          Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
        });
      }
      InternalUtilities.ExecuteAsynch(threadStart);

      // Background mode returns the EthernetStatus whose underlying value is 0.
      return 0;
    }
    #endregion


    #region Modes

    /// <summary>
    /// This function returns the current mode of operation with respect to one of three modes.
    /// </summary>
    /// <param name="executeInBgThread">If true the function is executed in a new thread.</param>
    /// <param name="ModeType">The mode to get.</param>
    /// <returns>The mode data.</returns>
    public double GetMode(bool executeInBgThread, ModeType ModeType)
    {
      object val;

      ThreadStart threadStart = null;
      AxisSelectionEnumerator axis = AxisEnumerator;

      StringBuilder commandText = new StringBuilder();

      commandText.Append("DIM ");
      commandText.Append("RET");
      commandText.Append(" As DOUBLE\n");


      commandText.Append("RET");
      // The mode argument is converted with EnumToBase before formatting, so the controller
      // receives the enum's mapped value rather than its member name.
      commandText.Append(" = GETMODE(");

      commandText.Append(ToString(EnumToBase(ModeType)));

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

      // A background call returns 0 without reading the mode.
      return 0;
    }
    #endregion

  }
}
