/*
 * Creates a Parameter by name for one of three scopes: an axis, a task, or the system.
 */
namespace Garvaren.Ensemble.Parameters
{
    internal interface IParameterCreator
    {
        Garvaren.Ensemble.Parameters.Parameter CreateAxis(string name, int axis);
        Garvaren.Ensemble.Parameters.Parameter CreateSystem(string name, int unused);
        Garvaren.Ensemble.Parameters.Parameter CreateTask(string name, int task);
    }
}
