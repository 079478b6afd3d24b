/*
 * Defines eighteen int codes from 1 to 19 for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xE8
    /// </remarks>
    public enum ProgramLoadingErrorErrorLocation : int
    {
        ProgramAssociated = 1,
        ProgramNotAssociated = 2,
        ProgramAssociated2 = 3,
        ImmediateAlreadyExecuting = 4,
        ProgramNameExists = 5,
        ProgramListFull = 6,
        ProgramNotAllocated = 7,
        ProgramQueueJumpOutOfRange = 8,
        /// <summary>
        /// Value 9 is unassigned, so the numbering jumps from 8 to 10, and a cast of 9 gives an
        /// unnamed value.
        /// </summary>
        ProgramLastLineIndex = 10,
        WrongTaskState = 11,
        ImmediateTooManyLines = 12,
        TaskIsStopping = 13,
        ObjectFileMalformed = 14,
        SyncFunctionCallTooManyArguments = 15,
        AttemptedLibraryAssociate = 16,
        AttemptedLibraryUnload = 17,
        DuplicateLibraryFunction = 18,
        NameTooLong = 19
    }
}
