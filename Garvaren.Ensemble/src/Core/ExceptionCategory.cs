/*
 * Names 32 exception categories, numbered without gaps from Root at 0 to InternalUpstreamHandlers
 * at 31.
 */
using System;

namespace Garvaren.Ensemble.Core
{
    /// <summary>
    /// Every value is written out, so members can be added or moved without renumbering the others.
    /// </summary>
    internal enum ExceptionCategory
    {
        Root = 0,
        SoftwareEnvironment = 1,
        Network = 2,
        Connection = 3,
        Setup = 4,
        IO = 5,
        FileIO = 6,
        AccessFailure = 7,
        InvalidFormat = 8,
        CalFile = 9,
        CamFile = 10,
        Controller = 11,
        Communication = 12,
        LostCommunications = 13,
        Parameter = 14,
        InvalidValue = 15,
        Task = 16,
        Load = 17,
        Debug = 18,
        Step = 19,
        Variables = 20,
        DataCollection = 21,
        FileSystem = 22,
        Callbacks = 23,
        ExecuteCommand = 24,
        CustomerPluginImage = 25, 
        AeroBasic = 26,
        Console = 27,
        CoreLibrary = 28,
        CommLibrary = 29,
        Interchip = 30,
        InternalUpstreamHandlers = 31,
    }
}
