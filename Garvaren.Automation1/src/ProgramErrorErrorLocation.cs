/*
 * Defines four int codes, 1 through 4, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0022
    /// </remarks>
    public enum ProgramErrorErrorLocation : int
    {
        ProgramOpcodeNosuch = 1,
        CannotExecuteArrayReadFast = 2,
        CannotExecuteArrayReadFast2 = 3,
        InvalidConcurrentFunction = 4
    }
}
