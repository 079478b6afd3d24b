/*
 * Callback that reads one variable and returns its value boxed as object.
 */
namespace Garvaren.A3200.Variables
{
    internal delegate object GetValueDelegate(Variable v);
}
