using System;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Gives a parameter's bounds with the min and max cast to the parameter's own type.
	/// </summary>
	/// <typeparam name="TType">The value type of the parameter.</typeparam>
	public class TypedParameterBounds<TType> : ParameterBounds
		where TType : IComparable
	{
		internal TypedParameterBounds(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Gets the upper limit of this parameter.
		/// </summary>
		public new TType Max { get { return (TType)base.Max; } }

		/// <summary>
		/// Gets the lower limit of this parameter.
		/// </summary>
		public new TType Min { get { return (TType)base.Min; } }
	}
}
