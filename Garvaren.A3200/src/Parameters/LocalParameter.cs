/*
 * Builds an in-memory parameter set from an existing one. LocalParameterCreator picks a
 * LocalParameter type from ParameterInfoProvider.GetType, then sets its Value from the matching
 * parameter of orig, or from the default when orig lacks that axis or task. Each LocalParameter
 * keeps its value in a field after a bounds check.
 */
using System;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// A parameter that holds its value in memory.
	/// </summary>
	internal class LocalParameter<T> : TypedParameter<T> where T : IComparable
	{
		/// <summary>
		/// Boxed value; it stays null until setValue first runs.
		/// </summary>
		private object value;

		internal LocalParameter(string name, PrimitiveType myType, ParameterContext context, int contextKey)
			: base(name, myType, context, contextKey)
		{
		}

		protected override void setValue(object value)
		{
			// The check runs before the store, so a value that fails the bounds check leaves the
			// old value in place.
			this.WithinBoundsException(null, value);
			this.value = value;
		}

		protected override object getValue()
		{
			return value;
		}
	}

	/// <summary>
	/// Creates in-memory parameters holding a copy of the values of another set of parameters.
	/// </summary>
	internal class LocalParameterCreator : IParameterCreator
	{
		private readonly BaseParameters orig;

		public LocalParameterCreator(BaseParameters orig)
		{
			this.orig = orig;
		}

		public Parameter CreateSystem(string name, int unused)
		{
			// The value is read once here, so later changes to orig do not reach this parameter
			// unless it is created again.
			Parameter p = create(name, ParameterContext.System, 0);
			p.Value = orig.System.All[name].Value;
			return p;
		}

		public Parameter CreateAxis(string name, int axis)
		{
			Parameter p = create(name, ParameterContext.Axis, axis);
			// Axes missing in orig get the default value; AxisName is kept outside All.
			if (orig.Axes[axis] == null)
				p.Value = ParameterInfoProvider.GetDefault(name);
			else if (name == Global.AxisNameParameter)
				p.Value = orig.Axes[axis].AxisNameParameter.CachedValue;
			else
				p.Value = orig.Axes[axis].All[name].Value;
			return p;
		}

		public Parameter CreateTask(string name, int task)
		{
			Parameter p = create(name, ParameterContext.Task, task);
			// Task numbers are cast to TaskId to index orig.Tasks; a task that orig lacks gets the
			// default value, as axes do.
			if (orig.Tasks[(TaskId)task] == null)
				p.Value = ParameterInfoProvider.GetDefault(name);
			else
				p.Value = orig.Tasks[(TaskId)task].All[name].Value;
			return p;
		}

		private static Parameter create(string name, ParameterContext context, int contextKey)
		{
			switch (ParameterInfoProvider.GetType(name))
			{
				case PrimitiveType.Double:
					return new LocalParameter<double>(name, PrimitiveType.Double, context, contextKey);
				case PrimitiveType.Integer:
					return new LocalParameter<int>(name, PrimitiveType.Integer, context, contextKey);
				case PrimitiveType.Long:
					return new LocalParameter<long>(name, PrimitiveType.Long, context, contextKey);
				case PrimitiveType.Single:
					return new LocalParameter<float>(name, PrimitiveType.Single, context, contextKey);
				// Any other reported type, String included, becomes a string parameter.
				default:
					return new LocalParameter<string>(name, PrimitiveType.String, context, contextKey);
			}
		}
	}
}
