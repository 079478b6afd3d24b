/*
 * Turns raw double sample arrays, as returned by data collection, into arrays of integers, floats
 * or the library's status and fault types. Each method allocates an output array the same length
 * as the input and hands both arrays to CollectedDataSignalEntry.ConvertPointsData, so a
 * three-point input gives a three-element result. The output array's element type is the only
 * thing that differs between the methods, and the constructor keeps nothing, so instances carry no
 * state.
 */
using System;
using Garvaren.A3200.Status;
using Garvaren.A3200.Tasks;
using Garvaren.A3200.DataCollection;

namespace Garvaren.A3200.LabVIEW
{
    public class ControllerDataConversion
    {
        public ControllerDataConversion(Controller controller)
        {
        }

        public Int32[] DoubleToInt(double[] dataIn)
        {
            // A null input throws here when Length is read; an empty input yields an empty array.
            Int32[] dataOut = new Int32[dataIn.Length];
            // ConvertPointsData writes into dataOut, which is why the array is sized before the
            // call and returned afterwards.
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public Single[] DoubleToFloat(double[] dataIn)
        {
            Single[] dataOut = new Single[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public AxisFault[] DoubleToAxisFault(double[] dataIn)
        {
            AxisFault[] dataOut = new AxisFault[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public AxisStatus[] DoubleToAxisStatus(double[] dataIn)
        {
            AxisStatus[] dataOut = new AxisStatus[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public TaskStatus0[] DoubleToTaskStatus0(double[] dataIn)
        {
            TaskStatus0[] dataOut = new TaskStatus0[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public TaskStatus1[] DoubleToTaskStatus1(double[] dataIn)
        {
            TaskStatus1[] dataOut = new TaskStatus1[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public TaskStatus2[] DoubleToTaskStatus2(double[] dataIn)
        {
            TaskStatus2[] dataOut = new TaskStatus2[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

        public DriveStatus[] DoubleToDriveStatus(double[] dataIn)
        {
            DriveStatus[] dataOut = new DriveStatus[dataIn.Length];
            CollectedDataSignalEntry<SystemDataSignal, int?, int>.ConvertPointsData(dataIn, dataOut);
            return dataOut;
        }

    }
}
