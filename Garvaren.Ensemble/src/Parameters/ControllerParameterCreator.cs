/*
 * Builds controller-backed parameter objects for system, axis and task scopes. Each method picks
 * the generic value type from the primitive type that ParameterInfoProvider reports for the name:
 * Double, Integer, Long, Single and String map to double, int, long, float and string. Any other
 * reported type yields null, so callers must be ready for a null result. Every parameter created
 * is bound to the controller passed to the constructor.
 */
namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// class for retrieving and setting parameters on the controller.
    /// </summary>
    class ControllerParameterCreator : IParameterCreator
    {
        /// <summary>
        /// Stays null until the constructor runs; each parameter built by this creator gets this
        /// same controller reference.
        /// </summary>
        Controller controller = null;

        public ControllerParameterCreator(Controller controller)
        {
            this.controller = controller;
        }

        // system parameters: create parameters out of them as needed if they don't already
        // exist in the controller's parameter collection of system parameters
        // overwritable by controller's defaults, etc.
        public Parameter CreateSystem(string name, int unused)
        {
            // Unlike the axis and task cases, no context or key is passed here, and the int
            // argument is ignored.
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Double:
                    return new ControllerParameter<double>(controller, name, PrimitiveType.Double);
                case PrimitiveType.Integer:
                    return new ControllerParameter<int>(controller, name, PrimitiveType.Integer);
                case PrimitiveType.Long:
                    return new ControllerParameter<long>(controller, name, PrimitiveType.Long);
                case PrimitiveType.Single:
                    return new ControllerParameter<float>(controller, name, PrimitiveType.Single);
                case PrimitiveType.String:
                    return new ControllerParameter<string>(controller, name, PrimitiveType.String);
                // An unrecognized type gives null instead of an exception.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The index becomes the parameter's context key under Axis context. For example,
        /// CreateAxis(name, 2) for a name reported as Double yields a
        /// ControllerParameter&lt;double&gt; with ParameterContext.Axis and key 2.
        /// </summary>
        public Parameter CreateAxis(string name, int index)
        {
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Double:
                    return new ControllerParameter<double>(controller, name, PrimitiveType.Double, ParameterContext.Axis, index);
                case PrimitiveType.Integer:
                    return new ControllerParameter<int>(controller, name, PrimitiveType.Integer, ParameterContext.Axis, index);
                case PrimitiveType.Long:
                    return new ControllerParameter<long>(controller, name, PrimitiveType.Long, ParameterContext.Axis, index);
                case PrimitiveType.Single:
                    return new ControllerParameter<float>(controller, name, PrimitiveType.Single, ParameterContext.Axis, index);
                case PrimitiveType.String:
                    return new ControllerParameter<string>(controller, name, PrimitiveType.String, ParameterContext.Axis, index);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The task number becomes the context key under Task context, in the same way as the axis
        /// index in CreateAxis.
        /// </summary>
        public Parameter CreateTask(string name, int task)
        {
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Double:
                    return new ControllerParameter<double>(controller, name, PrimitiveType.Double, ParameterContext.Task, task);
                case PrimitiveType.Integer:
                    return new ControllerParameter<int>(controller, name, PrimitiveType.Integer, ParameterContext.Task, task);
                case PrimitiveType.Long:
                    return new ControllerParameter<long>(controller, name, PrimitiveType.Long, ParameterContext.Task, task);
                case PrimitiveType.Single:
                    return new ControllerParameter<float>(controller, name, PrimitiveType.Single, ParameterContext.Task, task);
                case PrimitiveType.String:
                    return new ControllerParameter<string>(controller, name, PrimitiveType.String, ParameterContext.Task, task);
                default:
                    return null;
            }
        }
    }
}
