/*
 * Reads and writes one parameter on a live controller through the native wrapper, addressing it by
 * the handle of the stored controller, the parameter's context and context key, and a parameter
 * number looked up from its name on every call. String values use the wrapper's string calls.
 * Every other type travels as a double and is converted back to the declared numeric type on read.
 * Each wrapper status code goes through ExceptionResolver.ResolveThrow with the controller, so a
 * failing call surfaces as an exception and no value is returned.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using System.Text;

namespace Garvaren.A3200.Parameters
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

		protected override object getValue()
		{
            int parameterNumber = ParameterInfoProvider.GetNumber(this.Name);
			if (this.ValueType == PrimitiveType.String)
			{
				// The builder's capacity is passed as the buffer size, so the native call knows
				// how many characters it may write.
				StringBuilder sb = new StringBuilder(10000);
				ExceptionResolver.ResolveThrow(controller,
					Wrapper.AerParmGetValueString(
						this.controller.Handle.Value,
						(int)this.Context,
						this.ContextKey,
                        parameterNumber,
						sb,
						sb.Capacity
					)
				);
				return sb.ToString();
			}
			else
			{
				double value = 0;
				ExceptionResolver.ResolveThrow(controller,
					Wrapper.AerParmGetValue(
						this.controller.Handle.Value,
						(int)this.Context,
						this.ContextKey,
                        parameterNumber,
						ref value
					)
				);
				// Value types with no case below keep TypeCode.Object, and Convert.ChangeType then
				// returns the boxed double unchanged.
				TypeCode primativeTypeCode = TypeCode.Object;
				switch (this.ValueType)
				{
					case PrimitiveType.Double:
						primativeTypeCode = TypeCode.Double;
						break;
					case PrimitiveType.Integer:
						primativeTypeCode = TypeCode.Int32;
						break;
					case PrimitiveType.Long:
						primativeTypeCode = TypeCode.Int64;
						break;
					case PrimitiveType.Single:
						primativeTypeCode = TypeCode.Single;
						break;
				}
				
				// For Int32 and Int64 the conversion rounds to nearest, with halves going to the
				// even neighbour: 3.7 becomes 4 and 2.5 becomes 2.
				return Convert.ChangeType(value, primativeTypeCode);
			}
		}

		protected override void setValue(object value)
		{
            int parameterNumber = ParameterInfoProvider.GetNumber(this.Name);
			if (this.ValueType == PrimitiveType.String)
			{
                // A non-string value fails this cast with InvalidCastException before the
                // controller is called.
                string str = (string)value;
                ExceptionResolver.ResolveThrow(controller,
					Wrapper.AerParmSetValueString(
						this.controller.Handle.Value,
						(int)this.Context,
						this.ContextKey,
                        parameterNumber,
                        str,
                        str.Length
					)
				);
			}
			else
			{
				// No type or bounds check happens here. Callers such as the Value setter run
				// ValidTypeException first.
				double d = Convert.ToDouble(value);
                ExceptionResolver.ResolveThrow(controller,
					Wrapper.AerParmSetValue(
						this.controller.Handle.Value,
						(int)this.Context,
						this.ContextKey,
                        parameterNumber,
						d
					)
				);
			}
		}
	}
}
