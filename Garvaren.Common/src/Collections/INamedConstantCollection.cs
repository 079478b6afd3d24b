using System;
using System.Collections.Generic;
namespace Garvaren.Common.Collections
{
	/// <summary>
	/// This interface defines the standard methods for accessing a collection of 
	/// values. 
	/// 
	/// For the collection to be enumerated correctly, the List must not be 
	/// modified during enumeration. The collection can: be modified, provided 
	/// the collection can grow to hold the additional items without samller 
    /// items being moved around, and the object at each index keeps its same position.
    /// 
    /// Due to the nature of the object customization within the collection, the methods 
    /// for changing the collection are not defined. If this level of customization is 
    /// required, use the INamedCollection{TObject, TName} which allows changing the 
    /// list contents.
	/// </summary>
	/// <typeparam name="TName">
	/// The name type. This is the acceptable type for retrieving objects by name 
	/// index.
	/// </typeparam>
	public interface INamedConstantCollection<TObject, TName> : IEnumerable<TObject> where TName : IComparable
	{
		/// <summary>
		/// This property gets the value associated with the specified name.
		/// </summary>
		TObject this[TName name] { get; }
		/// <summary>
		/// This property gets the value associated with the specified index.
		/// </summary>
		TObject this[int index] { get; }
        /// <summary>
        /// This property returns the number of non-null items in the list. This may be different from 
        /// Capacity.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// This property returns the number of values that can fit in the buffer without expanding the 
        /// collection. The actual number of set values may be smaller.
        /// 
        /// This method is provided for external objects to obtain this information.
        /// </summary>
        int Capacity { get; }
	}
}
