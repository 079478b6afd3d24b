using System;
using System.Diagnostics.CodeAnalysis;

namespace Garvaren.A3200.Parameters
{
    using Garvaren.A3200.SystemDLLWrapper;
    using Garvaren.A3200.Exceptions;
    using Garvaren.Common;
    ///<summary>
    ///	Represents parameters that query/set values on the controller.
    ///</summary>
    [
        SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "CommonHelper replaces this coupling")
    ]
    public abstract class Parameter : INamed<string>
	{
		/// <summary>
		/// Subclasses supply storage through getValue, setValue and getBounds. This class adds the
		/// type and bounds checks and keeps the last value read or written.
		/// </summary>
		private readonly string name;
		private readonly PrimitiveType myType;
		private readonly int contextKey;
		private readonly ParameterContext context;
		/// <summary>
		/// Null means nothing is cached, and CachedValue then falls through to a fresh read.
		/// </summary>
		private object cachedValue;
		///<summary>
		///	Gets the specified parameter's bounds.
		///</summary>
		///<returns>
		///	The specified parameter's bounds.
		///</returns>
		protected abstract ParameterBounds getBounds();
		///<summary>
		///	Sets the parameter. Used by %Value.
		///</summary>
		///<param name="value">Expected value to be set.</param>
		protected abstract void setValue(object value);
		///<summary>
		///	Gets the parameter. Used by %Value.
		///</summary>
		///<returns>An object representing the parameter's value.</returns>
		protected abstract object getValue();
		/// <summary>
		/// Reports any nonzero WithinBounds result as ParameterValueOutOfRange through
		/// ExceptionResolver. FileParameter calls this with a null controller.
		/// </summary>
		internal void WithinBoundsException(Controller controller, object value)
		{
			if (this.WithinBounds(value) != 0)
			{
				ExceptionResolver.ResolveThrow(controller, ExceptionResolver.CreateErrorStructure(ErrorCode.ParameterValueOutOfRange));
			}
		}

		/// <summary>
		/// Defaults to the System context with context key 0.
		/// </summary>
		internal Parameter(string name, PrimitiveType myType)
            : this(name, myType, ParameterContext.System, 0)
		{
		}

		internal Parameter(string name, PrimitiveType myType, ParameterContext context, int contextKey)
		{
			this.name = name;
			this.myType = myType;
			this.context = context;
			this.contextKey = contextKey;
		}

        ///<summary>
        ///	Gets the parameter's name.
        ///</summary>
        ///<seealso cref="AllCollection.Item(string)"/>
        public string Name
		{
			get
			{
				return this.name;
			}
		}

        ///<summary>
        ///	Gets this parameter's bounds.
        ///</summary>
        ///<seealso cref="getBounds"/>
        public ParameterBounds Bounds
		{
			get
			{
				return this.getBounds();
			}
		}
						
		///<summary>
		///	Gets or sets the parameter's Value.
		///</summary>
		///<remarks>
		///	This method returns a boxed object representing the parameter's Value, with the type being as
		///	follows:
		///		-<see cref="PrimitiveType.Double"/>: <see cref="double"/>
		///		-<see cref="PrimitiveType.Double"/>: <see cref="double"/>
		///		-<see cref="PrimitiveType.Integer"/>: <see cref="int"/>
		///		-<see cref="PrimitiveType.Long"/>: <see cref="long"/>
		///		-<see cref="PrimitiveType.Single"/>: <see cref="float"/>
		///		-<see cref="PrimitiveType.String"/>: <see cref="string"/>
		///</remarks>
        ///<example>
		///	Setting the parameter to 10.2:
		///	<code>
		///		RcPlusController controller = new RcPlusController();
		///		ControllerParameters cp = controller.Parameters;
		///		cp.Axes[AxisMask.All][ControllerAxisParameterName.Accel].Value = 10.2;
		///	</code>
		///	Getting the value of the parameter:
		///	<code>
		///		double d = cp.Axes[AxisMask.All][ControllerAxisParameterName.Accel].Value;
		///	</code>
		///</example>
        ///<seealso cref="ValueType"/>
		///<seealso cref="PrimitiveType"/>
		///<seealso cref="ControllerAxisParameterName"/>
		///<seealso cref="ControllerTaskParameterName"/>
		///<seealso cref="ControllerSystemParameterName"/>		
		///<seealso cref="setValue"/>
		///<seealso cref="getValue"/>
		///<seealso cref="ValidTypeException"/>
		public object Value
		{
			get
			{
                // Every read goes to the backing store and refreshes the cache.
                cachedValue = this.getValue();
                return cachedValue;
			}
			set
			{
				// The type check runs first, so a value of the wrong type never reaches setValue.
				// The cache changes only after setValue returns without throwing.
				this.ValidTypeException(value);
				this.setValue(value);
                cachedValue = value;

			}
		}

		/// <summary>
		/// Moves values that travel as doubles. The setter narrows to the declared numeric type,
		/// truncating toward zero for Integer and Long, so 3.9 becomes 3. String and other types
		/// throw InvalidCastException, and ValidTypeException is not applied; the cache is cleared.
		/// The getter converts the stored numeric value to double, whatever its numeric type.
		/// </summary>
		internal double ValueDouble
		{
			get
			{
				return Convert.ToDouble(this.getValue());
			}
			set
			{
				switch (this.ValueType)
				{
					case PrimitiveType.Integer:
						this.setValue((int)value);
						break;
					case PrimitiveType.Double:
						this.setValue(value);
						break;
					case PrimitiveType.Single:
						this.setValue((float)value);
						break;
					case PrimitiveType.Long:
						this.setValue((long)value);
						break;
					default:
						throw new InvalidCastException();
				}
				this.InvalidateCache();
			}
		}

        internal object CachedValue
        {
            get
            {
                // An empty cache triggers a read through Value, which also fills the cache.
                if (cachedValue == null)
                {
                    return this.Value;
                }

                return cachedValue;
            }
        }

        internal void InvalidateCache()
        {
            cachedValue = null;
        }

		internal int Number
		{
			get
			{
                return ParameterInfoProvider.GetNumber(name);
			}
		}
		
		///<summary>
		///	Gets the parameter's default value.
		///</summary>
		///<returns>The parameter's default value as an object. Not used for <c>static</c> parameters.</returns>
		public object Default
		{
			get
			{
                return ParameterInfoProvider.GetDefault(name);
			}
		}
		
		///<summary>
		///	Gets the parameter's type.
		///</summary>
		///<returns>The parameter's type.</returns>
		public PrimitiveType ValueType
		{
			get
			{
				return this.myType;
			}
		}
		
		///<summary>
		///	Gets the parameter's context.
		///</summary>
		///<returns>The parameter's context. Not used for <c>static</c> parameters.</returns>
		public ParameterContext Context
		{
			get
			{
				return this.context;
			}
		}

		///<summary>
		///	Gets the parameter's context key.
		///</summary>
		///<returns>The parameter's context key. Not used for <c>static</c> parameters.</returns>
		public int ContextKey
		{
			get
			{
				return this.contextKey;
			}
		}

		/// <summary>
		/// Returns -1 below Min, 1 above Max and 0 inside. With no bounds, only non-finite floating
		/// values fail: NaN and negative infinity give -1, and positive infinity gives 1. With
		/// bounds, the value's own CompareTo must accept Min and Max, and the built-in numeric
		/// types throw ArgumentException for a different boxed type.
		/// </summary>
		internal int WithinBounds(object value)
		{
			if (!this.Bounds.Exists)
			{
				if (value is double)
				{
					double d = (double)value;
					if(Double.IsNegativeInfinity(d) || double.IsNaN(d))
					{ return -1; }
					else if(Double.IsPositiveInfinity(d))
					{ return 1; }
				}
				else if (value is float)
				{
					float f = (float)value;
					if(float.IsNegativeInfinity(f) || float.IsNaN(f))
					{ return -1; }
					else if(float.IsPositiveInfinity(f))
					{ return 1; }
				}
				return 0;
			}
            if ((value as IComparable).CompareTo(this.Bounds.Min) < 0)
            {
                return -1;
            }
            else if ((value as IComparable).CompareTo(this.Bounds.Max) > 0)
            {
                return 1;
            }
            return 0;
		}

		/// <summary>
		/// The runtime type must equal the mapped type exactly, with no widening, so an int given
		/// to a Double parameter throws InvalidCastException. Any unmapped ValueType accepts only a
		/// plain object instance.
		/// </summary>
		internal void ValidTypeException(object value)
		{
			Type t;

			switch (this.ValueType)
			{
				case PrimitiveType.Integer:
					t = typeof(Int32);
					break;
				case PrimitiveType.Double:
					t = typeof(System.Double);
					break;
				case PrimitiveType.Single:
					t = typeof(System.Single);
					break;
				case PrimitiveType.Long:
					t = typeof(Int64);
					break;
				case PrimitiveType.String:
					t = typeof(String);
					break;
				default:
					t = typeof(System.Object);
					break;
			}
			if (t != value.GetType())
			{
				throw new InvalidCastException();
			}
		}
	}
}
