/*
 * Lists 17 fieldbus error locations numbered 1 through 17 without gaps. No member holds 0, so the
 * default value of this type has no name and Enum.IsDefined reports false for it.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FieldbusErrorErrorLocation : int
    {
        PciLookupFail = 1,
        PciInvalidAddress = 2,
        InvalidFieldbusType = 3,
        PollingThreadFail = 4,
        InvalidFieldbusHandle = 5,
        FieldbusLogFileNotFound = 6,
        FieldbusTooManyCards = 7,
        FieldbusStartupFailed = 8,
        FieldbusOutOfBounds = 9,
        FieldbusInvalidEtherCatConfigFile = 10,
        FieldbusConfigFileNotFound = 11,
        FieldbusIoBadCardNum = 12,
        FieldbusTooManyMappings = 13,
        FieldbusTypeMismatch = 14,
        FieldbusDuplicateCardId = 15,
        FieldbusMappingNoDevice = 16,
        NetworkTimeout = 17,
    }
}
