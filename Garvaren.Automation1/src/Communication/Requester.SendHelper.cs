/*
 * Gives callers one typed method per remote operation. Each request method passes its request
 * object and a fixed timeout to the shared requestLayer, then casts the untyped reply to the
 * matching response type. Methods are grouped by prefix into callback, client, sequence and
 * licensing operations, matching the four imported request namespaces. Event methods call
 * SendEvent instead and return nothing, so they wait for no reply and check none. Timeouts fall
 * into a few tiers: -1 ms, a common 5000 ms, and a few larger finite limits for heavier transfers.
 * Apart from the requestLayer reference, the class keeps no state between calls.
 */
using System;
using Garvaren.Automation1.Communication.Requests.Callback;
using Garvaren.Automation1.Communication.Requests.Client;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.Requests.Licensing;

namespace Garvaren.Automation1.Communication
{
	public sealed partial class Requester
	{
		public sealed partial class SendHelper
		{
			/// <summary>
			/// The -1 ms span is the same value as Timeout.InfiniteTimeSpan and is passed instead
			/// of a finite limit. The explicit cast has two outcomes: a null reply comes back as
			/// null, and a reply of any other response type throws InvalidCastException at this
			/// line rather than later in the caller.
			/// </summary>
			public FileReadTextResponse CallbackFileReadText(FileReadTextRequest request)
			{
				return (FileReadTextResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// Writing uses the same -1 ms span as reading, not the 5000 ms limit used by the file
			/// metadata queries that follow. A long write is therefore not held to that five-second
			/// figure by this method.
			/// </summary>
			public FileWriteResponse CallbackFileWrite(FileWriteRequest request)
			{
				return (FileWriteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The literal 5000.0 milliseconds makes a TimeSpan of exactly five seconds (00:00:05).
			/// The size, byte-offset and end-of-file queries below all use this value.
			/// </summary>
			public FileSizeResponse CallbackFileSize(FileSizeRequest request)
			{
				return (FileSizeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Setting and getting the byte offset each allow 5000 ms. A seek followed by a
			/// position check can therefore block the caller for up to about ten seconds across the
			/// two calls.
			/// </summary>
			public FileSetByteOffsetResponse CallbackFileSetByteOffset(FileSetByteOffsetRequest request)
			{
				return (FileSetByteOffsetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public FileGetByteOffsetResponse CallbackFileGetByteOffset(FileGetByteOffsetRequest request)
			{
				return (FileGetByteOffsetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The end-of-file check uses the 5000 ms tier like the size and offset calls. A loop
			/// that polls it once per read adds up to five seconds of possible wait per iteration.
			/// </summary>
			public FileIsEofResponse CallbackFileIsEof(FileIsEofRequest request)
			{
				return (FileIsEofResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The DataCollect callbacks mix tiers. Adding items, resetting and stopping each get
			/// 5000 ms, while starting, below, is sent with the -1 ms span.
			/// </summary>
			public DataCollectAddItemResponse CallbackDataCollectAddItem(DataCollectAddItemRequest request)
			{
				return (DataCollectAddItemResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public DataCollectResetResponse CallbackDataCollectReset(DataCollectResetRequest request)
			{
				return (DataCollectResetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Start is the only DataCollect callback here sent with the -1 ms span. Unlike its
			/// neighbours, a slow start is not bounded by five seconds in this method.
			/// </summary>
			public DataCollectStartResponse CallbackDataCollectStart(DataCollectStartRequest request)
			{
				return (DataCollectStartResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public DataCollectStopResponse CallbackDataCollectStop(DataCollectStopRequest request)
			{
				return (DataCollectStopResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Loading an object file uses the -1 ms span, as does the sequence-side
			/// allocate-and-load further down.
			/// </summary>
			public ObjectFileLoadResponse CallbackObjectFileLoad(ObjectFileLoadRequest request)
			{
				return (ObjectFileLoadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// Counting files and fetching a file name both use 5000 ms. A caller that counts first
			/// and then fetches each name makes one separately limited request per name, so n names
			/// can take up to 5000 × (n + 1) ms.
			/// </summary>
			public FileCountResponse CallbackFileCount(FileCountRequest request)
			{
				return (FileCountResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public GetFileNameResponse CallbackGetFileName(GetFileNameRequest request)
			{
				return (GetFileNameResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The directory count and name pair uses the same 5000 ms limits and the same
			/// count-then-fetch shape as the file pair above.
			/// </summary>
			public DirectoryCountResponse CallbackDirectoryCount(DirectoryCountRequest request)
			{
				return (DirectoryCountResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public GetDirectoryNameResponse CallbackGetDirectoryName(GetDirectoryNameRequest request)
			{
				return (GetDirectoryNameResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Every AppMessage callback from here through the menu request, including box,
			/// display, dismiss, file open, file save, input box and lamp, is sent with the -1 ms
			/// span. None of them gets a finite limit.
			/// </summary>
			public AppMessageBoxResponse CallbackAppMessageBox(AppMessageBoxRequest request)
			{
				return (AppMessageBoxResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageDisplayResponse CallbackAppMessageDisplay(AppMessageDisplayRequest request)
			{
				return (AppMessageDisplayResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageDisplayDismissResponse CallbackAppMessageDisplayDismiss(AppMessageDisplayDismissRequest request)
			{
				return (AppMessageDisplayDismissResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageFileOpenResponse CallbackAppMessageFileOpen(AppMessageFileOpenRequest request)
			{
				return (AppMessageFileOpenResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageFileSaveResponse CallbackAppMessageFileSave(AppMessageFileSaveRequest request)
			{
				return (AppMessageFileSaveResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageInputBoxResponse CallbackAppMessageInputBox(AppMessageInputBoxRequest request)
			{
				return (AppMessageInputBoxResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageLampResponse CallbackAppMessageLamp(AppMessageLampRequest request)
			{
				return (AppMessageLampResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppMessageMenuResponse CallbackAppMessageMenu(AppMessageMenuRequest request)
			{
				return (AppMessageMenuResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The sinusoid, multisine and white-noise frequency-response triggers share the -1 ms
			/// span and differ only in their request and response types.
			/// </summary>
			public AppFrequencyResponseTriggerSinusoidResponse CallbackAppFrequencyResponseTriggerSinusoid(AppFrequencyResponseTriggerSinusoidRequest request)
			{
				return (AppFrequencyResponseTriggerSinusoidResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppFrequencyResponseTriggerMultisineResponse CallbackAppFrequencyResponseTriggerMultisine(AppFrequencyResponseTriggerMultisineRequest request)
			{
				return (AppFrequencyResponseTriggerMultisineResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AppFrequencyResponseTriggerWhiteNoiseResponse CallbackAppFrequencyResponseTriggerWhiteNoise(AppFrequencyResponseTriggerWhiteNoiseRequest request)
			{
				return (AppFrequencyResponseTriggerWhiteNoiseResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// Thirty seconds (30000 ms) is used only by this callback in the class. It sits
			/// between the 20000 ms and 60000 ms limits used by sequence requests.
			/// </summary>
			public DataCollectionFileDoneResponse CallbackDataCollectionFileDone(DataCollectionFileDoneRequest request)
			{
				return (DataCollectionFileDoneResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(30000.0));
			}
			
			/// <summary>
			/// This is the only request-style method in the client group, and it uses the 5000 ms
			/// tier. The three client methods after it are events.
			/// </summary>
			public ExclusiveClientTypeResponse ClientExclusiveClientType(ExclusiveClientTypeRequest request)
			{
				return (ExclusiveClientTypeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Events go through SendEvent with no timeout argument and no response. This method
			/// therefore gives the caller no confirmation, and nothing is cast.
			/// </summary>
			public void ClientOnServerHeartbeat(OnServerHeartbeatEvent eventToSend)
			{
				this.requestLayer.SendEvent(eventToSend);
			}
			
			public void ClientOnClientLogIn(OnClientLogInEvent eventToSend)
			{
				this.requestLayer.SendEvent(eventToSend);
			}
			
			public void ClientOnClientLogOut(OnClientLogOutEvent eventToSend)
			{
				this.requestLayer.SendEvent(eventToSend);
			}
			
			/// <summary>
			/// Sequence operations start here. Starting or resetting with initialization uses the
			/// -1 ms span, so it is not cut to the five-second tier used by the status queries
			/// further down.
			/// </summary>
			public StartAndInitializeResponse SequenceStartAndInitialize(StartAndInitializeRequest request)
			{
				return (StartAndInitializeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public ResetAndInitializeResponse SequenceResetAndInitialize(ResetAndInitializeRequest request)
			{
				return (ResetAndInitializeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The one-dimensional, two-dimensional and galvo calibration transfers all use the -1
			/// ms span. The drive array transfer later uses a finite 20000 ms limit instead.
			/// </summary>
			public AxisCalibration1DSendToSmcResponse SequenceAxisCalibration1DSendToSmc(AxisCalibration1DSendToSmcRequest request)
			{
				return (AxisCalibration1DSendToSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AxisCalibration2DSendToSmcResponse SequenceAxisCalibration2DSendToSmc(AxisCalibration2DSendToSmcRequest request)
			{
				return (AxisCalibration2DSendToSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public GalvoCalibrationSendToSmcResponse SequenceGalvoCalibrationSendToSmc(GalvoCalibrationSendToSmcRequest request)
			{
				return (GalvoCalibrationSendToSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// Loading and running a task, from binary data or from a binary file, uses the -1 ms
			/// span in all four variants.
			/// </summary>
			public TaskLoadBinaryResponse SequenceTaskLoadBinary(TaskLoadBinaryRequest request)
			{
				return (TaskLoadBinaryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskLoadBinaryFileResponse SequenceTaskLoadBinaryFile(TaskLoadBinaryFileRequest request)
			{
				return (TaskLoadBinaryFileResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskRunBinaryResponse SequenceTaskRunBinary(TaskRunBinaryRequest request)
			{
				return (TaskRunBinaryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskRunBinaryFileResponse SequenceTaskRunBinaryFile(TaskRunBinaryFileRequest request)
			{
				return (TaskRunBinaryFileResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The pause-and-wait, stop-and-wait and command execute-and-wait task requests use the
			/// -1 ms span. By contrast, stopping the SMC and waiting uses a finite 15000 ms limit.
			/// </summary>
			public TaskPauseAndWaitResponse SequenceTaskPauseAndWait(TaskPauseAndWaitRequest request)
			{
				return (TaskPauseAndWaitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskStopAndWaitResponse SequenceTaskStopAndWait(TaskStopAndWaitRequest request)
			{
				return (TaskStopAndWaitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskCommandExecuteAndWaitResponse SequenceTaskCommandExecuteAndWait(TaskCommandExecuteAndWaitRequest request)
			{
				return (TaskCommandExecuteAndWaitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The data collection sequence has three limits: configure allows 5000 ms, start uses
			/// -1 ms, and fetching samples allows 60000 ms.
			/// </summary>
			public DataCollectionConfigureResponse SequenceDataCollectionConfigure(DataCollectionConfigureRequest request)
			{
				return (DataCollectionConfigureResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public DataCollectionStartResponse SequenceDataCollectionStart(DataCollectionStartRequest request)
			{
				return (DataCollectionStartResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// 60000 ms is one minute, the longest finite limit passed anywhere in the class, which
			/// is twelve times the 5000 ms tier.
			/// </summary>
			public DataCollectionGetSamplesResponse SequenceDataCollectionGetSamples(DataCollectionGetSamplesRequest request)
			{
				return (DataCollectionGetSamplesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(60000.0));
			}
			
			public IsInDeviceConfigurationModeResponse SequenceIsInDeviceConfigurationMode(IsInDeviceConfigurationModeRequest request)
			{
				return (IsInDeviceConfigurationModeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public ObjectFileAllocateAndLoadResponse SequenceObjectFileAllocateAndLoad(ObjectFileAllocateAndLoadRequest request)
			{
				return (ObjectFileAllocateAndLoadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// The controller state change is pushed as an event with no reply. The state query
			/// that follows is a request bounded by 5000 ms.
			/// </summary>
			public void SequenceOnControllerStateChanged(OnControllerStateChangedEvent eventToSend)
			{
				this.requestLayer.SendEvent(eventToSend);
			}
			
			public GetControllerStateResponse SequenceGetControllerState(GetControllerStateRequest request)
			{
				return (GetControllerStateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The SMC started and launched checks are separate requests, each with its own 5000 ms
			/// limit. Checking both can take up to ten seconds.
			/// </summary>
			public SmcIsStartedResponse SequenceSmcIsStarted(SmcIsStartedRequest request)
			{
				return (SmcIsStartedResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public SmcIsLaunchedResponse SequenceSmcIsLaunched(SmcIsLaunchedRequest request)
			{
				return (SmcIsLaunchedResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public AddControllerInitializationWarningResponse SequenceAddControllerInitializationWarning(AddControllerInitializationWarningRequest request)
			{
				return (AddControllerInitializationWarningResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// 15000 ms is three times the 5000 ms tier and is used only by this request in the
			/// class.
			/// </summary>
			public SmcStopAndWaitResponse SequenceSmcStopAndWait(SmcStopAndWaitRequest request)
			{
				return (SmcStopAndWaitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(15000.0));
			}
			
			public GetSmcActiveFeaturesResponse SequenceGetSmcActiveFeatures(GetSmcActiveFeaturesRequest request)
			{
				return (GetSmcActiveFeaturesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The two card tests differ: the memory test uses the -1 ms span, while the SFP test
			/// below is bounded by 5000 ms.
			/// </summary>
			public AsyncTestCardMemoryResponse SequenceAsyncTestCardMemory(AsyncTestCardMemoryRequest request)
			{
				return (AsyncTestCardMemoryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public AsyncTestCardSfpResponse SequenceAsyncTestCardSfp(AsyncTestCardSfpRequest request)
			{
				return (AsyncTestCardSfpResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public GetLatchedSmcDebugDataResponse SequenceGetLatchedSmcDebugData(GetLatchedSmcDebugDataRequest request)
			{
				return (GetLatchedSmcDebugDataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// 20000 ms, four times the 5000 ms tier, is used here and by the Ethernet
			/// set-configuration request and nowhere else.
			/// </summary>
			public DriveArraySendToSmcResponse SequenceDriveArraySendToSmc(DriveArraySendToSmcRequest request)
			{
				return (DriveArraySendToSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(20000.0));
			}
			
			public InternalCommandResponse SequenceInternalCommand(InternalCommandRequest request)
			{
				return (InternalCommandResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The integer, real, axis and string variants of command execute-and-wait all match
			/// the untyped variant's -1 ms span. They differ only in request and response types.
			/// </summary>
			public TaskCommandExecuteAndWaitForIntegerResponse SequenceTaskCommandExecuteAndWaitForInteger(TaskCommandExecuteAndWaitForIntegerRequest request)
			{
				return (TaskCommandExecuteAndWaitForIntegerResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskCommandExecuteAndWaitForRealResponse SequenceTaskCommandExecuteAndWaitForReal(TaskCommandExecuteAndWaitForRealRequest request)
			{
				return (TaskCommandExecuteAndWaitForRealResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskCommandExecuteAndWaitForAxisResponse SequenceTaskCommandExecuteAndWaitForAxis(TaskCommandExecuteAndWaitForAxisRequest request)
			{
				return (TaskCommandExecuteAndWaitForAxisResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			public TaskCommandExecuteAndWaitForStringResponse SequenceTaskCommandExecuteAndWaitForString(TaskCommandExecuteAndWaitForStringRequest request)
			{
				return (TaskCommandExecuteAndWaitForStringResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1.0));
			}
			
			/// <summary>
			/// Setting the default config file and getting or setting parameter config values each
			/// use the 5000 ms tier.
			/// </summary>
			public SetDefaultConfigFileResponse SequenceSetDefaultConfigFile(SetDefaultConfigFileRequest request)
			{
				return (SetDefaultConfigFileResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public ParameterConfigGetValuesResponse SequenceParameterConfigGetValues(ParameterConfigGetValuesRequest request)
			{
				return (ParameterConfigGetValuesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public ParameterConfigSetValuesResponse SequenceParameterConfigSetValues(ParameterConfigSetValuesRequest request)
			{
				return (ParameterConfigSetValuesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// Reading the Ethernet configuration allows 5000 ms. Writing it, below, allows 20000
			/// ms, four times as long.
			/// </summary>
			public EthernetGetConfigurationResponse SequenceEthernetGetConfiguration(EthernetGetConfigurationRequest request)
			{
				return (EthernetGetConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public EthernetSetConfigurationResponse SequenceEthernetSetConfiguration(EthernetSetConfigurationRequest request)
			{
				return (EthernetSetConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(20000.0));
			}
			
			/// <summary>
			/// The board reset request uses 5000 ms, unlike the card memory test that shares the
			/// Async prefix.
			/// </summary>
			public AsyncBoardResetResponse SequenceAsyncBoardReset(AsyncBoardResetRequest request)
			{
				return (AsyncBoardResetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The controller version query and the SMC argument get and set requests each use the
			/// common 5000 ms limit.
			/// </summary>
			public GetControllerVersionResponse SequenceGetControllerVersion(GetControllerVersionRequest request)
			{
				return (GetControllerVersionResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public GetSmcArgumentsResponse SequenceGetSmcArguments(GetSmcArgumentsRequest request)
			{
				return (GetSmcArgumentsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public SetSmcArgumentsResponse SequenceSetSmcArguments(SetSmcArgumentsRequest request)
			{
				return (SetSmcArgumentsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			/// <summary>
			/// The two licensing requests, creating an activation request and activating, are both
			/// bounded by 5000 ms, and their replies are cast the same way as every other request
			/// here.
			/// </summary>
			public CreateActivationRequestResponse LicensingCreateActivationRequest(CreateActivationRequestRequest request)
			{
				return (CreateActivationRequestResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
			
			public ActivateResponse LicensingActivate(ActivateRequest request)
			{
				return (ActivateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000.0));
			}
		}
	}
}
