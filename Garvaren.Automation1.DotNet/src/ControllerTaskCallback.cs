using System;
using System.Collections.Generic;
using System.Linq;

using ControllerException = Garvaren.Automation1.Communication.ControllerException;
using ExceptionResolver = Garvaren.Automation1.Communication.ExceptionResolver;
using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class facilitates the handling of "callback" messages (such as callback ID 100) sent from the AeroScript platform.
    /// </summary>
    public sealed class ControllerTaskCallback
    {
        /// <summary>
        /// Custom callbacks are registered per task and per callback ID.
        /// </summary>
        internal ControllerTaskCallback(int taskIndex, Requester requester)
        {
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Registers the callback handler which is executed when the controller task executes the specified callback.
        /// </summary>
        /// <param name="callbackId">
        /// The custom callback identifier.
        /// <b>Valid arguments are any integer excluding the restricted callbacks 0-14 and 17-18, all
        /// inclusive.</b>
        /// </param>
        /// <param name="handler">
        /// The implementation of the callback handler.
        /// </param>
        public void Register(int callbackId, Func<ControllerTaskCallbackArguments, ControllerTaskCallbackReturn> handler)
        {
            // A null handler is rejected before registration reaches the controller.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ControllerTaskCallback.RegisterCallbackHandler(
                () => requester.Register.CallbackCustom(
                    (request, requestMetadata) => ControllerTaskCallback.WrapCallbackHandler(
                        request,
                        callbackRequest =>
                        {
                            // The input sequences are copied into read-only lists, so the handler
                            // cannot change the request's data.
                            var arguments = new ControllerTaskCallbackArguments(
                                this.taskIndex,
                                callbackId,
                                callbackRequest.Arguments.Integers,
                                callbackRequest.Arguments.Reals,
                                RequestHelper.ToStringArray(callbackRequest.Arguments.Strings));

                            var callbackReturn = handler.Invoke(arguments);

                            // The output lists are never null, because the
                            // ControllerTaskCallbackReturn constructor replaces null with an empty
                            // array.
                            return new Communication.Requests.Callback.CustomResponse(
                                new Communication.CallbackArguments(
                                    callbackReturn.AeroScriptIntegerOutputs.ToArray(),
                                    callbackReturn.AeroScriptRealOutputs.ToArray(),
                                    RequestHelper.ToStringValueArray(callbackReturn.AeroScriptStringOutputs)));
                        }),
                    this.getContextKey(this.taskIndex, callbackId)));
        }

        /// <summary>
        /// Unregisters the existing callback handler for the specified callback identifier.
        /// </summary>
        /// <param name="callbackId">The custom callback identifier.</param>
        public void Unregister(int callbackId)
        {
            // Unregister must compute the same key as Register, or it would target a different
            // registration.
            requester.Unregister.CallbackCustom(this.getContextKey(this.taskIndex, callbackId));
        }

        /// <summary>
        /// For example, task 2 with callback 100 gives (2 &lt;&lt; 16) | 100 = 131072 + 100 =
        /// 131172.
        /// </summary>
        private int getContextKey(int taskIndex, int callbackId)
        {
            // The context key contains the task identifier in the upper 16-bits and the callback ID in the lower 16-bits
            // because requests always contain the task identifier. Also, the callback ID cannot be larger than 16-bits
            // because in payloads it is transmitted as 16-bits. The metadata key size is 32 bits for legacy support.
            return callbackId | (taskIndex << 16);
        }

        internal static void RegisterCallbackHandler(Action registerer)
        {
            try
            {
                registerer.Invoke();
            }
            catch (ControllerException e)
            {
                // Error 71000 means this client has already registered, and 70004 means another
                // client holds the registration. Each is turned into its own OperationException.
                if (e.Error == 71000)
                {
                    throw ExceptionResolver.OperationException_Callback_YouAlreadyRegistered();
                }
                else if (e.Error == 70004)
                {
                    throw ExceptionResolver.OperationException_Callback_SomeoneElseRegistered();
                }

                // All other controller errors are rethrown unchanged, keeping their original stack
                // trace.
                throw;
            }
        }

        internal static TResponse WrapCallbackHandler<TRequest, TResponse>(
            TRequest request,
            Func<TRequest, TResponse> handler)
        {
            try
            {
                return handler.Invoke(request);
            }
            catch (Exception e)
            {
                // Only the message of the handler's exception is carried into the
                // OperationException.
                throw ExceptionResolver.OperationException_Callback_CallbackHandlerFailed(e.Message);
            }
        }

        private readonly int taskIndex;
        private readonly Requester requester;
    }

    /// <summary>
    /// This class contains information about the custom callback sent to a controller task callback handler from the AeroScript platform.
    /// </summary>
    public sealed class ControllerTaskCallbackArguments
    {
        internal ControllerTaskCallbackArguments(
            int taskIndex,
            int callbackId,
            IEnumerable<long> integerInputs,
            IEnumerable<double> realInputs,
            IEnumerable<string> stringInputs)
        {
            this.TaskIndex = taskIndex;
            this.CallbackId = callbackId;
            // The inputs are copied at construction, so later changes to the source sequences do
            // not show through.
            this.AeroScriptIntegerInputs = integerInputs.ToList().AsReadOnly();
            this.AeroScriptRealInputs = realInputs.ToList().AsReadOnly();
            this.AeroScriptStringInputs = stringInputs.ToList().AsReadOnly();
        }

        /// <summary>
        /// Gets The index of the controller task that sent the custom callback request.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the identifier for the custom callback.
        /// </summary>
        public int CallbackId { get; }

        /// <summary>
        /// Gets the collection of integers provided from AeroScript. The order in which arguments are passed must be documented by the client software developer.
        /// </summary>
        public IReadOnlyList<long> AeroScriptIntegerInputs { get; }

        /// <summary>
        /// Gets the collection of real numbers provided from AeroScript. The order in which arguments are passed must be documented by the client software developer.
        /// </summary>
        public IReadOnlyList<double> AeroScriptRealInputs { get; }

        /// <summary>
        /// Gets the collection of strings provided from AeroScript. The order in which arguments are passed must be documented by the client software developer.
        /// </summary>
        public IReadOnlyList<string> AeroScriptStringInputs { get; }
    }

    /// <summary>
    /// This class contains information about the return values that the client software is responding with to a custom callback request to the AeroScript platform.
    /// </summary>
    public sealed class ControllerTaskCallbackReturn
    {
        /// <summary>
        /// Create a custom callback response to the AeroScript platform.
        /// </summary>
        /// <param name="aeroscriptIntegerOutputs">AeroScript callback integer outputs. Can be NULL or empty if no integer outputs are provided.</param>
        /// <param name="aeroscriptRealOutputs">AeroScript callback real number outputs. Can be NULL or empty if no real outputs are provided.</param>
        /// <param name="aeroscriptStringOutputs">AeroScript callback string outputs. Can be NULL or empty if no string outputs are provided.</param>
        public ControllerTaskCallbackReturn(long[] aeroscriptIntegerOutputs, double[] aeroscriptRealOutputs, string[] aeroscriptStringOutputs)
        {
            // Null outputs become empty lists, so callers never have to test the output properties
            // for null.
            this.AeroScriptIntegerOutputs = (aeroscriptIntegerOutputs ?? Array.Empty<long>()).ToList<long>().AsReadOnly();
            this.AeroScriptRealOutputs = (aeroscriptRealOutputs ?? Array.Empty<double>()).ToList<double>().AsReadOnly();
            this.AeroScriptStringOutputs = (aeroscriptStringOutputs ?? Array.Empty<string>()).ToList<string>().AsReadOnly();
        }

        /// <summary>
        /// Gets the custom callback integer outputs to send to the AeroScript code.
        /// </summary>
        public IReadOnlyList<long> AeroScriptIntegerOutputs { get; }

        /// <summary>
        /// Gets the custom callback real number outputs to send to the AeroScript code.
        /// </summary>
        public IReadOnlyList<double> AeroScriptRealOutputs { get; }

        /// <summary>
        /// Gets the custom callback string outputs to send to the AeroScript code.
        /// </summary>
        public IReadOnlyList<string> AeroScriptStringOutputs { get; }
    }
}
