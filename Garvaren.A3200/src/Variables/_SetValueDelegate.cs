/*
 * Callback that writes a boxed value into the given variable.
 */
namespace Garvaren.A3200.Variables
{
    internal delegate void SetValueDelegate(Variable v, object value);
}
