namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// Ordered according to <see cref="AerBaseLibDSP.h">AerBaseLibDSP.h</see> definitions.
    /// </summary>
    internal enum TypeCast
    {
        /// <summary>
        /// No type cast.
        /// </summary>
        [CustomDisplayName("None")]
        None = 0,

        /// <summary>
        /// Signed 32-bit integer.
        /// </summary>
        [CustomDisplayName("Int32")]
        Int32 = 1,

        /// <summary>
        /// Signed 32-bit integer.
        /// </summary>
        [CustomDisplayName("DInt")]
        DInt = 2,

        /// <summary>
        /// Unsigned 32-bit integer.
        /// </summary>
        [CustomDisplayName("UInt32")]
        UInt32 = 3,

        /// <summary>
        /// Unsigned 32-bit integer.
        /// </summary>
        [CustomDisplayName("UDInt")]
        UDInt = 4,

        /// <summary>
        /// Unsigned 32-bit integer.
        /// </summary>
        [CustomDisplayName("DWord")]
        DWord = 5,

        /// <summary>
        /// Signed 16-bit integer.
        /// </summary>
        [CustomDisplayName("Int16")]
        Int16 = 6,

        /// <summary>
        /// Signed 16-bit integer.
        /// </summary>
        [CustomDisplayName("Int")]
        Int = 7,

        /// <summary>
        /// Unsigned 16-bit integer.
        /// </summary>
        [CustomDisplayName("UInt16")]
        UInt16 = 8,

        /// <summary>
        /// Unsigned 16-bit integer.
        /// </summary>
        [CustomDisplayName("UInt")]
        UInt = 9,

        /// <summary>
        /// Unsigned 16-bit integer.
        /// </summary>
        [CustomDisplayName("Word")]
        Word = 10,

        /// <summary>
        /// Signed 8-bit integer.
        /// </summary>
        [CustomDisplayName("Int8")]
        Int8 = 11,

        /// <summary>
        /// Signed 8-bit integer.
        /// </summary>
        [CustomDisplayName("SInt")]
        SInt = 12,

        /// <summary>
        /// Unsigned 8-bit integer.
        /// </summary>
        [CustomDisplayName("UInt8")]
        UInt8 = 13,

        /// <summary>
        /// Unsigned 8-bit integer.
        /// </summary>
        [CustomDisplayName("USInt")]
        USInt = 14,

        /// <summary>
        /// Unsigned 8-bit integer.
        /// </summary>
        [CustomDisplayName("Byte")]
        Byte = 15,

        /// <summary>
        /// Unsigned integer with bit address included.
        /// </summary>
        [CustomDisplayName("Bit")]
        Bit = 16,

        /// <summary>
        /// Unsigned integer with bit address included.
        /// </summary>
        [CustomDisplayName("Bool")]
        Bool = 17,

        /// <summary>
        /// 64-bit double floating point.
        /// </summary>
        [CustomDisplayName("Double")]
        Double = 18,

        /// <summary>
        /// 64-bit double floating point.
        /// </summary>
        [CustomDisplayName("LReal")]
        LReal = 19,

        /// <summary>
        /// Single floating point (partial support).
        /// </summary>
        [CustomDisplayName("Single")]
        Single = 20,

        /// <summary>
        /// Single floating point (partial support).
        /// </summary>
        [CustomDisplayName("Real")]
        Real = 21,
    }
}
