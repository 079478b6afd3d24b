/*
 * Declares the internal contracts the library codes against: axis access, running AeroScript text,
 * queuing commands, compiling, reading controller configuration, resolving relative files, looking
 * up parameters and reading status. Only signatures are declared here, so callers depend on these
 * shapes and not on any implementing class.
 */
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    internal interface IAxisCollectionProvider
    {
        AxisCollection Axes { get; }
    }

    /// <summary>
    /// Every operation comes in three forms: with no task, with a task name, or with a task index.
    /// The ExecuteAndReturn variants differ only in the C# type of the result: int for an axis,
    /// long for an integer, double for a real, and string.
    /// </summary>
    internal interface ICommandExecuter
    {
        void Execute(string stringAeroScript);
        void Execute(string stringAeroScript, int executionTaskIndex);
        void Execute(string stringAeroScript, string executionTaskName);
        int ExecuteAndReturnAeroScriptAxis(string stringAeroScript);
        int ExecuteAndReturnAeroScriptAxis(string stringAeroScript, string executionTaskName);
        int ExecuteAndReturnAeroScriptAxis(string stringAeroScript, int executionTaskIndex);
        long ExecuteAndReturnAeroScriptInteger(string stringAeroScript);
        long ExecuteAndReturnAeroScriptInteger(string stringAeroScript, string executionTaskName);
        long ExecuteAndReturnAeroScriptInteger(string stringAeroScript, int executionTaskIndex);
        double ExecuteAndReturnAeroScriptReal(string stringAeroScript);
        double ExecuteAndReturnAeroScriptReal(string stringAeroScript, string executionTaskName);
        double ExecuteAndReturnAeroScriptReal(string stringAeroScript, int executionTaskIndex);
        string ExecuteAndReturnAeroScriptString(string stringAeroScript);
        string ExecuteAndReturnAeroScriptString(string stringAeroScript, string executionTaskName);
        string ExecuteAndReturnAeroScriptString(string stringAeroScript, int executionTaskIndex);
    }

    /// <summary>
    /// Each file-based method has an overload that also takes numberOfLinesPerCommand, in addition
    /// to the one that takes only the path.
    /// </summary>
    internal interface ICommandQueue
    {
        void Execute(string stringAeroScript);
        void ExecuteFromMdkFile(string mdkFilePath);
        void ExecuteFromMdkFile(string mdkFilePath, int numberOfLinesPerCommand);
        void ExecuteFromControllerFile(string controllerFilePath);
        void ExecuteFromControllerFile(string controllerFileName, int numberOfLinesPerCommand);
    }

    /// <summary>
    /// All three entry points yield the same CompiledAeroScript type, whether the source is a
    /// controller file or program or library text.
    /// </summary>
    internal interface ICompiler
    {

        CompiledAeroScript CompileControllerFile(string controllerFileName);
        CompiledAeroScript CompileTextAsProgram(string textAeroScriptProgramSource);
        CompiledAeroScript CompileTextAsLibrary(string textAeroScriptLibrarySource);
    }

    /// <summary>
    /// Four members share the CalibrationFile type, so only the property chosen tells which
    /// calibration a caller gets.
    /// </summary>
    internal interface IControllerConfiguration
    {
        Configuration<ControllerName> ControllerName { get; }
        Configuration<ConfiguredParameters> Parameters { get; }
        Configuration<ConfiguredHyperWireCard> HyperWireCard { get; }
        Configuration<CalibrationFile> Calibration1DFile { get; }
        Configuration<CalibrationFile> Calibration2DFile { get; }
        Configuration<CalibrationFile> Galvo2DCalibrationFile { get; }
        Configuration<CalibrationFile> GalvoPowerCorrectionFile { get; }
    }

    internal interface IFileResolver
    {
        /// <summary>
        /// Returns the file's bytes and reports the resolved name through fullFileName.
        /// </summary>
        byte[] ReadBytesRelative(string baseFileName, string relativeFileName, out string fullFileName);
    }

    /// <summary>
    /// A parameter can be reached through the full list, by its string name, or by its numeric id.
    /// </summary>
    internal interface IParameterCategory
    {
        IReadOnlyList<Parameter> AllParameters { get; }
        Parameter this[string parameterName] { get; }
        Parameter GetByNumericId(int parameterId);
    }

    internal interface IStatus
    {
        StatusItemResults GetStatusItems(StatusItemConfiguration statusItemConfiguration);
    }

}
