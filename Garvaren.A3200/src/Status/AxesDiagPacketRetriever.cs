/*
 * Reads diagnostic status for up to 32 axes from the controller in one batched request, converts
 * the values to the caller's units, and splits them into one DiagPacket per axis.
 * GetAxesDiagnostics lazily builds three parallel request arrays (item code, axis number, extra
 * code) from the per-axis code table. It fills a flat buffer through AerStatusGetItems, then
 * passes it to ScaleAxesDiagnostics with Primary/Seconds as the source units. ScaleAxesDiagnostics
 * can also be given raw data directly, and returns the converted values both flat and grouped into
 * packets.
 */
using System;
using System.Collections.Generic;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Units;

namespace Garvaren.A3200.Status {
	internal class AxesDiagPacketRetriever {
		/// <summary>
		/// Sets both the packet count and the request size: 27 item codes times 32 axes gives 864
		/// requested items.
		/// </summary>
		private const int MaxAxes = 32;

		private readonly Controller controller;

		/// <summary>
		/// Parallel request arrays, null until EnsureRequestDataInitialized first builds them and
		/// reused by every later call.
		/// </summary>
		private short[]? itemCodes;
		private short[]? axisNumbers;
		private int[]? extraCodes;

		/// <summary>
		/// Order matters: interpretDiagnosticData reads each axis's values by position in this
		/// table, so inserting or reordering entries shifts which packet field receives which
		/// value.
		/// </summary>
		private static readonly short[] PerAxisItemCodes = new short[] {
			10,
			11,
			28,
			29,
			36,
			37,
			38,
			39,
			49,
			48,
			47,
			8,
			7,
			15,
			16,
			14,
			1,
			0,
			4,
			3,
			90,
			107,
			6,
			192,
			376,
			377,
			443 };

		/// <summary>
		/// Per-code extra values handed to CreateExtraItemCodesArray together with the code table.
		/// </summary>
		private static readonly Dictionary<short, int> NonZeroExtraItemCodes =
			new Dictionary<short, int> {
			{
				90,
				0
			},
			{
				107,
				0
			} };

		public AxesDiagPacketRetriever(Controller controller) {
			this.controller = controller;
		}

		/// <summary>
		/// Each array is checked on its own, so only a missing one is rebuilt; both public methods
		/// call this first because conversion and the request both need itemCodes and axisNumbers.
		/// </summary>
		private void EnsureRequestDataInitialized() {
			if (itemCodes == null) {
				itemCodes = StatusItemRetrievalHelper.CreateItemArray(
						PerAxisItemCodes,
						MaxAxes);
			}

			if (axisNumbers == null) {
				axisNumbers = StatusItemRetrievalHelper.CreateIndexArray(
						PerAxisItemCodes,
						MaxAxes);
			}

			if (extraCodes == null) {
				extraCodes =
					StatusItemRetrievalHelper.CreateExtraItemCodesArray(
					PerAxisItemCodes,
					MaxAxes,
					NonZeroExtraItemCodes);
			}
		}

		/// <summary>
		/// Gets the axes diagnostics.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="toUnits"/> is null.</exception>
		public KeyValuePair<DiagPacket[], double[]> GetAxesDiagnostics(
			UnitInformation toUnits) {
			// Rejects null before any controller call is made.
			if (toUnits == null) {
				throw new ArgumentNullException("toUnits");
			}

			EnsureRequestDataInitialized();

			// AerStatusGetItems requires that output arrays be allocated by
			// the caller.
			int size = PerAxisItemCodes.Length * MaxAxes;
			double[] allData = new double[size];

			// The wrapper's return code is passed to ResolveThrow; if it throws, nothing is scaled
			// or returned.
			ExceptionResolver.ResolveThrow(
				controller,
				Wrapper.AerStatusGetItems(
				controller.Handle.Value,
				size,
				axisNumbers,
				itemCodes,
				extraCodes,
				allData));

			// Use Primary/Seconds which is universal across all controller
			// configurations.
			return ScaleAxesDiagnostics(
				allData,
				new UnitInformation(DistanceUnit.Primary, TimeUnit.Seconds),
				toUnits);
		}

