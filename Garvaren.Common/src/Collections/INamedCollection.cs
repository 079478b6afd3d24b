using System;

namespace Garvaren.Common.Collections
{
    /// <summary>
    /// This class provides an interface for any collection, including functions to change 
    /// the content of the collection.
    /// </summary>
    /// <typeparam name="TObject"></typeparam>
    /// <typeparam name="TName"></typeparam>
    public interface INamedCollection<TObject, TName> : INamedConstantCollection<TObject, TName> 
        where TObject : INamed<TName> 
        where TName : IComparable
    {
        #region INamedConstantCollection<TObject,TName> Members
        
        /// <summary>
        /// The indexers are redeclared with new so that the int indexer can gain a setter.
        /// </summary>
        new TObject this[ TName name ]
        {
            get;
        }

        new TObject this[ int index ]
        {
            get;
            // The setter replaces the object at an existing position. It never grows the
            // collection.
            set;
        }

        #endregion
        /// <summary>
        /// This function removes an object from the list based on the object index.
        /// </summary>
        /// <param name="index">The index of the object to remove.</param>
        void Remove( int index );
        /// <summary>
        /// This function removes the objects from the list that have the given name.
        /// </summary>
        /// <param name="name">The name of the object to remove.</param>
        void Remove( TName name );
        /// <summary>
        /// This function removes an object from the list based on the object.
        /// </summary>
        /// <param name="object">The object to remove from the list.</param>
        void Remove( TObject @object );
        /// <summary>
        /// This function adds an object to the list.
        /// </summary>
        /// <param name="object"></param>
        void Add( TObject @object );
        /// <summary>
        /// This function clears the entire list.
        /// </summary>
        void Clear();
    }
}
