/*
 * Four fieldbus variable error locations numbered 1 to 4; 0 matches none of them.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FieldbusVariablesErrorErrorLocation : int
    {
        FieldbusVarAddrOOB = 1,
        FieldbusVarMemNoAlloc = 2,
        FieldbusVarInvalidCardId = 3,
        FieldbusVarInputWrite = 4,
    }
}
