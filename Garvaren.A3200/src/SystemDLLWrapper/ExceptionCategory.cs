/*
 * Numbers 29 exception categories from 0 to 28 with no gaps, so every int in that range casts to a
 * named member and no other int does. Root holds 0 and is therefore the default value.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum ExceptionCategory : int
    {
        Root = 0,
        SoftwareEnvironment = 1,
        IO = 2,
        FileIO = 3,
        AccessFailure = 4,
        InvalidFormat = 5,
        Controller = 6,
        Configuration = 7,
        ConfigCommunication = 8,
        Communication = 9,
        LostCommunications = 10,
        Parameter = 11,
        InvalidValue = 12,
        DataCollection = 13,
        Program = 14,
        Callbacks = 15,
        Motion = 16,
        Task = 17,
        AeroBasic = 18,
        CommunicationService = 19,
        CoreLibrary = 20,
        FirmwareLoader = 21,
        Console = 22,
        Miscellaneous = 23,
        Galvo = 24,
        Warning = 25,
        Internal = 26,
        Fieldbus = 27,
        UserDefined = 28,
    }
}
