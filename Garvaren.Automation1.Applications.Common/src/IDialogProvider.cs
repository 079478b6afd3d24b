using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// Specifies where a file resides relative to the PC running the <see langword="MachineApp"/> software.
    /// </summary>
    /// <remarks>
    /// These options are used to specify the <see langword="initialDirectory"/> and <see langword="fileSourceLocation"/> arguments
    /// to the <see cref="IDialogProvider.OpenFilesAsync()" qualifyHint="true"/>, <see cref="IDialogProvider.OpenFileAsync()" qualifyHint="true"/>, 
    /// and  <see cref="IDialogProvider.SaveFileAsync()" qualifyHint="true"/> methods.
    /// <para>
    /// See the documentation for DirectoryLocation 
    /// for more information.
    /// </para>
    /// </remarks>
    [System.Flags]
    public enum FileSourceLocation
    {
        /// <summary>
        /// The Controller option specifies that an operation occurs on a disk in the embedded controller.
        /// </summary>
        Controller = 0b0001,

        /// <summary>
        /// The ThisPC option specifies that an operation occurs on a disk on the PC.
        /// </summary>
        ThisPC = 0b0010
    }

    /// <summary>
    /// A <see langword="MachineApp"/> module can use this interface to open and save files,
    /// and to show modal dialog boxes. This interface is implemented by the <see langword="IFramework"/> instance,
    /// which is passed as a parameter to a module's constructor.
    /// </summary>
    public interface IDialogProvider
    {
        /// <summary>
        /// Shows a modal dialog box. MachineApp modules can use this method to show a dialog, typically an error, warning, or information message.
        /// This method will return immediately; meaning it will not wait for the user to close and dismiss the dialog. The return type is a task,
        /// and when awaited by the user, will return the typed <see cref="MessageBoxResult"/> (e.g. OK, Yes, No, etc). Use the 
        /// <see cref="UserMessageSeverity.Message"/> severity type to specify the information is <i>purely</i> informational. For example, 
        /// prompting the user for input, or getting a confirmation from the user before executing an action. See the <see cref="UserMessageSeverity"/> 
        /// enum class for details.
        /// </summary>
        /// <param name="message"><see cref="string"/> type that specifies the message the user reads when they see the dialog box.</param>
        /// <param name="caption"><see cref="string"/> type that specifies the title for the message box.</param>
        /// <returns><see cref="Task"/> type that contains <see cref="MessageBoxResult"/> type that specifies the result of the message box prompt after the user closes it.</returns>
        Task<MessageBoxResult> ShowModalDialogAsync(string message, string caption);

        /// <summary>
        /// Shows a modal dialog box. MachineApp modules can use this method to show a dialog, typically an error, warning, or information message.
        /// This method will return immediately; meaning it will not wait for the user to close and dismiss the dialog. The return type is a task,
        /// and when awaited by the user, will return the typed <see cref="MessageBoxResult"/> (e.g. OK, Yes, No, etc). Use the 
        /// <see cref="UserMessageSeverity.Message"/> severity type to specify the information is <i>purely</i> informational. For example, 
        /// prompting the user for input, or getting a confirmation from the user before executing an action. See the <see cref="UserMessageSeverity"/> 
        /// enum class for details.
        /// </summary>
        /// <param name="message"><see cref="string"/> type that specifies the message the user reads when they see the dialog box.</param>
        /// <param name="caption"><see cref="string"/> type that specifies the title for the message box.</param>
        /// <param name="severity"><see cref="UserMessageSeverity"/> type that specifies the message's severity.</param>
        /// <param name="buttons"><see cref="MessageBoxButton"/> type that specifies the set of buttons shown to the user in the message.</param>
        /// <returns><see cref="Task"/> type that contains <see cref="MessageBoxResult"/> type that specifies the result of the message box prompt after the user closes it.</returns>
        Task<MessageBoxResult> ShowModalDialogAsync(string message, string caption, UserMessageSeverity severity, MessageBoxButton buttons);
        
        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to open a file.
        /// </summary>
        /// <returns><see cref="string"/> type that contains the opened file's name and the directory. If the function returned without opening a file, <see langword="null"/> will be returned instead.</returns>
        Task<string> OpenFileAsync();

        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to open a file.
        /// </summary>
        /// <param name="initialDirectory"><see cref="string"/> type that specifies the initial directory.</param>
        /// <param name="fileSourceLocation"><see cref="FileSourceLocation"/> type that specifies whether the file is on the disk in the embedded controller (<see cref="FileSourceLocation.Controller"/>) or on the PC (<see cref="FileSourceLocation.ThisPC"/>).</param>
        /// <returns><see cref="string"/> type that contains the opened file's name and the directory. If the function returned without opening a file, <see langword="null"/> will be returned instead.</returns>
        /// <remarks>
        /// <para>
        /// See the documentation for DirectoryLocation 
        /// for more information about the directory locations.
        /// </para>
        /// </remarks>
        Task<string> OpenFileAsync(string initialDirectory, FileSourceLocation fileSourceLocation);

        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to open one or more files.
        /// </summary>
        /// <returns>An enumerable type containing one or more <seealso cref="string"/>s that each contain the full path to each file to open.</returns>
        Task<IEnumerable<string>> OpenFilesAsync();

        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to open one or more files.
        /// </summary>
        /// <returns>An enumerable type containing one or more <seealso cref="string"/>s that each contain the full path to each file to open.</returns>
        /// <param name="initialDirectory"><see cref="string"/> type that specifies the initial directory.</param>
        /// <param name="fileSourceLocation"><see cref="FileSourceLocation"/> type that specifies whether the file is on the disk in the embedded controller (<see cref="FileSourceLocation.Controller"/>) or on the PC (<see cref="FileSourceLocation.ThisPC"/>).</param>
        /// <param name="canChooseDirectory">Specifies whether the user can choose directories.</param>
        /// <remarks>
        /// <para>
        /// See the documentation for DirectoryLocation 
        /// for more information about the directory locations.
        /// </para>
        /// </remarks>
        Task<IEnumerable<string>> OpenFilesAsync(string initialDirectory, FileSourceLocation fileSourceLocation, bool canChooseDirectory);

        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to save a file.
        /// </summary>
        /// <returns><see cref="string"/> type that contains the saved file's name and the directory. If the function returned without opening a file, <see langword="null"/> will be returned instead.</returns>
        Task<string> SaveFileAsync();

        /// <summary>
        /// Shows the built-in <see langword="MachineApp"/> dialog to provide the ability to save a file.
        /// </summary>
        /// <param name="defaultFileName"><see cref="string"/> type that specifies the default file name to pre-fill into the save file dialog.</param>
        /// <param name="initialDirectory"><see cref="string"/> type that specifies the initial directory.</param>
        /// <param name="fileSourceLocation"><see cref="FileSourceLocation"/> type that specifies whether the file is on the disk in the embedded controller (<see cref="FileSourceLocation.Controller"/>) or on the PC (<see cref="FileSourceLocation.ThisPC"/>).</param>
        /// <returns><see cref="string"/> type that contains the saved file's name and the directory. If the function returned without opening a file, <see langword="null"/> will be returned instead.</returns>
        /// <remarks>
        /// <para>
        /// See the documentation for DirectoryLocation 
        /// for more information about the directory locations.
        /// </para>
        /// </remarks>
        Task<string> SaveFileAsync(string defaultFileName, string initialDirectory, FileSourceLocation fileSourceLocation);
    }
}
