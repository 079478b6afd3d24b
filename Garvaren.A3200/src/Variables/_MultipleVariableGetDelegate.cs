/*
 * Callback that returns count values, starting at startIndex, as an array.
 */
namespace Garvaren.A3200.Variables
{
    internal delegate TType[] MultipleVariableGetDelegate<TType>(int startIndex, int count);
}
