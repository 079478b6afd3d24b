namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of internal task errors.
    /// </summary>
    internal enum TaskInternalErrorErrorLocation
    {
        /// <summary>
        /// Internal system error.
        /// </summary>
        TaskInternalError2 = 1,

        /// <summary>
        /// Internal system error.
        /// </summary>
        TaskInternalError3 = 2,

        /// <summary>
        /// Unrecognized execution instruction.
        /// </summary>
        TaskInternalError4 = 3,

        /// <summary>
        /// Improper use of custom statements.
        /// </summary>
        TaskInternalError5 = 4,

        /// <summary>
        /// System error.
        /// </summary>
        TaskInternalError6 = 5,

        /// <summary>
        /// Bad call execution statement.
        /// </summary>
        TaskInternalError7 = 6,

        /// <summary>
        /// Bad assignment statement execution.
        /// </summary>
        TaskInternalError8 = 7,

        /// <summary>
        /// Bad if execution statement.
        /// </summary>
        TaskInternalError9 = 8,

        /// <summary>
        /// Bad goto execution statement.
        /// </summary>
        TaskInternalError10 = 9,

        /// <summary>
        /// Loop statement processing error.
        /// </summary>
        TaskInternalError11 = 10,

        /// <summary>
        /// Bad command line execution statement.
        /// </summary>
        TaskInternalError12 = 11,

        /// <summary>
        /// Can not return to ASC from C task.
        /// </summary>
        TaskInternalError13 = 12,

        /// <summary>
        /// Task not cycling.
        /// </summary>
        TaskInternalError14 = 13,

        /// <summary>
        /// Illegal instruction pointer.
        /// </summary>
        TaskInternalError15 = 14,

        /// <summary>
        /// Unrecognized data type.
        /// </summary>
        TaskInternalError16 = 15,

        /// <summary>
        /// Mismatch between instruction code and data type.
        /// </summary>
        TaskInternalError17 = 16,

        /// <summary>
        /// String table overflow.
        /// </summary>
        TaskInternalError18 = 17,

        /// <summary>
        /// Framing return code mismatch.
        /// </summary>
        TaskInternalError19 = 18,

        /// <summary>
        /// Error creating in-line command.
        /// </summary>
        TaskInternalError20 = 19,

        /// <summary>
        /// Communications error writing to command channel.
        /// </summary>
        TaskInternalError21 = 20,

        /// <summary>
        /// LinkTo statement label not found.
        /// </summary>
        TaskInternalError24 = 21,

        /// <summary>
        /// External task process failed to launch.
        /// </summary>
        TaskInternalError25 = 22,

        /// <summary>
        /// No program is found in the called C task file.
        /// </summary>
        TaskInternalError26 = 23,

        /// <summary>
        /// Internal system error.
        /// </summary>
        TaskInternalError27 = 24,

        /// <summary>
        /// Error in communication between CLI processes.
        /// </summary>
        TaskInternalError29 = 25,

        /// <summary>
        /// Invalid alarm input restart is commanded.
        /// </summary>
        TaskInternalError31 = 26,

        /// <summary>
        /// IF/ELSE.eq.0 statement specifies a destination outside the range of the program.
        /// </summary>
        TaskInternalError32 = 27,

        /// <summary>
        /// IF/ELSE.gt.0 statement specifies a destination outside the range of the program.
        /// </summary>
        TaskInternalError33 = 28,
    }
}
