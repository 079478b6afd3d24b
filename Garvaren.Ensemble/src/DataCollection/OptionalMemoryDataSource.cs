using System;
using System.ComponentModel;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Available optional data sources.
    /// </summary>
    public enum OptionalMemoryDataSource
    {
        /// <summary>
        /// Unknown case, most likely uninitalized.
        /// </summary>
        None = 0,    
        /// <summary>
        /// This is a source of only integers data.
        /// </summary>
        [CustomDisplayName("Integer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Integer = 30,
        /// <summary>
        /// This is a source of only float data.
        /// </summary>
        [CustomDisplayName("Float")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Float = 31,
        /// <summary>
        /// This is a source of only double data.
        /// </summary>
        [CustomDisplayName("Double")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Double = 32,           
        /// <summary>
        /// This is a source of only byte data.
        /// </summary>
        [CustomDisplayName("Byte")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Byte = 47,           
        /// <summary>
        /// This is a source of only short data.
        /// </summary>
        [CustomDisplayName("Short")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Short = 48,   
    }
}
