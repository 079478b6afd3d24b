/*
 * Immutable metadata for one member of an AeroScript struct, read from the struct table. Each
 * member record carries a name index, primitive type, extra type info, array dimensions and size,
 * but no memory offset or code range.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptStructMemberMetadata
    {
        internal AeroScriptStructMemberMetadata(string name, AeroScriptVariableType primitiveType, int dataTypeExtraInfo, int[] arrayDimensions, int sizeInBytes)
        {
            Name = name;
            PrimitiveType = primitiveType;
            DataTypeExtraInfo = dataTypeExtraInfo;
            ArrayDimensions = arrayDimensions;
            SizeInBytes = sizeInBytes;
        }

        public string Name { get; }
        public AeroScriptVariableType PrimitiveType { get; }
        public int DataTypeExtraInfo { get; }
        public int[] ArrayDimensions { get; }
        public int SizeInBytes { get; }
    }
}
