/*
 * Reads and writes one parameter on a live controller. Each get or set builds a ParameterData
 * carrying the parameter name, and Context and ContextKey choose which axis or task slot the
 * Wrapper call addresses. SetInfo and GetValue map a PrimitiveType to the matching value field and
 * type tag of ParameterData, and other code in the assembly can call them directly.
 */
using System;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.Parameters
{
	internal class ControllerParameter<T> : TypedParameter<T> where T : IComparable
	{
		private readonly Controller controller;
        internal ControllerParameter(Controller controller, string name, PrimitiveType myType)
			: this(controller, name, myType, ParameterContext.System, 0)
		{
		}

		internal ControllerParameter(Controller controller, string name, PrimitiveType myType, ParameterContext context, int contextKey) 
			: base(name, myType, context, contextKey)
		{
			this.controller = controller;
		}

        /// <summary>
        /// WithinBoundsException runs first, so whatever it rejects never reaches dllPutParameter.
        /// </summary>
        protected override void setValue(object value)
        {
			WithinBoundsException(controller, value);
            ParameterData data = new ParameterData();
            data.Name = Name;
            SetInfo(ref data, ValueType, value);
            // System and Task both pass 1023 as the axis argument. Axis passes ContextKey there
            // with 0 as the task, and Task passes ContextKey as the task. A Context that matches
            // none of these cases sends nothing.
            switch (Context)
            {
                case ParameterContext.System:
					Wrapper.dllPutParameter(controller, 1023, 0, ref data);
                    break;

                case ParameterContext.Axis:
					Wrapper.dllPutParameter(controller, ContextKey, 0, ref data);
                    break;

                case ParameterContext.Task:
					Wrapper.dllPutParameter(controller, 1023, ContextKey, ref data);
                    break;
            }
        }

        /// <summary>
        /// value is unboxed with a direct cast, so its boxed type must be exactly the one named by
        /// type. For example, a boxed int given with PrimitiveType.Double throws
        /// InvalidCastException. A type not listed here leaves data's value and tag unset.
        /// </summary>
        internal static void SetInfo(ref ParameterData data, PrimitiveType type, object value)
        {
            switch (type)
            {
                case PrimitiveType.Double:
                    data.Value.DoubleValue = (double)value;
                    data.ValueType = ParameterValueType.DoubleParm;
                    break;

                case PrimitiveType.Integer:
                    data.Value.IntValue = (int)value;
                    data.ValueType = ParameterValueType.IntParm;
                    break;

                case PrimitiveType.Long:
                    data.Value.LongValue = (long)value;
                    data.ValueType = ParameterValueType.LongParm;
                    break;

                case PrimitiveType.Single:
                    data.Value.FloatValue = (float)value;
                    data.ValueType = ParameterValueType.FloatParm;
                    break;

                case PrimitiveType.String:
                    data.Value.StringValue = (string)value;
                    data.ValueType = ParameterValueType.StringParm;
                    break;
            }
        }

        protected override object getValue()
        {
            ParameterData data = new ParameterData();
            data.Name = Name;
            // Uses the same axis and task routing as setValue, so a value read back comes from the
            // slot it was written to.
            switch (Context)
            {
                case ParameterContext.System:
                    Wrapper.dllGetParameter(controller, 1023, 0, ref data);
                    break;

                case ParameterContext.Axis:
                    Wrapper.dllGetParameter(controller, ContextKey, 0, ref data);
                    break;

                case ParameterContext.Task:
                    Wrapper.dllGetParameter(controller, 1023, ContextKey, ref data);
                    break;
            }
            return GetValue(ref data, ValueType);
        }

        /// <summary>
        /// Reads only the field that matches type, whatever tag the controller filled in.
        /// </summary>
        internal static object GetValue(ref ParameterData data, PrimitiveType type)
        {
            switch (type)
            {
                case PrimitiveType.Double:
                    return data.Value.DoubleValue;

                case PrimitiveType.Integer:
                    return data.Value.IntValue;

                case PrimitiveType.Long:
                    return data.Value.LongValue;

                case PrimitiveType.Single:
                    return data.Value.FloatValue;

                case PrimitiveType.String:
                    return data.Value.StringValue;
            }
            // A type not listed falls through to default(T), for example 0 for int or null for
            // string.
            return default(T);
        }
    }
}
