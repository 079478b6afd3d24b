/*
 * ControllerStandIn.cs
 *
 * A PLAIN STAND-IN for the controller (a device) that parts 003, 004 and 010 talk to. It is not
 * the controller: it moves nothing and simulates no motion. It is a console program that listens
 * at the port it is given and answers through the project's own classes:
 *
 *  - part 003's Server on a TcpNetworkLayerListener runs the handshake of every client and
 *    forwards messages between logged-in clients, routed by part 003's RoutingTable;
 *  - two clients of its own, each a part 003 Requester, answer the requests: the "server" client
 *    answers the server requests (opcode 2: registrations and the controller's name and serial
 *    number), the "controller" client every request that part 004's Controller sends for its jobs;
 *  - file and configuration requests are answered by part 010's FileServiceRequestHandler over a
 *    working directory (user files in WORKDIR/user, configuration files in WORKDIR/config), and
 *    its file-system changes go to the clients as events, as part 010's OfflineRequestLayer does;
 *  - every other request gets its response type with plain values: a parameter or a global
 *    variable reads what was last set through the stand-in (a parameter not yet set reads the
 *    default that part 004's parameter definitions give it, so the axes and tasks have their
 *    default names), status items and collected data are zero, commands succeed, and a data
 *    collection that is started has collected all its points at once.
 *
 * Any user name and password are accepted (a controller without access control).
 *
 * Usage: mono ControllerStandIn.exe PORT [WORKDIR]
 * WORKDIR defaults to ControllerStandIn-PORT in the temporary directory; it is kept between runs.
 * The stand-in runs until the process is stopped. Tests start it in-process with Start/Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.Requests.Server;
using Garvaren.Automation1.Communication.Requests.Smc;
using Garvaren.Automation1.FileService;

namespace Garvaren.Stubs
{
	/// <summary>
	/// The controller stand-in: Start listens and answers, Dispose stops it.
	/// </summary>
	public sealed class ControllerStandIn : IDisposable
	{
		/// <summary>
		/// A PC-based controller: 32 axes and 32 tasks, as part 004's Constants give for one.
		/// </summary>
		private const int SupportedAxisCount = 32;
		private const int SupportedTaskCount = 32;

		private readonly CancellationTokenSource stopServer = new CancellationTokenSource();
		private readonly RoutingTable routingTable = new RoutingTable();
		private readonly Task serverTask;
		private readonly ClientRequestLayer serverLayer;
		private readonly ClientRequestLayer controllerLayer;
		private readonly FileServiceRequestHandler files;
		private volatile int serverClientId = -1;

		// The controller's state, guarded by stateLock: parameters by (id, context key), global
		// variables by index, and the last data collection configured and started.
		private readonly object stateLock = new object();
		private readonly Dictionary<Tuple<int, int>, double> doubleParameters = new Dictionary<Tuple<int, int>, double>();
		private readonly Dictionary<Tuple<int, int>, string> stringParameters = new Dictionary<Tuple<int, int>, string>();
		private readonly Dictionary<int, long> globalIntegers = new Dictionary<int, long>();
		private readonly Dictionary<int, double> globalReals = new Dictionary<int, double>();
		private readonly Dictionary<int, string> globalStrings = new Dictionary<int, string>();
		private uint configuredPoints;
		private uint collectedPoints;

		/// <summary>
		/// The controller client, which also sends the changes in the files to the clients.
		/// </summary>
		private readonly Requester controllerClient;

		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 1 || args.Length > 2 || !int.TryParse(args[0], out port))
			{
				Console.WriteLine("Usage: ControllerStandIn.exe PORT [WORKDIR]");
				return 1;
			}
			string workingDirectory = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "ControllerStandIn-" + port);

			using (ControllerStandIn controller = Start(port, workingDirectory))
			{
				Console.WriteLine("Controller stand-in listening at port " + port + ", files in " + Path.GetFullPath(workingDirectory));
				controller.serverTask.Wait();
			}
			return 0;
		}

		/// <summary>
		/// Listens at the port and logs in the two clients that answer; returns once they answer.
		/// </summary>
		public static ControllerStandIn Start(int port, string workingDirectory)
		{
			return new ControllerStandIn(port, workingDirectory);
		}

		private ControllerStandIn(int port, string workingDirectory)
		{
			setDefaultParameters();
			files = new FileServiceRequestHandler(new FileSystem(Path.Combine(workingDirectory, "user")), new FileSystem(Path.Combine(workingDirectory, "config")), null);
			files.OnFileSystemChanged += onFileSystemChanged;

			var listener = new TcpNetworkLayerListener();
			listener.BindAndListen(port);
			// Server requests go to the server client; every other request to the one client that
			// registered for it, an event to all that registered for it.
			var server = new Server(
				(clientId, userName, password) => 0,
				routingKey => routingKey.Opcode == 2 ? new[] { serverClientId } : routingTable.GetClientsFor(routingKey),
				clientId => routingTable.RemoveClient(clientId),
				null);
			serverTask = Task.Factory.StartNew(() => server.Listen(new INetworkLayerListener[] { listener }, stopServer.Token), TaskCreationOptions.LongRunning);

			serverLayer = ClientRequestLayer.LogIn(TcpNetworkLayer.ConnectTo("127.0.0.1", port), string.Empty, string.Empty, null);
			registerServerRequests(new Requester(serverLayer));
			serverClientId = serverLayer.Client.ClientId;

			controllerLayer = ClientRequestLayer.LogIn(TcpNetworkLayer.ConnectTo("127.0.0.1", port), string.Empty, string.Empty, null);
			controllerClient = new Requester(controllerLayer);
			registerControllerRequests(controllerClient);
		}

		public void Dispose()
		{
			controllerLayer.LogOut();
			serverLayer.LogOut();
			stopServer.Cancel();
			serverTask.Wait(TimeSpan.FromSeconds(10));
			files.OnFileSystemChanged -= onFileSystemChanged;
			files.Dispose();
		}

		private void registerServerRequests(Requester requester)
		{
			requester.Register.ServerRegister((request, metadata) =>
			{
				var routingKey = new RoutingKey(request.Opcode, request.Subcode, request.ContextKey);
				if (Requester.SendHelper.IsEvent(routingKey))
				{
					routingTable.RegisterClientFor(metadata.ClientId, routingKey);
				}
				else if (!routingTable.TryRegisterClientForSingleton(metadata.ClientId, routingKey))
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}
				return new RegisterResponse();
			}, 0);
			requester.Register.ServerUnregister((request, metadata) =>
			{
				routingTable.UnregisterClientFor(metadata.ClientId, new RoutingKey(request.Opcode, request.Subcode, request.ContextKey));
				return new UnregisterResponse();
			}, 0);
			requester.Register.ServerGetControllerName((request, metadata) => new GetControllerNameResponse(string.Empty), 0);
			requester.Register.ServerGetSerialNumber((request, metadata) => new GetSerialNumberResponse(string.Empty), 0);
		}

		private void registerControllerRequests(Requester requester)
		{
			requester.Register.ControllerCapabilitiesGetSupportedAxesTasks((request, metadata) => new GetSupportedAxesTasksResponse(SupportedAxisCount, SupportedTaskCount), 0);
			requester.Register.ControllerCapabilitiesGetControllerType((request, metadata) => new GetControllerTypeResponse(ControllerType.PcBased), 0);

			// Parameters: what was last set, else the default.
			requester.Register.SmcParameterGetDoubles((request, metadata) => locked(() => new ParameterGetDoublesResponse(
				request.IdContextPairs.Select(pair => new ParameterDoubleValue(pair.ParameterId, pair.ContextKey, get(doubleParameters, Tuple.Create(pair.ParameterId, pair.ContextKey), 0.0))).ToArray())), 0);
			requester.Register.SmcParameterGetStrings((request, metadata) => locked(() => new ParameterGetStringsResponse(
				request.IdContextPairs.Select(pair => new ParameterStringValue(pair.ParameterId, pair.ContextKey, get(stringParameters, Tuple.Create(pair.ParameterId, pair.ContextKey), string.Empty))).ToArray())), 0);
			requester.Register.SmcParameterSetDoubles((request, metadata) => locked(() =>
			{
				foreach (ParameterDoubleValue value in request.Values)
				{
					doubleParameters[Tuple.Create(value.ParameterId, value.ContextKey)] = value.Value;
				}
				return new ParameterSetDoublesResponse();
			}), 0);
			requester.Register.SmcParameterSetStrings((request, metadata) => locked(() =>
			{
				foreach (ParameterStringValue value in request.Values)
				{
					stringParameters[Tuple.Create(value.ParameterId, value.ContextKey)] = value.Value_String;
				}
				return new ParameterSetStringsResponse();
			}), 0);

			// Global variables: what was last set, else zero.
			requester.Register.SmcVariableGetGlobalIntegers((request, metadata) => locked(() => new VariableGetGlobalIntegersResponse(
				Enumerable.Range(request.StartingIndex, request.NumValues).Select(index => get(globalIntegers, index, 0L)).ToArray())), 0);
			requester.Register.SmcVariableSetGlobalIntegers((request, metadata) => locked(() => { set(globalIntegers, request.StartingIndex, request.Values); return new VariableSetGlobalIntegersResponse(); }), 0);
			requester.Register.SmcVariableGetGlobalReals((request, metadata) => locked(() => new VariableGetGlobalRealsResponse(
				Enumerable.Range(request.StartingIndex, request.NumValues).Select(index => get(globalReals, index, 0.0)).ToArray())), 0);
			requester.Register.SmcVariableSetGlobalReals((request, metadata) => locked(() => { set(globalReals, request.StartingIndex, request.Values); return new VariableSetGlobalRealsResponse(); }), 0);
			requester.Register.SmcVariableGetGlobalStrings((request, metadata) => locked(() => new VariableGetGlobalStringsResponse(
				Enumerable.Range(request.StartingIndex, request.NumValues).Select(index => new StringValue(get(globalStrings, index, string.Empty))).ToArray())), 0);
			requester.Register.SmcVariableSetGlobalStrings((request, metadata) => locked(() => { set(globalStrings, request.StartingIndex, request.Values.Select(value => value.Value_String).ToArray()); return new VariableSetGlobalStringsResponse(); }), 0);

			// Status and commands: status items read zero; a command (compiled AeroScript run on a
			// task) is accepted and nothing moves.
			requester.Register.SmcStatusGetItems((request, metadata) => new StatusGetItemsResponse(new double[request.ItemDefinitions.Length]), 0);
			requester.Register.SequenceTaskCommandExecuteAndWait((request, metadata) => new TaskCommandExecuteAndWaitResponse(), 0);

			// Data collection: a started collection has collected all its configured points at
			// once, every point zero.
			requester.Register.SequenceDataCollectionConfigure((request, metadata) => locked(() => { configuredPoints = request.Configuration.NumberOfSamples; return new DataCollectionConfigureResponse(); }), 0);
			requester.Register.SequenceDataCollectionStart((request, metadata) => locked(() => { collectedPoints = configuredPoints; return new DataCollectionStartResponse(); }), 0);
			requester.Register.SmcDataCollectionGetStatus((request, metadata) => locked(() => new DataCollectionGetStatusResponse(
				new Garvaren.Automation1.Communication.DataCollectionStatus(configuredPoints, collectedPoints, collectedPoints, 0, 0))), 0);
			requester.Register.SequenceDataCollectionGetSamples((request, metadata) => new DataCollectionGetSamplesResponse(new double[request.Configuration.Records.Length * request.NumberOfSamples]), 0);
			requester.Register.SmcDataCollectionStop((request, metadata) => new DataCollectionStopResponse(), 0);

			// Files and configuration: part 010's file service over the working directory.
			requester.Register.FileSetFiles((request, metadata) => locked(() => files.ProcessSetFiles(request)), 0);
			requester.Register.FileGetFiles((request, metadata) => locked(() => files.ProcessGetFiles(request)), 0);
			requester.Register.FileListFiles((request, metadata) => locked(() => files.ProcessListFiles(request)), 0);
			requester.Register.FileGetUserFile((request, metadata) => locked(() => files.ProcessGetUserFile(request)), 0);
			requester.Register.FileUserFileDelete((request, metadata) => locked(() => files.ProcessUserFileDelete(request)), 0);
			requester.Register.FileConfigFileExists((request, metadata) => locked(() => files.ProcessConfigFileExists(request)), 0);
		}

		/// <summary>
		/// A change in the files goes to the clients that registered for it, on another thread so
		/// that the request that made it is answered first.
		/// </summary>
		private void onFileSystemChanged(object sender, FileSystemChangedEventArgs eventArgs)
		{
			var fileSystemChangedEvent = new OnFileSystemChangedEvent(
				eventArgs.UserFilesChanged == null ? new UserFileChange[0] : eventArgs.UserFilesChanged.ToArray(),
				eventArgs.ConfigFilesChanged == null ? new ConfigurationFileChange[0] : eventArgs.ConfigFilesChanged.ToArray());
			Task.Factory.StartNew(() => controllerClient.Send.FileOnFileSystemChanged(fileSystemChangedEvent));
		}

		/// <summary>
		/// The defaults of part 004's parameter definitions: system parameters in context 0, axis
		/// and task parameters in the context of their index.
		/// </summary>
		private void setDefaultParameters()
		{
			var defaults = new Garvaren.Automation1.DotNet.ConfiguredParameters();
			IEnumerable<Tuple<int, Garvaren.Automation1.DotNet.Parameter>> parameters =
				defaults.System.AllParameters.Select(parameter => Tuple.Create(0, parameter))
				.Concat(defaults.Axes.SelectMany(axis => axis.AllParameters.Select(parameter => Tuple.Create(axis.AxisIndex, parameter))))
				.Concat(defaults.Tasks.SelectMany(task => task.AllParameters.Select(parameter => Tuple.Create(task.TaskIndex, parameter))));
			foreach (Tuple<int, Garvaren.Automation1.DotNet.Parameter> parameter in parameters)
			{
				var key = Tuple.Create(parameter.Item2.Id, parameter.Item1);
				if (parameter.Item2.DefaultValue is string)
				{
					stringParameters[key] = (string)parameter.Item2.DefaultValue;
				}
				else
				{
					doubleParameters[key] = Convert.ToDouble(parameter.Item2.DefaultValue);
				}
			}
		}

		private T locked<T>(Func<T> answer)
		{
			lock (stateLock)
			{
				return answer();
			}
		}

		private static TValue get<TKey, TValue>(Dictionary<TKey, TValue> values, TKey key, TValue unset)
		{
			TValue value;
			return values.TryGetValue(key, out value) ? value : unset;
		}

		private static void set<T>(Dictionary<int, T> values, int startingIndex, T[] newValues)
		{
			for (int i = 0; i < newValues.Length; i++)
			{
				values[startingIndex + i] = newValues[i];
			}
		}
	}
}
