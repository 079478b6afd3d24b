/*
 * Serves controller requests locally, with no controller attached. SendRequest puts each request
 * and a TaskCompletionSource on a blocking queue, and blocks the caller until the request is
 * answered or the timeout passes. A single long-running task, started by the constructor, takes
 * requests in order. It sends file requests to a FileServiceRequestHandler over "user" and
 * "config" directories under the working directory, and answers capability questions from the
 * controller type. When the handler reports file changes, they are written into the machine
 * controller definition zip stream and then forwarded to OnFileSystemChangedEventHandler on a pool
 * task. LogOut stops new requests, waits for the worker to finish the queue, then detaches and
 * disposes the handler.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Linq;
using System.Threading.Tasks;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
using Garvaren.Automation1.Communication.Requests.Failure;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.Communication.Requests.Server;

using Garvaren.Automation1.FileService;

namespace Garvaren.Automation1.DotNetInternal
{
    internal sealed class OfflineRequestLayer : IRequestLayer
    {
        /// <summary>
        /// Taken from the executing assembly's version, not queried from any server.
        /// </summary>
        public Version ServerVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version;

        /// <summary>
        /// Invoked on a thread-pool task, so it runs off the worker thread and can overlap later
        /// requests.
        /// </summary>
        public Action<OnFileSystemChangedEvent> OnFileSystemChangedEventHandler { get; internal set; }

        /// <summary>
        /// True from construction until LogOut sets it false.
        /// </summary>
        public bool IsLoggedIn { get; private set; } = true;

        /// <summary>
        /// The getter always returns null and the setter discards its value, so incoming message
        /// processing cannot be hooked here.
        /// </summary>
        public Func<Message, MessageId, Message> ProcessIncomingMessageHandler { get => null; set { } }

        public OfflineRequestLayer(
            string workingDirectory, 
            Stream machineControllerDefinition, 
            ControllerType controllerType)
        {
            // The stream is kept for the object's lifetime and rewritten in place by saveChanges.
            // It is never disposed here, because the zip sets IsStreamOwner to false.
            this.machineControllerDefinition = machineControllerDefinition;
            this.controllerType = controllerType;

            this.userFileSystem = new FileSystem(Path.Combine(workingDirectory, "user"));
            this.configFileSystem = new FileSystem(Path.Combine(workingDirectory, "config"));

            this.fileServiceRequestHandler = new FileServiceRequestHandler(userFileSystem, configFileSystem, null);
            // Subscribing before the worker starts means no change raised while processing a
            // request can be missed.
            this.fileServiceRequestHandler.OnFileSystemChanged += this.onFileSystemChanged;

            // The worker blocks on Take for the object's whole lifetime, hence LongRunning. It
            // starts last, after every field it reads has been set; the queue itself already
            // exists because field initializers run before the constructor body.
            this.processThreadFuture = Task.Factory.StartNew(() => this.processRequestThread(), TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Saves first and forwards second, so a subscriber is only told about changes already
        /// written to the zip. If saving throws, the original exception is replaced by the
        /// operation exception and no event is raised.
        /// </summary>
        private void onFileSystemChanged(object sender, FileSystemChangedEventArgs eventArgs)
        {
            try
            {
                this.saveChanges(eventArgs.UserFilesChanged, eventArgs.ConfigFilesChanged);
            }
            catch (Exception)
            {
                throw ExceptionResolver.OperationException_WorkingWithoutController_FailedToSaveChanges();
            }

            // Null change lists become empty arrays, so the forwarded event never carries null.
            var onFileSystemChangedEvent = new OnFileSystemChangedEvent(
                eventArgs.UserFilesChanged == null ? new UserFileChange[0] : eventArgs.UserFilesChanged.ToArray(),
                eventArgs.ConfigFilesChanged == null ? new ConfigurationFileChange[0] : eventArgs.ConfigFilesChanged.ToArray());

            // The handler is read when the task runs, so a handler set or cleared meanwhile is
            // honored, and null means nothing happens. The task is not awaited, so exceptions
            // thrown by the handler go unobserved.
            Task.Factory.StartNew(() => {
                OnFileSystemChangedEventHandler?.Invoke(onFileSystemChangedEvent);
            });
        }

        /// <summary>
        /// Order matters. CompleteAdding lets Take return the requests already queued and then end
        /// the loop. Waiting for the worker ensures no request reaches the handler after it is
        /// disposed. After this, SendRequest's Add throws InvalidOperationException.
        /// </summary>
        public void LogOut()
        {
            this.IsLoggedIn = false;
            this.requestsToProcess.CompleteAdding();

            this.processThreadFuture.Wait();

            this.fileServiceRequestHandler.OnFileSystemChanged -= this.onFileSystemChanged;
            this.fileServiceRequestHandler.Dispose();
        }

        public void SendEvent(IEvent eventToSend)
        {
            // Events cannot be sent offline; every call throws.
            throw ExceptionResolver.StateException_WorkingWithoutController_UnsupportedOperation();
        }

        /// <summary>
        /// Blocks the caller for up to responseTimeout, for example 5 seconds becomes Wait(5000).
        /// On timeout the request stays queued; the worker still processes it later and its result
        /// is discarded.
        /// </summary>
        public IResponse SendRequest(IRequest requestToSend, TimeSpan responseTimeout)
        {
            var request = Tuple.Create(requestToSend, new TaskCompletionSource<IResponse>());
            this.requestsToProcess.Add(request);
            var result = request.Item2.Task;
            if (!result.Wait((int)responseTimeout.TotalMilliseconds))
            {
                throw ExceptionResolver.InternalErrorException_WorkingWithoutController_OperationTimeout();
            }

            var response = result.Result;
            // An ErrorResponse is turned into an exception from its error id, integer token and
            // string token. If ResolveAndThrow returns instead of throwing, the ErrorResponse
            // itself is returned below.
            if (response is ErrorResponse)
            {
                var errorResponse = (ErrorResponse)response;
                ExceptionResolver.ResolveAndThrow(
                    errorResponse.Exception.ErrorId,
                    errorResponse.Exception.IntegerToken0,
                    errorResponse.Exception.StringToken0_String);
            }

            return result.Result;
        }

        public void Wait()
        {
            // Returns only once the worker loop has ended, which normally follows LogOut's
            // CompleteAdding.
            this.processThreadFuture.Wait();
        }

        /// <summary>
        /// A single consumer serializes all requests, so the file handler is never called
        /// concurrently from this class. Once adding is complete and the queue is empty, Take
        /// throws InvalidOperationException, which ends the loop quietly. processRequest catches
        /// its own exceptions, so every taken request gets a result.
        /// </summary>
        private void processRequestThread()
        {
            try
            {
                while (true)
                {
                    var request = this.requestsToProcess.Take();
                    var response = this.processRequest(request.Item1);
                    request.Item2.SetResult(response);
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Dispatches on the runtime type, and the first matching branch wins. Any exception
        /// becomes an ErrorResponse rather than escaping, which keeps the worker loop alive. A
        /// ControllerException supplies its own error response; anything else becomes code 70005
        /// with ex.ToString() as the string token.
        /// </summary>
        private IResponse processRequest(IRequest requestToProcess)
        {
            try
            {
                if (requestToProcess is BackupFileSystemRequest)
                {
                    return this.fileServiceRequestHandler.ProcessBackupFileSystem(requestToProcess as BackupFileSystemRequest);
                }
                else if (requestToProcess is RestoreFileSystemRequest)
                {
                    return this.fileServiceRequestHandler.ProcessRestoreFileSystem(requestToProcess as RestoreFileSystemRequest);
                }
                else if (requestToProcess is ListFilesRequest)
                {
                    return this.fileServiceRequestHandler.ProcessListFiles(requestToProcess as ListFilesRequest);
                }
                else if (requestToProcess is ListDirectoriesRequest)
                {
                    return this.fileServiceRequestHandler.ProcessListDirectories(requestToProcess as ListDirectoriesRequest);
                }
                else if (requestToProcess is GetFilesRequest)
                {
                    return this.fileServiceRequestHandler.ProcessGetFiles(requestToProcess as GetFilesRequest);
                }
                else if (requestToProcess is SetFilesRequest)
                {
                    return this.fileServiceRequestHandler.ProcessSetFiles(requestToProcess as SetFilesRequest);
                }
                else if (requestToProcess is UserFileDeleteRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserFileDelete(requestToProcess as UserFileDeleteRequest);
                }
                else if (requestToProcess is UserFileMoveRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserFileMove(requestToProcess as UserFileMoveRequest);
                }
                else if (requestToProcess is UserFileCopyRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserFileCopy(requestToProcess as UserFileCopyRequest);
                }
                else if (requestToProcess is UserFileExistsRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserFileExists(requestToProcess as UserFileExistsRequest);
                }
                else if (requestToProcess is ConfigFileExistsRequest)
                {
                    return this.fileServiceRequestHandler.ProcessConfigFileExists(requestToProcess as ConfigFileExistsRequest);
                }
                else if (requestToProcess is GetUserFileRequest)
                {
                    return this.fileServiceRequestHandler.ProcessGetUserFile(requestToProcess as GetUserFileRequest);
                }
                else if (requestToProcess is UserDirectoryCreateRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserDirectoryCreate(requestToProcess as UserDirectoryCreateRequest);
                }
                else if (requestToProcess is UserDirectoryDeleteRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserDirectoryDelete(requestToProcess as UserDirectoryDeleteRequest);
                }
                else if (requestToProcess is UserDirectoryMoveRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserDirectoryMove(requestToProcess as UserDirectoryMoveRequest);
                }
                else if (requestToProcess is UserDirectoryRenameRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserDirectoryRename(requestToProcess as UserDirectoryRenameRequest);
                }
                else if (requestToProcess is UserDirectoryExistsRequest)
                {
                    return this.fileServiceRequestHandler.ProcessUserDirectoryExists(requestToProcess as UserDirectoryExistsRequest);
                }
                else if (requestToProcess is ListUserFileMetadataRequest)
                {
                    return this.fileServiceRequestHandler.ProcessListUserFileMetadata(requestToProcess as ListUserFileMetadataRequest);
                }
                else if (requestToProcess is GetControllerTypeRequest)
                {
                    // Reports the controller type given to the constructor.
                    return new GetControllerTypeResponse(this.controllerType);
                }
                else if (requestToProcess is GetSupportedAxesTasksRequest)
                {
                    // Capability answers are fixed per controller type. Any type other than
                    // PcBased or DriveBased throws InvalidOperationException, which the general
                    // catch below returns as a 70005 ErrorResponse; the three branches that follow
                    // behave the same way.
                    if (this.controllerType == ControllerType.PcBased)
                    {
                        return new GetSupportedAxesTasksResponse(DotNet.Constants.MaxPcBasedAxisCount, DotNet.Constants.MaxPcBasedTaskCount);
                    }
                    else if (this.controllerType == ControllerType.DriveBased)
                    {
                        return new GetSupportedAxesTasksResponse(DotNet.Constants.MaxDriveBasedAxisCount, DotNet.Constants.MaxDriveBasedTaskCount);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unsupported controller type {controllerType}.");
                    }
                }
                else if (requestToProcess is PerformsSoftwareUpdatingRequest)
                {
                    if (this.controllerType == ControllerType.PcBased)
                    {
                        return new PerformsSoftwareUpdatingResponse(false);
                    }
                    else if (this.controllerType == ControllerType.DriveBased)
                    {
                        return new PerformsSoftwareUpdatingResponse(true);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unsupported controller type {controllerType}.");
                    }
                }
                else if (requestToProcess is UsesHyperWireCardRequest)
                {
                    if (this.controllerType == ControllerType.PcBased)
                    {
                        return new UsesHyperWireCardResponse(true);
                    }
                    else if (this.controllerType == ControllerType.DriveBased)
                    {
                        return new UsesHyperWireCardResponse(false);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unsupported controller type {controllerType}.");
                    }
                }
                else if(requestToProcess is HasSettableClockRequest)
                {
                    if (this.controllerType == ControllerType.PcBased)
                    {
                        return new HasSettableClockResponse(false);
                    }
                    else if (this.controllerType == ControllerType.DriveBased)
                    {
                        return new HasSettableClockResponse(true);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Unsupported controller type {controllerType}.");
                    }
                }
                else if (requestToProcess is RegisterRequest)
                {
                    // Register and Unregister are acknowledged with empty responses and change no
                    // state.
                    return new RegisterResponse();
                }
                else if (requestToProcess is UnregisterRequest)
                {
                    return new UnregisterResponse();
                }
                else
                {
                    // Every request type not listed above ends here, and is turned into an error
                    // response by one of the catches below.
                    throw ExceptionResolver.StateException_WorkingWithoutController_UnsupportedOperation();
                }
            }
            catch(ControllerException ex)
            {
                return ex.CreateErrorResponse();
            }
            catch (Exception ex)
            {
                return new ErrorResponse(new Communication.RequestException(
                    70005,
                    0, 
                    ex.ToString()));
            }
        }

        /// <summary>
        /// Mirrors reported file changes into the definition zip. User files are stored under
        /// UserFileZipPath plus their rooted path, and configuration files under
        /// ConfigurationFileZipPath plus the file type's name. BeginUpdate and CommitUpdate batch
        /// the edits; the commit is in finally, so edits made before an exception are still
        /// written, and the exception then propagates to onFileSystemChanged.
        /// </summary>
        private void saveChanges(IEnumerable<UserFileChange> userFileChanges, IEnumerable<ConfigurationFileChange> configFileChanges)
        {
            using (var zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(this.machineControllerDefinition, true))
            {
                // Don't dispose the stream!
                zipFile.IsStreamOwner = false;
                zipFile.BeginUpdate();

                try
                {
                    foreach (var userFileChange in userFileChanges)
                    {
                        string entryName = MachineControllerDefinition.UserFileZipPath + userFileChange.RootedUserFilePath_String;
                        // A prefix ending in "/" joined with a rooted path such as
                        // "/Programs/a.txt" produces "//", which is collapsed to a single "/".
                        entryName = entryName.Replace("//", "/");

                        // Only Deleted and Modified change the zip; other change kinds are ignored here.
                        if (userFileChange.ChangeKind == FileSystemChangeKind.Deleted)
                        {
                            zipFile.Delete(entryName);
                        }
                        else if (userFileChange.ChangeKind == FileSystemChangeKind.Modified)
                        {
                            // Reads the whole current file from the user file system and adds it
                            // under the same entry name used for deletion.
                            var path = PortablePath.CreateFrom(userFileChange.RootedUserFilePath_String);
                            var bytes = this.userFileSystem.ReadAllBytes(path);
                            zipFile.Add(new StreamDataSource(new MemoryStream(bytes)), entryName);
                        }
                    }

                    foreach (var configFileChange in configFileChanges)
                    {
                        // The entry name is the file type's enum name. FileType is nullable, and
                        // .Value throws InvalidOperationException when it has no value.
                        string entryName = MachineControllerDefinition.ConfigurationFileZipPath + configFileChange.FileType.Value.ToString();

                        if (configFileChange.ChangeKind == FileSystemChangeKind.Deleted)
                        {
                            zipFile.Delete(entryName);
                        }
                        else if (configFileChange.ChangeKind == FileSystemChangeKind.Modified)
                        {
                            // Uses the same type-to-path mapping as the file handler, so the bytes
                            // read match the file that changed.
                            var path = FileServiceRequestHandler.GetAbsoluteConfigurationPathFrom(configFileChange.FileType.Value);
                            var bytes = this.configFileSystem.ReadAllBytes(path);
                            zipFile.Add(new StreamDataSource(new MemoryStream(bytes)), entryName);
                        }
                    }
                }
                finally
                {
                    zipFile.CommitUpdate();
                }
            }
        }

        /// <summary>
        /// Adapts an already open stream to SharpZipLib's IStaticDataSource. GetSource returns that
        /// same stream on every call, not a fresh one, and a null stream is rejected at
        /// construction.
        /// </summary>
        private class StreamDataSource : ICSharpCode.SharpZipLib.Zip.IStaticDataSource
        {
            private readonly Stream stream;

            public StreamDataSource(Stream stream)
            {
                if (stream == null)
                {
                    throw new ArgumentNullException(nameof(stream));
                }

                this.stream = stream;
            }

            public Stream GetSource()
            {
                return this.stream;
            }
        }

        /// <summary>
        /// The worker task, awaited by both LogOut and Wait.
        /// </summary>
        private readonly Task processThreadFuture;
        private readonly Stream machineControllerDefinition;
        private readonly ControllerType controllerType;
        private readonly FileServiceRequestHandler fileServiceRequestHandler;
        private readonly FileSystem userFileSystem;
        private readonly FileSystem configFileSystem;
        /// <summary>
        /// Unbounded queue pairing each request with the completion source its caller waits on; it
        /// is the only channel between SendRequest callers and the worker.
        /// </summary>
        private readonly BlockingCollection<Tuple<IRequest, TaskCompletionSource<IResponse>>> requestsToProcess = 
            new BlockingCollection<Tuple<IRequest, TaskCompletionSource<IResponse>>>();
    }
}
