using System;
using System.Collections;
using System.Collections.Generic;

namespace Garvaren.Common.Collections
{
	/// <summary>
	/// This class implements a collection of named constant objects.
	/// </summary>
	public class NamedConstantCollection<TObject, TName> : INamedConstantCollection<TObject,TName> where TObject : INamed<TName> where TName : IComparable
	{
		#region Private Data Members

		/// <summary>
		/// This member contains the list of objects.
		/// </summary>
		private	TObject[]	objects = new TObject[0];
		
		#endregion////////////////////////////////////////////////////// Data Members//
		#region Constructors
		
		/// <summary>
		/// Default constructor for a new (empty) collection.
		/// </summary>
		public NamedConstantCollection()
		{
		}

		/// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
		public NamedConstantCollection( TObject[] objects )
		{
			// The array is stored by reference, not copied, so later writes to the caller's array
			// show through this collection.
			this.objects = objects;
		}	
		#endregion////////////////////////////////////////////////////// Constructors//
		#region Properties

		/// <summary>
		/// This property contains the objects held in the collection. This property
		/// is provided for internal use and derivation.
		/// </summary>
		protected virtual TObject[] Objects
		{
			get
			{
				return objects;
			}
			set
			{
				objects = value;
			}
		}
		/// <summary>
		/// This property gets the object that contains the specified name.
		/// </summary>
		public virtual TObject this[TName name]
		{
			get
			{
				// find the list member with the specified name and 
				// return it
				foreach ( TObject _obj in Objects )
				{
					if ( _obj != null )
					{
						// The first non-null object whose name compares equal wins, so later
						// objects with a duplicate name are never reached by name.
						if ( _obj.Name.CompareTo(name) == 0 )
						{
							return _obj;
						}
					}
				}
				// No match gives default(TObject), which is null for reference types, rather than
				// an exception.
				return default(TObject);
			}
		}
		/// <summary>
		/// This property gets the object at the specified index.
		/// </summary>
		public virtual TObject this[int index]
		{
			get
			{
				// This is the raw slot, so it may be null, and an index at or past Capacity throws
				// IndexOutOfRangeException.
				return Objects[index];
			}
		}

		/// <summary>
		/// This property gets the number of objects in the collection.
		/// </summary>
		public virtual int Count
		{
			get
			{
				// Only non-null slots are counted, so an array of 4 with one null slot gives Count
				// 3 and Capacity 4.
				int _count = 0;
				foreach ( TObject _object in Objects )
				{
					if ( _object != null )
						_count++;
				}
				return _count;
			}
		}

		/// <summary>
		/// This property gets the number of places for objects in the list.
		/// </summary>
		public virtual int Capacity
		{
			get
			{
				return this.Objects.Length;
			}
		}

        #endregion
		#region IEnumerable Interface
		
		/// <summary>
		/// Null slots are skipped, so the position of an item in the enumeration can differ from
		/// its index.
		/// </summary>
		public virtual IEnumerator<TObject> GetEnumerator()
		{
			foreach ( TObject _object in Objects )
			{
				if ( _object != null )
				{
					yield return _object;
				}
			}
		}
		#endregion//////////////////////////////////////////////////// IEnumerable Interface//

		#region IEnumerable Interface

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		#endregion//////////////////////////////////////////////////// IEnumerable Interface//
	}
}
