/*
 * Defines four int codes, 1 through 4, for the category given in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00C9
    /// </remarks>
    public enum FieldbusVariablesErrorErrorLocation : int
    {
        FieldbusVarAddrOOB = 1,
        FieldbusVarMemNoAlloc = 2,
        FieldbusVarInvalidCardId = 3,
        FieldbusVarInputWrite = 4
    }
}
