/*
 * Holds two shared constants: a return variable name and an axis limit.
 */
namespace Garvaren.A3200.LabVIEW.Commands
{
    static class Global
    {
        public const string ImmediateCommandsReturnVariableName = "RET";
        public const int MaxAxes = 32;
    }
}
