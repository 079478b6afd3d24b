using System;
using System.Collections;
using System.Collections.Generic;

namespace Garvaren.Common.Collections
{
    /// <summary>
    /// Every Add, Remove and Clear replaces Objects with a new array, so the array given to the
    /// constructor stops being shared after the first change.
    /// </summary>
    public class NamedCollection<TObject, TName> : NamedConstantCollection<TObject,TName>, INamedCollection<TObject,TName> 
        where TObject : INamed<TName> 
        where TName : IComparable
	{
		#region Constructors
		
		/// <summary>
		/// Default constructor for a new (empty) collection.
		/// </summary>
		public NamedCollection() :
			base()
		{
		}
        /// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
		public NamedCollection( TObject[] objects ) : 
            base( objects )
		{
		}
        /// <summary>
        /// Creates a new collection from an enumerable list of objects.
        /// </summary>
        /// <param name="objects">
        /// Ienumerable list of objects.
        /// </param>
        public NamedCollection(IEnumerable<TObject> objects) :
            base(new List<TObject>(objects).ToArray())
        {
        }
		#endregion////////////////////////////////////////////////// Constructors//
        #region INamedCollection<TObject,TName> Members
        
        /// <summary>
        /// Later objects shift down one index. An index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Remove( int index )
        {
            //  create a list from the array
            List<TObject>   _list = new List<TObject>( this.Objects );

            //  remove the object from the list
            _list.RemoveAt( index );

            //  return the list to the object array
            this.Objects = _list.ToArray();
        }

        public virtual void Remove( TName name )
        {
            List<int>   _indices = new List<int>();

            //  go through the list; check each item to see if the name matches 
            //  that of the one we are searching for
            for ( int i = 0; i < Objects.Length; i++ )
            {
                // Equals is used here while the name indexer uses CompareTo, and every matching
                // index is collected, so duplicates are all removed.
                if ( Objects[i] != null && Objects[i].Name.Equals( name ) )
                {
                    _indices.Add( i );
                }
            }

            //  go through all the indices. because the list will shrink each time we 
            //  remove, we remove them from the highest index down so that the 
            //  remaining indices stay valid.
            _indices.Reverse();
            foreach ( int _index in _indices )
            {
                this.Remove( _index );
            }
        }

        /// <summary>
        /// List.Remove drops only the first equal object. With no match the contents stay the same,
        /// but the array is still replaced.
        /// </summary>
        public virtual void Remove( TObject obj )
        {
            //  create a list from the array
            List<TObject> _list = new List<TObject>( this.Objects );

            //  remove the object from the list
            _list.Remove( obj );

            //  return the list to the object array
            this.Objects = _list.ToArray();
        }

        /// <summary>
        /// The object is appended at the end, so Capacity grows by one. A duplicate name is
        /// accepted, but lookup by name still returns the earlier one.
        /// </summary>
        public virtual void Add( TObject obj )
        {
            //  create a list from the array
            List<TObject> _list = new List<TObject>( this.Objects );

            //  add the object to the list
            _list.Add( obj );

            //  return the list to the object array
            this.Objects = _list.ToArray();
        }

        public virtual void Clear()
        {
            //  just set the object array to be empty.
            this.Objects = new TObject[0];
        }
        #endregion

        #region INamedConstantCollection<TObject,TName> Members

        /// <summary>
        /// This hides the base indexer to add a setter, and the getter behaves the same as the base
        /// one.
        /// </summary>
        new public virtual TObject this[int index]
		{
			get 
			{
                return base[index];
			}
			set
			{
                // The slot is written in place. Assigning null lowers Count but keeps Capacity,
                // and enumeration then skips that slot.
                this.Objects[index] = value;
			}
		}
		#endregion
	}
}
