using System;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Represents an instance of a parameter with a generic type.
	/// </summary>
	/// <typeparam name="TType">Type of the parameter.</typeparam>
	public abstract class TypedParameter<TType>  : Parameter where TType : IComparable
	{
		/// <summary>
		/// Bounds are created once per parameter from its name and never replaced.
		/// </summary>
		private TypedParameterBounds<TType> bounds;
		
		internal TypedParameter(string name, PrimitiveType myType) : this(name, myType, ParameterContext.System, 0){}

		internal TypedParameter(string name, PrimitiveType myType, ParameterContext context, int contextKey) : base(name, myType, context, contextKey)
		{
			bounds = new TypedParameterBounds<TType>(name);
		}

		/// <summary>
		/// Gets or sets the value of the parameter.
		/// </summary>
		[ConfigurationAllowed]
		public TType Value { get { return (TType)base.Value; } set { base.Value = value; } }
		/// <summary>
		/// The casts in Value, CachedValue and Default throw InvalidCastException if the base
		/// stores a value of another type than TType.
		/// </summary>
		internal TType CachedValue { get { return (TType)base.CachedValue; } }

		/// <summary>
		/// Gets the bounds for this parameter.
		/// </summary>
		public TypedParameterBounds<TType> Bounds { get { return bounds; } }
		protected override ParameterBounds getBounds()
		{
			return bounds;
		}

		/// <summary>
		/// Gets the default value for this parameter.
		/// </summary>
		public TType Default { get { return (TType)base.Default; } }
	}
}
