using System;
namespace Garvaren.Common
{
	/// <summary>
	/// Provides an interface for accessing values associated with a 
	/// property-like object that has a name. 
	/// </summary>
    public interface INamed<TName> where TName : IComparable
    {
        /// <summary>
        /// This property gets the name of the configuration item.
        /// </summary>
        TName Name { get; }
    }
}
