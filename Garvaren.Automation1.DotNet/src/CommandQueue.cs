/*
 * Drives one controller task's command queue through the requester. The constructor sends an
 * initialize-and-start request, and each execute step compiles AeroScript text to bytes and adds
 * it to the queue, tagged with a running source line number. The file-based overloads split file
 * text into lines, send them in fixed-size chunks, and remap compile error and warning lines from
 * chunk-relative to file-relative. The queueEnded flag, set only by EndQueue, makes Status, the
 * waits, Pause, Resume and the execute overloads that check it throw afterwards. EndQueue disposes
 * the compiler and sends stop-and-wait, so it has to be the last call on the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.Requests.Smc;


namespace Garvaren.Automation1.DotNet
{
    /// <inheritdoc cref="ICommandQueue"/>
    public sealed class CommandQueue : ICommandQueue
    {
        /// <summary>
        /// Chunk size the single-argument file overloads pass on through Commands.
        /// </summary>
        private const int defaultNumberOfLinesPerCommand = 1000;

        private readonly Requester requester;
        private readonly ControllerFiles controllerFiles;
        private readonly InternalAeroScriptCompiler internalAeroScriptCompiler;
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly IStatus status;

        /// <summary>
        /// Set once by EndQueue and never cleared, so an ended queue stays ended.
        /// </summary>
        private bool queueEnded;
        /// <summary>
        /// Starts at 1 and grows by each added chunk's NumberOfSourceLines; after chunks of 1000
        /// and 250 source lines, the next command is tagged 1251.
        /// </summary>
        private int numberOfAeroScriptLines = 1;

        internal CommandQueue(
            Requester requester,
            ControllerFiles controllerFiles,
            InternalAeroScriptCompiler internalAeroScriptCompiler,
            RefreshableLazy<AxisSet> refreshableAxisSet,
            IStatus status,
            int taskIndex,
            string taskName,
            int commandCapacity,
            bool shouldBlockIfFull)
        {
            this.requester = requester;
            this.controllerFiles = controllerFiles;
            this.internalAeroScriptCompiler = internalAeroScriptCompiler;
            this.refreshableAxisSet = refreshableAxisSet;
            this.status = status;
            TaskIndex = taskIndex;
            TaskName = taskName;
            CommandCapacity = commandCapacity;
            ShouldBlockIfFull = shouldBlockIfFull;
            Commands = new CommandQueueCommands(this.refreshableAxisSet, this);
            // The queue is started as soon as the object exists, before any command can be added.
            this.requester.Send.SmcCommandQueueInitializeAndStart(new CommandQueueInitializeAndStartRequest((uint)TaskIndex, (uint)CommandCapacity));
        }

        /// <inheritdoc cref="Commands"/>
        public CommandQueueCommands Commands { get; }

        /// <inheritdoc cref="TaskIndex"/>
        public int TaskIndex { get; }

        /// <inheritdoc cref="TaskName"/>
        public string TaskName { get; }

        /// <inheritdoc cref="CommandCapacity"/>
        public int CommandCapacity { get; }

        /// <inheritdoc cref="ShouldBlockIfFull"/>
        public bool ShouldBlockIfFull { get; }

        /// <inheritdoc cref="Status"/>
        public CommandQueueStatus Status
        {
            get
            {
                if (queueEnded)
                {
                    throw ExceptionResolver.OperationException_API_CommandQueueEnded();
                }

                // Only these five task items are requested, all for this TaskIndex, in a single
                // GetStatusItems call.
                var configuration = new StatusItemConfiguration();
                configuration.Task.Add(TaskStatusItem.TaskState, TaskIndex);
                configuration.Task.Add(TaskStatusItem.CommandQueueLineNumber, TaskIndex);
                configuration.Task.Add(TaskStatusItem.CommandQueueExecutedCount, TaskIndex);
                configuration.Task.Add(TaskStatusItem.CommandQueueUnexecutedCount, TaskIndex);
                configuration.Task.Add(TaskStatusItem.CommandQueueTimesEmptied, TaskIndex);

                var results = status.GetStatusItems(configuration);

                // True only when the task state equals QueueRunning; any other state reads as
                // false.
                var isRunning = (TaskState)results.Task[TaskStatusItem.TaskState, TaskIndex].Value == TaskState.QueueRunning;
                var lineNumber = (int)results.Task[TaskStatusItem.CommandQueueLineNumber, TaskIndex].Value;
                var executedCount = (int)results.Task[TaskStatusItem.CommandQueueExecutedCount, TaskIndex].Value;
                var unexecutedCount = (int)results.Task[TaskStatusItem.CommandQueueUnexecutedCount, TaskIndex].Value;
                var timesEmptied = (int)results.Task[TaskStatusItem.CommandQueueTimesEmptied, TaskIndex].Value;

                return new CommandQueueStatus(isRunning, lineNumber, executedCount, unexecutedCount, timesEmptied);
            }
        }

        /// <inheritdoc cref="WaitForEmpty()"/>
        public void WaitForEmpty()
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            // Sends -1 as the timeout; the timed overload rejects zero and negatives, so -1
            // reaches the controller only from this overload.
            requester.Send.SequenceCommandQueueWaitUntilEmpty(new CommandQueueWaitUntilEmptyRequest((uint)TaskIndex, -1));
        }

        /// <inheritdoc cref="WaitForEmpty(int)"/>
        public void WaitForEmpty(int millisecondsTimeout)
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            // Zero is rejected along with negatives.
            if (millisecondsTimeout <= 0)
            {
                var message = "Timeout must be a positive integer.";
                throw new ArgumentOutOfRangeException(nameof(millisecondsTimeout), message);
            }

            requester.Send.SequenceCommandQueueWaitUntilEmpty(new CommandQueueWaitUntilEmptyRequest((uint)TaskIndex, millisecondsTimeout));
        }

        /// <inheritdoc cref="Resume()"/>
        public void Resume()
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }
            requester.Send.SmcCommandQueueStart(new CommandQueueStartRequest((uint)TaskIndex));
        }

        /// <inheritdoc cref="Pause()"/>
        public void Pause()
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            requester.Send.SmcCommandQueuePause(new CommandQueuePauseRequest((uint)TaskIndex));
        }

        /// <inheritdoc cref="Execute(string)"/>
        void ICommandQueue.Execute(string stringAeroScript)
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            if (stringAeroScript == null)
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            execute(stringAeroScript);
        }

        /// <inheritdoc cref="ExecuteFromMdkFile(string)"/>
        void ICommandQueue.ExecuteFromMdkFile(string mdkFilePath)
        {
            Commands.ExecuteFromMdkFile(mdkFilePath, defaultNumberOfLinesPerCommand);
        }

        /// <inheritdoc cref="ExecuteFromMdkFile(string, int)"/>
        void ICommandQueue.ExecuteFromMdkFile(string mdkFilePath, int numberOfLinesPerCommand)
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            // A value of 1 is rejected too, so each chunk covers at least two lines.
            if (numberOfLinesPerCommand <= 1)
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
            }

            MdkFiles.StandardizeFullFileName(ref mdkFilePath);

            // All three newline forms are split on, and StringSplitOptions.None keeps empty lines,
            // so array positions match file line positions for the error remapping.
            var linesFromFile = File.ReadAllText(mdkFilePath).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            executeLinesFromFile(mdkFilePath, linesFromFile, numberOfLinesPerCommand);
        }

        /// <inheritdoc cref="ExecuteFromControllerFile(string)"/>
        void ICommandQueue.ExecuteFromControllerFile(string controllerFileName)
        {
            Commands.ExecuteFromControllerFile(controllerFileName, defaultNumberOfLinesPerCommand);
        }

        /// <inheritdoc cref="ExecuteFromControllerFile(string, int)"/>
        void ICommandQueue.ExecuteFromControllerFile(string controllerFileName, int numberOfLinesPerCommand)
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            if (numberOfLinesPerCommand <= 1)
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_ArgumentOutOfRange();
            }

            ControllerFiles.StandardizeFullFileName(ref controllerFileName);

            // Same splitting as the MDK overload, but the text is read from the controller's file
            // store.
            var linesFromFile = controllerFiles.ReadText(controllerFileName).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            executeLinesFromFile(controllerFileName, linesFromFile, numberOfLinesPerCommand);
        }

        internal void EndQueue(int millisecondsTimeout)
        {
            if (queueEnded)
            {
                throw ExceptionResolver.OperationException_API_CommandQueueEnded();
            }

            // The compiler is disposed before the stop request; queueEnded is set only after the
            // request returns, so if the request throws, the flag stays false.
            internalAeroScriptCompiler.Dispose();
            requester.Send.SequenceCommandQueueStopAndWait(new CommandQueueStopAndWaitRequest((uint)TaskIndex, millisecondsTimeout));
            queueEnded = true;
        }

        private void executeLinesFromFile(string fileName, string[] linesFromFile, int numberOfLinesPerCommand)
        {
            var builder = new StringBuilder();
            var currentQueueLine = 0;
            var currentFileLine = 0;
            try
            {
                for (var i = 0; i < linesFromFile.Length; i++)
                {
                    builder.Append(linesFromFile[i]);
                    currentQueueLine++;
                    // A full chunk gets no trailing newline, and neither does the file's last
                    // line, so no chunk ends with an extra empty line.
                    if (currentQueueLine >= numberOfLinesPerCommand)
                    {
                        execute(builder.ToString());
                        currentFileLine += numberOfLinesPerCommand;
                        currentQueueLine = 0;
                        builder.Clear();
                    }
                    else if (i < linesFromFile.Length - 1)
                    {
                        builder.Append(Environment.NewLine);
                    }
                }

                // Sends the partial final chunk. An empty file splits to one empty string, leaves
                // the builder empty, and sends nothing.
                if (builder.Length != 0)
                {
                    execute(builder.ToString());
                }
            }
            catch (CompileException ce)
            {
                var errors = new List<CompilerResult>();
                foreach (var error in ce.CompilerErrors)
                {
                    // The error's chunk-relative line plus the offset of the failing chunk gives
                    // its line in the file.
                    var startLine = currentFileLine + error.StartingLine;
                    var endLine = currentFileLine + error.EndingLine;
                    errors.Add(new CompilerResult(error.Message, fileName, startLine, endLine, error.StartingColumn, error.EndingColumn));
                }
                var warnings = new List<CompilerResult>();
                foreach (var warn in ce.CompilerWarnings)
                {
                    var startLine = currentFileLine + warn.StartingLine;
                    var endLine = currentFileLine + warn.EndingLine;
                    warnings.Add(new CompilerResult(warn.Message, fileName, startLine, endLine, warn.StartingColumn, warn.EndingColumn));
                }

                // Rethrows with the file name attached and the remapped errors and warnings; the
                // original message is kept.
                throw new CompileException(ce.Message, fileName, errors, warnings);
            }
        }

        private void execute(string stringAeroScript)
        {
            // The chunk is compiled from its UTF-8 bytes.
            var compiledAeroScript = internalAeroScriptCompiler.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, true);

            // Tags the command with the running line number before this chunk's own lines are
            // counted.
            var request = new CommandQueueAddCommandRequest((uint)TaskIndex, (uint)numberOfAeroScriptLines, compiledAeroScript.CompiledBytes);
            if (ShouldBlockIfFull)
            {
                // In blocking mode, a failed add is retried every 20 ms with no limit, so a queue
                // that never drains keeps this loop running.
                while (!requester.Send.SmcCommandQueueAddCommand(request).WasSuccessful)
                {
                    Thread.Sleep(20);
                }
            }
            else if (!requester.Send.SmcCommandQueueAddCommand(request).WasSuccessful)
            {
                // In non-blocking mode, the first failed add throws, and the line counter is left
                // unchanged.
                throw ExceptionResolver.OperationException_API_CommandQueueFull(TaskIndex);
            }
            // Advanced only after a successful add, so the line tags of a later command are not
            // shifted by a rejected one.
            numberOfAeroScriptLines += compiledAeroScript.NumberOfSourceLines;
        }
    }
}
