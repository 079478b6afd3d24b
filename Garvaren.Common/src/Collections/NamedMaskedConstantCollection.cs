using System;

namespace Garvaren.Common.Collections
{
    /// <summary>
    /// Bit n of the mask selects the object at index n. The mask is unboxed to int, so TMask must
    /// be int or an enum based on int, or the cast throws InvalidCastException.
    /// </summary>
    public class NamedMaskedConstantCollection<TObject, TName, TMask> : NamedConstantCollection<TObject, TName>,
        INamedMaskedConstantCollection<TObject, TName, TMask> 
        where TObject : INamed<TName> 
        where TName : IComparable
    {
        #region Private Data Members

        /// <summary>
        /// This member contains the mask selecting the visible objects.
        /// </summary>
        private TMask objectMask;

        #endregion////////////////////////////////////////////////// Data Members//
        #region Constructors
		
		/// <summary>
		/// Default constructor for a new (empty) collection.
		/// </summary>
        public NamedMaskedConstantCollection()
            : base()
        {
            this.objectMask = default(TMask);
        }
        /// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
        public NamedMaskedConstantCollection( TObject[] objects ) : base( objects )
        {
            // Each non-null object gets its bit, so [a, null, c] gives 0b101 = 5. From index 32
            // on, the bit has shifted out to zero, so those objects are never selected.
            int _mask = 0;
            int _index = 0;
            int _bit = 1;
            while ( _index < objects.Length )
            {
                if ( objects[_index] != null )
                {
                    _mask |= _bit;
                }

                _index++;
                _bit <<= 1;
            }

            objectMask = (TMask)(object)_mask;
        }
        /// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
        public NamedMaskedConstantCollection( TObject[] objects, TMask mask ) : 
            base( objects )
        {
            // The mask is kept as given, even if it selects null slots or bits beyond the array.
            objectMask = mask;
        }
        #endregion////////////////////////////////////////////////// Constructors//
		#region Protected Properties

        /// <summary>
        /// This property contains the mask of the collection. This property
        /// is provided for internal use and derivation.
        /// </summary>
        protected TMask ObjectMask
        {
            get
            {
                return objectMask;
            }
            set
            {
                objectMask = value;
            }
        }
		/// <summary>
		/// This property contains the objects held in the collection. This property
		/// is provided for internal use and derivation.
		/// </summary>
		protected override TObject[] Objects
		{
			get
			{
                // A fresh array of full length is built on each read, with unselected slots left
                // null. Indices stay aligned with the stored array, and writes into the result
                // never reach the stored objects.
                TObject[]   _objects = base.Objects;
                TObject[]   _retval = new TObject[_objects.Length];
                int         _mask = (int)(object)this.objectMask;
                int         _index = 0;
                int         _bit = 1;

                //  this skips over objects that don't exist in the mask, leaving an incomplete set.
                while ( _index < _objects.Length )
                {
                    if ( ( _mask & _bit ) != 0 )
                    {
                        _retval[_index] = _objects[_index];
                    }

                    _index++;
                    _bit <<= 1;
                }
                
                return _retval;
			}
			set
			{
                // This replaces the whole stored array, and the mask is left as it was.
                base.Objects = value;
			}
		}
        /// <summary>
		/// This property contains the objects held in the collection. This property
		/// is provided for internal use and derivation.
		/// </summary>
		protected TObject[] AllObjects
		{
			get
			{
                return base.Objects;
			}
		}
        #endregion////////////////////////////////////////////////// Protected Properties//

		#region INamedConstantCollection Members

		public virtual TObject this[TMask mask]
		{
			get
			{
                int 		_bit = 1;
                int         _mask = (int)(object)mask;
                TObject _retval = default(TObject);

                // A zero mask reads slot 0 through this collection's own mask, so it yields null
                // unless bit 0 of that mask is set. An empty collection throws.
                if ( _mask == 0 )
                {
                    _retval = base[0];
                }
                else
                {
                    // Bits at or above Capacity are never examined, so a mask selecting only such
                    // bits returns default(TObject).
                    for ( int _index = 0; _index < this.Capacity; _index++ )
                    {
                        if ( ( _mask & _bit ) != 0 )
                        {
                            //  make sure that only this bit was set in the mask
                            if ( ( _mask & ~_bit ) != 0 )
                            {
                                throw new InvalidOperationException( "Only one object is allowed to be selected in the mask" );
                            }

                            // The lookup again goes through this collection's own mask, so an
                            // index it does not select returns null.
                            _retval = this[_index];
                            break;
                        }
                        
                        _bit <<= 1;
                    }
                }

                return _retval;
			}
		}

		#endregion

        #region INamedMaskedConstantCollection<TObject,TName,TMask> Members

        public virtual INamedMaskedConstantCollection<TObject, TName, TMask> Remask( TMask mask )
        {
            // The masked array is passed, so objects outside the current mask are null in the new
            // collection whatever the new mask is.
            return new NamedMaskedConstantCollection<TObject, TName, TMask>( this.Objects, mask );
        }

        #endregion


        #region INamedMask Members


        public virtual TMask Mask
        {
            get
            {
                return objectMask;
            }
        }

        /// <summary>
        /// The old mask is replaced, not combined, but the masked objects are carried over. So old
        /// mask 0b011 with new mask 0b110 leaves only index 1 visible.
        /// </summary>
        public static NamedMaskedConstantCollection<TObject, TName, TMask> operator &( NamedMaskedConstantCollection<TObject, TName, TMask> value, TMask mask )
        {
            return new NamedMaskedConstantCollection<TObject,TName,TMask>(value.Objects, mask);
        }

        #endregion
    }
}
