/*
 * Builds the system, axis and task parameter categories, which all share the two delegates
 * getActiveParameter and setActiveParameter. Each delegate turns one parameter read or write into
 * a single-item SMC request sent through the requester. Both delegates dispatch on the parameter's
 * runtime type: string parameters use the strings requests, and integer, double and float
 * parameters use the doubles requests. Writes first reject task parameters aimed at the reserved
 * task index. Any other parameter subtype throws InvalidOperationException.
 */
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Represents the collection of SMC parameters that can be modified on the controller while it is running.
    /// </summary>
    public sealed class ActiveParameters
    {
        /// <summary>
        /// Every request from every category goes through this one requester, and the constructor
        /// rejects null.
        /// </summary>
        private readonly Requester requester;

        internal ActiveParameters(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, int supportedAxisCount, RefreshableLazy<TaskSet> refreshableTaskSet, int supportedTaskCount)
        {
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            // System parameters have one context, so the category is built with context key 0.
            System = new SystemParameterCategory(0, getActiveParameter, setActiveParameter);
            // The axis and task collections get the same delegates, so their reads and writes also
            // reach this instance's requester.
            Axes = new AxisParameterCategoryCollection(refreshableAxisSet, supportedAxisCount, getActiveParameter, setActiveParameter);
            Tasks = new TaskParameterCategoryCollection(refreshableTaskSet, supportedTaskCount, getActiveParameter, setActiveParameter);
        }

        /// <summary>
        /// The collection of System parameters.
        /// </summary>
        public SystemParameterCategory System { get; }

        /// <summary>
        /// The collection of axis parameters.
        /// </summary>
        public AxisParameterCategoryCollection Axes { get; }

        /// <summary>
        /// The collection of task parameters.
        /// </summary>
        public TaskParameterCategoryCollection Tasks { get; }

        private object getActiveParameter(Parameter parameter)
        {
            switch (parameter)
            {
                case StringParameter _:
                    return getActiveStringParameter(parameter);
                case IntegerParameter _:
                case DoubleParameter _:
                case FloatParameter _:
                    // Integer and float parameters are read through the doubles request, so
                    // callers get a boxed double even for an IntegerParameter.
                    return getActiveNumericParmaeter(parameter);
            }

            throw new InvalidOperationException($"{parameter.GetType()} is not a valid parameter type.");
        }

        private object getActiveStringParameter(Parameter parameter)
        {
            // The context key pairs the parameter id with its scope: an axis index, a task index,
            // or 0 for system parameters.
            var request = new ParameterGetStringsRequest(new[] { new ParameterIdContextPair(parameter.Id, parameter.ContextKey) });
            ParameterGetStringsResponse response = requester.Send.SmcParameterGetStrings(request);

            // Requiring exactly one value makes an empty or oversized response raise an internal
            // API error instead of letting Single throw.
            if (response.Values.Length != 1)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"expected 1 parameter value but got {response.Values.Length}");
            }

            string value = response.Values.Single().Value_String;
            return value;
        }

        private object getActiveNumericParmaeter(Parameter parameter)
        {
            var request = new ParameterGetDoublesRequest(queryDrives: false, new[] { new ParameterIdContextPair(parameter.Id, parameter.ContextKey) });
            ParameterGetDoublesResponse response = requester.Send.SmcParameterGetDoubles(request);

            if (response.Values.Length != 1)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"expected 1 parameter value but got {response.Values.Length}");
            }

            // Only the Value field of the single returned entry is used.
            double value = response.Values.Single().Value;
            return value;
        }

        private void setActiveParameter(Parameter parameter, object value)
        {
            // This check runs before the type dispatch, so it blocks string and numeric writes
            // alike. Reads have no such check.
            if (parameter.ControllerContext == ControllerContext.Task && parameter.ContextKey == Constants.ReservedTaskIndex)
            {
                throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
            }

            switch (parameter)
            {
                case StringParameter _:
                    setActiveStringParameter(parameter, value);
                    break;
                case IntegerParameter _:
                case DoubleParameter _:
                case FloatParameter _:
                    setActiveNumericParameter(parameter, value);
                    break;
                default:
                    throw new InvalidOperationException($"{parameter.GetType()} is not a valid parameter type.");
            }
        }

        private void setActiveStringParameter(Parameter parameter, object value)
        {
            // Any value is converted to text with Convert.ToString before it is sent.
            var request = new ParameterSetStringsRequest(new[] { new ParameterStringValue(parameter.Id, parameter.ContextKey, Convert.ToString(value)) });
            requester.Send.SmcParameterSetStrings(request);
        }

        private void setActiveNumericParameter(Parameter parameter, object value)
        {
            var request = new ParameterSetDoublesRequest(new[] { new ParameterDoubleValue(parameter.Id, parameter.ContextKey, Convert.ToDouble(value)) });
            requester.Send.SmcParameterSetDoubles(request);
        }
    }
}
