using System;
namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// Gets the boundary information about a specific parameter.  This object represents the min,
    /// max, and whether or not such boundaries exist.
    /// </summary>
    public abstract class ParameterBounds
    {
        private String name;

        /// <summary>
        /// Only the name is kept; every property asks ParameterInfoProvider again on each access.
        /// </summary>
        internal ParameterBounds( String name )
        {
            this.name = name;
        }

        /// <summary>
        /// Does this object represent a parameter with bounds?
        /// </summary>
        public Boolean Exists
        {
            get
            {
                return ParameterInfoProvider.GetHasBounds( name );
            }
        }
        /// <summary>
        /// Gets the upper limit of this parameter.  If <c>Exists</c> returns false, this property will
        /// return null.  It is possible to retrieve the limit map directly from <c>Variable</c>, but you
        /// must manually cast the object appropriately.
        /// </summary>
        public Object Max
        {
            get
            {
                // Returned as object; the caller casts to the parameter's real type.
                return ParameterInfoProvider.GetMax( name );
            }
        }
        /// <summary>
        /// Gets the lower limit of this parameter.  If <c>Exists</c> returns false, this property will
        /// return null.  It is possible to retrieve the limit map directly from <c>Variable</c>, but you
        /// must manually cast the object appropriately.
        /// </summary>
        public Object Min
        {
            get
            {
                return ParameterInfoProvider.GetMin( name );
            }
        }
    }
    /// <summary>
    /// A generic type to access a parameter's bounds.  Using this generic type allows property access
    /// to the min or max values without requiring manual casting.
    /// </summary>
    /// <typeparam name="TType"></typeparam>
    public class TypedParameterBounds<TType> : ParameterBounds
        where TType : IComparable
    {
        internal TypedParameterBounds( String name )
            : base( name )
        {
        }

        /// <summary>
        /// Gets the max, properly casted to the correct type.
        /// </summary>
        public new TType Max { get { return (TType)base.Max; } }
        /// <summary>
        /// Gets the min, properly casted to the correct type.
        /// </summary>
        public new TType Min { get { return (TType)base.Min; } }
    }
}
