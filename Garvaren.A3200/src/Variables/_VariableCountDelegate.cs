/*
 * Callback that reports a number of variables as an int.
 */
namespace Garvaren.A3200.Variables
{
    internal delegate int VariableCountDelegate();
}
