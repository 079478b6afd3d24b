using System;

namespace Garvaren.Common.Collections
{
    public class NamedMaskableConstantCollection<TObject, TName, TMask> 
        : NamedMaskedConstantCollection<TObject, TName, TMask>,
            INamedMaskableConstantCollection<TObject, TName, TMask>
        where TObject : INamed<TName> 
        where TName : IComparable
    {
        #region INamedMaskedConstantCollection<TObject,TName,TMask> Members
        
        /// <summary>
        /// AllObjects is passed, so only the new mask decides visibility. Called through a
        /// NamedMaskedConstantCollection or INamedMaskedConstantCollection reference, the base
        /// Remask runs instead.
        /// </summary>
        public INamedMaskableConstantCollection<TObject, TName, TMask> Remask( TMask mask )
        {
            return new NamedMaskableConstantCollection<TObject, TName, TMask>( this.AllObjects, mask );
        }

        #endregion
        #region Constructors
		
		/// <summary>
		/// Default constructor for a new (empty) collection.
		/// </summary>
        public NamedMaskableConstantCollection()
        {
        }
        /// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
        public NamedMaskableConstantCollection( TObject[] objects )
            : base( objects )
        {
        }
        /// <summary>
		/// Creates a new collection from an array of already known objects.
		/// </summary>
		/// <param name="objects">
		/// The initial array of objects.
		/// </param>
        public NamedMaskableConstantCollection( TObject[] objects, TMask mask )
            : base( objects, mask )
        {
        }
        #endregion////////////////////////////////////////////////// Constructors//

        #region INamedValue Members

        public virtual TMask Mask
        {
            get
            {
                return ObjectMask;
            }
            set
            {
                // The mask is stored before the event is raised, so handlers read the new value.
                // The event fires even when the value is unchanged.
                ObjectMask = value;

                //  if there are any, notify the listeners of the change
                if ( MaskChanged != null )
                {
                    MaskChanged( this, new System.ComponentModel.PropertyChangedEventArgs( "Mask" ) );
                }
            }
        }

        /// <summary>
        /// This event is fired when the mask for this collection changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler MaskChanged;
        #endregion
    }
}
