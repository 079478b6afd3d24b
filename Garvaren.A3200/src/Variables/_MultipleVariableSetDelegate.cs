/*
 * Callback that writes an array of values starting at startIndex.
 */
namespace Garvaren.A3200.Variables
{
    internal delegate void MultipleVariableSetDelegate<TType>(int startIndex, TType[] newValues);
}
