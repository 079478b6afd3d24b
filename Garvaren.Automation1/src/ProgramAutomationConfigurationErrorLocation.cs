/*
 * Defines nine int codes, 1 through 9 without gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0108
    /// </remarks>
    public enum ProgramAutomationConfigurationErrorLocation : int
    {
        /// <summary>
        /// Values 1 to 3 name missing sections and values 4 and 5 name invalid ones. Programs come
        /// before libraries in both runs.
        /// </summary>
        ProgramAutomationFileMissingProgramAutomationSection = 1,
        ProgramAutomationFileMissingProgramsSection = 2,
        ProgramAutomationFileMissingLibrariesSection = 3,
        ProgramAutomationFileInvalidProgramsSection = 4,
        ProgramAutomationFileInvalidLibrariesSection = 5,
        ProgramAutomationFileInvalidAutomationMode = 6,
        ProgramAutomationFileInvalidTask = 7,
        ProgramAutomationFileDuplicateTask = 8,
        ProgramAutomationFileMissingPath = 9
    }
}
