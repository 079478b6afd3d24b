/*
 * Wraps controller data-collection results and diagnostic packets for LabVIEW callers, giving
 * per-axis entries by index or name plus controller-level values. Each wrapper copies the base
 * object's axes into a list when built, and index lookups and counts read that list. Name lookups
 * and the other values read the current base object on each call. The string helpers turn axis
 * status and fault values into text, returning an error message instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.Status;
using Garvaren.Common;
using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.LabVIEW
{
	//This is a class that wraps some of the data collection classes to be more LabVIEW friendly
	public class ControllerDataResults
	{
		private List<AxisDataResults> axisResults;
		private Garvaren.Ensemble.DataCollection.ControllerDataResults baseResults;

		public ControllerDataResults(Garvaren.Ensemble.DataCollection.ControllerDataResults baseResults)
		{
			this.baseResults = baseResults;
			// Copies the axes once, so replacing BaseResults later leaves this list, the int
			// indexer and AxisCount on the original axes.
			axisResults = new List<AxisDataResults>(baseResults.Axes);
		}

		public Garvaren.Ensemble.DataCollection.ControllerDataResults BaseResults
		{
			get
			{
				return baseResults;
			}
			set
			{
				baseResults = value;
			}
		}

		public AxisDataResults this[int axisIndex]
		{
			get
			{
				return axisResults[axisIndex];
			}
		}

		public AxisDataResults this[string axisName]
		{
			get
			{
				// Goes through the current base object and needs its Axes to be a
				// NamedConstantCollection, or the cast throws InvalidCastException.
				return ((NamedConstantCollection<AxisDataResults, string>)baseResults.Axes)[axisName];
			}
		}

		public int AxisCount
		{
			get
			{
				return axisResults.Count;
			}
		}

		public int DataPoints
		{
			get
			{
				return baseResults.Count;
			}
		}

		public int[] ProgramCounter
		{
			get
			{
				return baseResults.ProgramCounter;
			}
		}
	}



	//This is a class that wraps some of the status classes to be more LabVIEW friendly
	public class ControllerDiagPacket
	{
		private List<AxisDiagPacket> axisPackets;
		private Garvaren.Ensemble.Status.ControllerDiagPacket basePacket;

		internal ControllerDiagPacket(Garvaren.Ensemble.Status.ControllerDiagPacket basePacket)
		{
			this.basePacket = basePacket;
			// Enumerating the base packet yields its axis packets, which are copied once here, as
			// in the results wrapper.
			axisPackets = new List<AxisDiagPacket>(basePacket);
		}

		public Garvaren.Ensemble.Status.ControllerDiagPacket BasePacket
		{
			get
			{
				return basePacket;
			}
			set
			{
				basePacket = value;
			}
		}

		public AxisDiagPacket this[int axisIndex]
		{
			get
			{
				return axisPackets[axisIndex];
			}
		}

		public AxisDiagPacket this[string axisName]
		{
			get
			{
				return ((NamedConstantCollection<AxisDiagPacket, string>)basePacket)[axisName];
			}
		}

		public int Count
		{
			get
			{
				return axisPackets.Count;
			}
		}

		public int[] ProgramCounter
		{
			get
			{
				// Builds a new five-element array from the first five entries, so changes the
				// caller makes to it do not reach the base packet.
				return new int[] { basePacket.ProgramCounter[0], basePacket.ProgramCounter[1], basePacket.ProgramCounter[2], basePacket.ProgramCounter[3], basePacket.ProgramCounter[4] };
			}
		}

		public FilePoint[] ProgramPosition
		{
			get
			{
				return new FilePoint[] { basePacket.ProgramPosition[0], basePacket.ProgramPosition[1], basePacket.ProgramPosition[2], basePacket.ProgramPosition[3], basePacket.ProgramPosition[4] };
			}
		}

		public DebugFlags DebugFlags
		{
			get
			{
				return basePacket.DebugFlags;
			}
		}

		public long PacketTime
		{
			get
			{
				return basePacket.PacketTime;
			}
		}

		public string GetAxisStatusString(AxisStatus status)
		{
			try
			{
				return status.ToString(true);
			}
			catch(Exception e)
			{
				// Any exception comes back as text starting with ERROR, so the caller always gets
				// a string.
				return "ERROR - " + e.Message;
			}
		}

		public string GetAxisFaultString(AxisFault fault)
		{
			try
			{
				return fault.ToString(true);
			}
			catch(Exception e)
			{
				return "ERROR - " + e.Message;
			}
		}
	}

}
