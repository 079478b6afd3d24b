/*
 * Two subcodes, 1 and 2; default(CompilerUtilitiesSubcode) is zero and unnamed.
 */
namespace Garvaren.Automation1.Communication
{
    public enum CompilerUtilitiesSubcode : int
    {
        ProgramAutomationGetAutoIncludeFilePaths = 1,
        ProgramAutomationGetAutoImportFilePaths = 2,
    }
}
