/*
 * Ten fieldbus map error locations, numbered from 1 to 10 without gaps. An int outside that range
 * casts to a value with no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FieldbusMapErrorLocation : int
    {
        InvalidFieldbusMapHandle = 1,
        InvalidFieldbusMapFile = 2,
        InvalidFieldbusMapData = 3,
        ErrorSavingFieldbusMap = 4,
        InvalidBitAddressUsage = 5,
        FieldbusMappingTooLarge = 6,
        FieldbusMapDefinesFail = 7,
        InvalidFieldbusMappingType = 8,
        FieldbusMapMisalignment = 9,
        FieldbusAddressOutOfBounds = 10,
    }
}
