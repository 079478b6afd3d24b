using System;

namespace Garvaren.Common.Collections
{
    public interface INamedMaskableConstantCollection<TObject, TName, TMask> 
        : INamedMaskedConstantCollection<TObject, TName, TMask>
        where TName : IComparable
    {
        /// <summary>
        /// Setting the mask raises MaskChanged.
        /// </summary>
        TMask Mask { get; set; }

        /// <summary>
        /// This event is fired when the mask for this collection changes.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler MaskChanged;

        INamedMaskableConstantCollection<TObject, TName, TMask> Remask( TMask mask );
    }
}
