/*
 * Delegate that builds an axis parameter category from a creator and an axis number.
 */
namespace Garvaren.Ensemble.Parameters
{
    internal delegate AxisParameterCategory AxisParametersCreator(IParameterCreator creator, int axisNumber);
}
