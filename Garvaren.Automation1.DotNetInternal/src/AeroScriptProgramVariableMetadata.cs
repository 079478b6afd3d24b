/*
 * Immutable metadata for one entry of the variable table in compiled AeroScript debug data. The
 * name comes from the string table. MemorySection and MemoryOffset, counted in controller words,
 * together with SizeInBytes, locate the value in controller memory. CodeOffsetStart and
 * CodeOffsetEnd form the half-open program-counter range in which a non-global variable is in
 * scope.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptProgramVariableMetadata
    {
        internal AeroScriptProgramVariableMetadata(string name, AeroScriptVariableType type, int dataTypeExtraInfo, int[] arrayDimensions, AeroScriptVariableMemorySection memorySection, int memoryOffset, int sizeInBytes, int codeOffsetStart, int codeOffsetEnd)
        {
            Name = name;
            Type = type;
            DataTypeExtraInfo = dataTypeExtraInfo;
            ArrayDimensions = arrayDimensions;
            MemorySection = memorySection;
            MemoryOffset = memoryOffset;
            SizeInBytes = sizeInBytes;
            CodeOffsetStart = codeOffsetStart;
            CodeOffsetEnd = codeOffsetEnd;
        }

        public string Name { get; }
        public AeroScriptVariableType Type { get; }
        public int DataTypeExtraInfo { get; }
        public int[] ArrayDimensions { get; }
        public AeroScriptVariableMemorySection MemorySection { get; }
        public int MemoryOffset { get; }
        public int SizeInBytes { get; }
        public int CodeOffsetStart { get; }
        public int CodeOffsetEnd { get; }
    }
}
