using System;

namespace Garvaren.Common.Collections
{
    public interface INamedMaskedConstantCollection<TObject, TName, TMask> : INamedConstantCollection<TObject, TName> 
        where TName : IComparable
    {
        TMask Mask
        {
            get;
        }
        /// <summary>
        /// This property gets the value associated with the specified mask.
        /// </summary>
        TObject this[TMask mask] { get; }

        /// <summary>
        /// A new collection is returned, and this one keeps its mask.
        /// </summary>
        INamedMaskedConstantCollection<TObject, TName, TMask> Remask( TMask mask );
    }
}
