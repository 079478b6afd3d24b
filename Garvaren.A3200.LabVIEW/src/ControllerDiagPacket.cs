/*
 * Wraps a controller diagnostics snapshot so callers can index axes by number or name, read the
 * current program line of five tasks, and turn status and fault values into text. The constructor
 * copies the base packet's axis packets into a list. The numeric indexer and Count read that copy,
 * while the name indexer and ProgramPosition read the base packet directly.
 */
using System;
using System.Collections.Generic;
using Garvaren.Common;
using Garvaren.A3200.Status;

namespace Garvaren.A3200.LabVIEW
{
    public class ControllerDiagPacket
    {
        private List<AxisDiagPacket> axisPackets;
        private Status.ControllerDiagPacket basePacket;

        internal ControllerDiagPacket(Status.ControllerDiagPacket basePacket)
        {
            this.basePacket = basePacket;
            // The list is filled once from the packet's enumeration; assigning BasePacket later
            // does not rebuild it, so numeric indexing and Count keep following the original
            // packet.
            this.axisPackets = new List<AxisDiagPacket>(basePacket);
        }

        public Status.ControllerDiagPacket BasePacket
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
                // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the
                // list.
                return this.axisPackets[axisIndex];
            }
        }

        public AxisDiagPacket this[string axisName]
        {
            get
            {
                return basePacket[axisName];
            }
        }

        public int Count
        {
            get
            {
                return this.axisPackets.Count;
            }
        }

        public FilePoint[] ProgramPosition
        {
            get
            {
                // Fixed order: element 0 is the library task, and elements 1 to 4 are tasks T01 to
                // T04.
                return new FilePoint[]
                {
                    basePacket.Tasks[TaskId.TLibrary].ProgramLine,
                    basePacket.Tasks[TaskId.T01].ProgramLine,
                    basePacket.Tasks[TaskId.T02].ProgramLine,
                    basePacket.Tasks[TaskId.T03].ProgramLine,
                    basePacket.Tasks[TaskId.T04].ProgramLine
                };
            }
        }

        public string GetDriveStatusString(DriveStatus status)
        {
            try
            {
                // Any exception from formatting becomes an "ERROR - " string with its message, so
                // the caller gets text instead of an exception; the two methods below follow the
                // same pattern.
                return status.ToString(true);
            }
            catch (Exception e)
            {
                return "ERROR - " + e.Message;
            }
        }

        public string GetAxisStatusString(AxisStatus status)
        {
            try
            {
                return status.ToString(true);
            }
            catch (Exception e)
            {
                return "ERROR - " + e.Message;
            }
        }

        public string GetAxisFaultString(AxisFault fault)
        {
            try
            {
                return fault.ToString(true);
            }
            catch (Exception e)
            {
                return "ERROR - " + e.Message;
            }
        }
    }
}