		public KeyValuePair<DiagPacket[], double[]> ScaleAxesDiagnostics(
			double[] rawData,
			UnitInformation fromUnits,
			UnitInformation toUnits) {
			// Needed here too, because a caller may pass raw data without ever calling
			// GetAxesDiagnostics.
			EnsureRequestDataInitialized();

			// Now scale the monitored values to the user units.
			KeyValuePair<string, double>[] scaledData =
				UnitUtilities.ConvertData(
				controller.Parameters,
				fromUnits,
				toUnits,
				itemCodes,
				axisNumbers,
				rawData);

			// Copy the scaled data into an array.  Lose the unit names.
			double[] allData = Array.ConvertAll(
				scaledData,
				(kvp) => kvp.Value);

			// From the collection of all data, construct a DiagPacket.
			DiagPacket[] result = new DiagPacket[MaxAxes];

			// Every axis from 0 to 31 gets a packet, whether or not it is in use.
			for (int axis = 0; axis < MaxAxes; ++axis) {
				result[axis] = interpretDiagnosticData(scaledData, axis);
			}

			return new KeyValuePair<DiagPacket[], double[]>(result, allData);
		}

		private DiagPacket interpretDiagnosticData(
			KeyValuePair<string, double>[] statusData,
			int axis) {

			// Picks out this axis's slice of the converted data, one entry per code in
			// PerAxisItemCodes.
			KeyValuePair<string, double>[] filteredStatusData =
				StatusItemRetrievalHelper.GetDataForIndex(
					statusData,
					PerAxisItemCodes,
					axis);

			// Positions 0 to 26 must line up with PerAxisItemCodes. Status words are turned into
			// ints through DoubleAsIntOrUIntToInt, and unit names come only from the keys at
			// positions 16, 18 and 22.
			return new DiagPacket {
				AnalogInput0 = filteredStatusData[0].Value,
				AnalogInput1 = filteredStatusData[1].Value,
				AnalogInput2 = filteredStatusData[2].Value,
				AnalogInput3 = filteredStatusData[3].Value,
				AnalogOutput0 = filteredStatusData[4].Value,
				AnalogOutput1 = filteredStatusData[5].Value,
				AnalogOutput2 = filteredStatusData[6].Value,
				AnalogOutput3 = filteredStatusData[7].Value,
				CurrentCommand = (float)filteredStatusData[11].Value,
				CurrentFeedback = (float)filteredStatusData[12].Value,
				DigitalInputs =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[13].Value),
				DigitalOutputs =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[14].Value),
				AxisFault =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[8].Value),
				AxisStatus =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[9].Value),
				DriveStatus =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[10].Value),
				PositionFeedbackAuxiliary = filteredStatusData[15].Value,
				PositionCommand = filteredStatusData[16].Value,
				PositionUnitName = filteredStatusData[16].Key,
				PositionFeedback = filteredStatusData[17].Value,
				VelocityCommand = filteredStatusData[18].Value,
				VelocityUnitName = filteredStatusData[18].Key,
				VelocityFeedback = filteredStatusData[19].Value,
				ProgramPositionCommand = filteredStatusData[20].Value,
				ProgramPositionFeedback = filteredStatusData[21].Value,
				AccelerationCommand = filteredStatusData[22].Value,
				AccelerationUnitName = filteredStatusData[22].Key,
				AccelerationFeedback = filteredStatusData[23].Value,
				PiezoVoltageCommand = filteredStatusData[24].Value,
				PiezoVoltageFeedback = filteredStatusData[25].Value,
				STOStatus =
					InternalUtilities.DoubleAsIntOrUIntToInt(
						filteredStatusData[26].Value)
			};
		}
	}
}
