/*
 * Turns a parameter name and context into a typed ControllerParameter bound to one controller. The
 * three public methods fix the context and key, and create picks the generic value type from the
 * type ParameterInfoProvider reports for the name.
 */
namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Creates parameters that read and write their values on a controller.
	/// </summary>
	internal class ControllerParameterCreator : IParameterCreator
	{
		private readonly Controller controller;

		public ControllerParameterCreator(Controller controller)
		{
			this.controller = controller;
		}

		public Parameter CreateSystem(string name, int unused)
		{
			// The second argument is ignored; system parameters always use key 0.
			return create(name, ParameterContext.System, 0);
		}

		public Parameter CreateAxis(string name, int axis)
		{
			return create(name, ParameterContext.Axis, axis);
		}

		public Parameter CreateTask(string name, int task)
		{
			return create(name, ParameterContext.Task, task);
		}

		/// <summary>
		/// The value type comes from ParameterInfoProvider; an unknown type yields null.
		/// </summary>
		private Parameter create(string name, ParameterContext context, int contextKey)
		{
			// Each case pairs the generic argument with the matching PrimitiveType, for example
			// Single with float, so both must change together.
			switch (ParameterInfoProvider.GetType(name))
			{
				case PrimitiveType.Double:
					return new ControllerParameter<double>(controller, name, PrimitiveType.Double, context, contextKey);
				case PrimitiveType.Integer:
					return new ControllerParameter<int>(controller, name, PrimitiveType.Integer, context, contextKey);
				case PrimitiveType.Long:
					return new ControllerParameter<long>(controller, name, PrimitiveType.Long, context, contextKey);
				case PrimitiveType.Single:
					return new ControllerParameter<float>(controller, name, PrimitiveType.Single, context, contextKey);
				case PrimitiveType.String:
					return new ControllerParameter<string>(controller, name, PrimitiveType.String, context, contextKey);
				default:
					return null;
			}
		}
	}
}
