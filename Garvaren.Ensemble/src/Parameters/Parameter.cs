using System;
using Garvaren.Common;
using Garvaren.Ensemble.Exceptions;

namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// parameter base
    /// </summary>
    public abstract class Parameter : INamed<string>
    {
        readonly string name;
        readonly PrimitiveType myType;
        readonly int contextKey;
        readonly ParameterContext context;

        object cachedValue = null;

        #region Constructors
        internal Parameter(string name, PrimitiveType myType)
            : this(name, myType, ParameterContext.System, 0) // no context key
        { }

        internal Parameter(string name, PrimitiveType myType, ParameterContext context, int contextKey)
        {
            this.name = name;
            this.myType = myType;
            this.context = context;
            this.contextKey = contextKey;
        }
        #endregion

        /// <summary>
        /// Name of the parameter
        /// </summary>
        public string Name
        {
            get { return name; }
        }
        /// <summary>
        /// What limits that exist on this parameter.
        /// </summary>
        public ParameterBounds Bounds
        {
            get { return getBounds(); }
        }
        /// <summary>
        /// Value of parameter. Can be cast to correct type by using the type code.
        /// </summary>
        public object Value
        {
            get
            {
                // Every read goes to the backing store and refreshes the cache.
                cachedValue = getValue();
                return cachedValue;
            }
            set
            {
                // The value must be of the exact CLR type, so an int passed for a double parameter
                // throws InvalidCastException; bounds are not checked here.
                ValidTypeException(value);
                setValue(value);
                cachedValue = value;
            }
        }
        /// <summary>
        /// Value of parameter. Can be cast to correct type by using the type code.
        /// </summary>
        internal double ValueDouble
        {
            // The stored numeric value is converted to double, whatever its numeric type.
            get { return Convert.ToDouble(getValue()); }
            set
            {
                // Unlike the Value setter, this one converts the double to the parameter's type,
                // truncating toward zero for Integer and Long; the cache is cleared.
                switch (this.ValueType)
                {
                    case PrimitiveType.Integer:
                        setValue((int)value);
                        break;
                    case PrimitiveType.Double:
                        setValue(value);
                        break;
                    case PrimitiveType.Single:
                        setValue((float)value);
                        break;
                    case PrimitiveType.Long:
                        setValue((long)value);
                        break;
                    default:
                        throw new InvalidCastException();
                }
                InvalidateCache();
            }
        }

        internal object CachedValue
        {
            get
            {
                // Null means the cache is empty, so a real read runs; a stored null value is
                // therefore never treated as cached.
                if (cachedValue == null)
                    return Value;
                return cachedValue;
            }
        }

        internal void InvalidateCache()
        {
            cachedValue = null;
        }

        internal int Number
        {
            get { return ParameterInfoProvider.GetNumber(name); }
        }
        /// <summary>
        /// The default value of the parameter.
        /// </summary>
        public object Default
        {
            get { return ParameterInfoProvider.GetDefault(name); }
        }
        /// <summary>
        /// Gets the value type code.
        /// </summary>
        public PrimitiveType ValueType
        {
            get { return myType; }
        }
        /// <summary>
        /// Gets what context is relevant for this parameter.
        /// </summary>
        public ParameterContext Context
        {
            get { return context; }
        }
        /// <summary>
        /// Gets the key that is preferable to look up in the parameterset for this parameter.
        /// </summary>
        public int ContextKey
        {
            get { return contextKey; }
        }

        /// <summary>
        /// Returns -1 for too low, 1 for too high and 0 for in range, which WithinBoundsException
        /// maps to error codes.
        /// </summary>
        internal int WithinBounds(object value)
        {
            if (Bounds.Exists)
            {
                // The value must implement IComparable against the type of the bound, otherwise
                // the comparison throws.
                if (((IComparable)value).CompareTo(Bounds.Min) < 0)
                {
                    return -1; // too low
                }
                else if (((IComparable)value).CompareTo(Bounds.Max) > 0)
                {
                    return 1; // too high
                }
            }
            else
            {
                // there are no bounds.  Double.NaNs need to be caught before sending down.
                if (value is double)
                {
                    double val = (double)value;
                    // NaN is reported as too low, so it is rejected even when no bounds exist.
                    if (double.IsNegativeInfinity(val) || double.IsNaN(val))
                    {
                        return -1;
                    }
                    else if (double.IsPositiveInfinity(val))
                    {
                        return 1;
                    }
                }
                else if (value is float)
                {
                    float val = (float)value;
                    if (float.IsNegativeInfinity(val) || float.IsNaN(val))
                    {
                        return -1;
                    }
                    else if (float.IsPositiveInfinity(val))
                    {
                        return 1;
                    }
                }

                return 0; // ok
            }

            return 0; // ok
        }

        internal void ValidTypeException(object value)
        {
            Type t;
            switch (ValueType)
            {
                case PrimitiveType.Integer:
                    t = typeof(int);
                    break;
                case PrimitiveType.Double:
                    t = typeof(double);
                    break;
                case PrimitiveType.Single:
                    t = typeof(float);
                    break;
                case PrimitiveType.Long:
                    t = typeof(long);
                    break;
                case PrimitiveType.String:
                    t = typeof(string);
                    break;
                default:
                    t = typeof(object);
                    break;
            }

            // A null value throws NullReferenceException here, and a subclass of the expected type
            // still fails the check.
            if (t != value.GetType())
                throw new InvalidCastException();
        }

        internal void WithinBoundsException(Controller controller, object value)
        {
            int code = WithinBounds(value);
            if (code != 0)
            {
                var mode = (code < 0 ? Core.ErrorCode.ParameterValueTooSmall : Core.ErrorCode.ParameterValueTooLarge);

                // When no controller is given, the exception is resolved without controller
                // context.
                if (controller == null)
                    ExceptionResolver.ResolveThrow(mode, Name);
                else
                    ExceptionResolver.ResolveThrow(controller, mode, Name);
            }
        }

        protected abstract ParameterBounds getBounds();

        protected abstract void setValue(object value);

        protected abstract object getValue();
    }

    /// <summary>
    /// parameter base
    /// </summary>
    public abstract class TypedParameter<TType> : Parameter 
        where TType : IComparable
    {
        private TypedParameterBounds<TType> bounds;

        #region Constructors
        internal TypedParameter(string name, PrimitiveType myType)
            : this(name, myType, ParameterContext.System, 0) // no context key
        { }

        internal TypedParameter(string name, PrimitiveType myType, ParameterContext context, int contextKey)
            : base(name, myType, context, contextKey)
        {
            // Bounds are created once from the name, so the same bounds object is returned by both
            // the typed and base properties.
            bounds = new TypedParameterBounds<TType>(name);
        }
        #endregion

        /// <summary>
        /// Value of parameter. Can be cast to correct type by using the type code.
        /// </summary>
        public new TType Value
        {
            // Hides the base property with a typed view; the cast throws if the backing value has
            // another type.
            get { return (TType)base.Value; }

            set { base.Value = value; }
        }

        internal new TType CachedValue
        {
            get { return (TType)base.CachedValue; }
        }
        /// <summary>
        /// What limits that exist on this parameter.
        /// </summary>
        public new TypedParameterBounds<TType> Bounds
        {
            get { return bounds; }
        }

        protected override ParameterBounds getBounds() 
        {
            return bounds; 
        }

        /// <summary>
        /// The default value of the parameter.
        /// </summary>
        public new TType Default
        {
            get { return (TType)base.Default; }
        }
    }
}
