/*
 * Delegate that builds a task parameter category from a creator and a task number.
 */
namespace Garvaren.Ensemble.Parameters
{
    internal delegate TaskParameterCategory TaskParametersCreator(IParameterCreator creator, int taskNumber);
}
