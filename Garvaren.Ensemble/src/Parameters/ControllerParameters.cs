namespace Garvaren.Ensemble.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    using Garvaren.Common.Collections;
    using Garvaren.Ensemble.Core;
    using Garvaren.Ensemble.Core.Internal;
    using Garvaren.Ensemble.Exceptions;

    using Resources = Garvaren.Ensemble.Properties.Resources;
    using InfoResources = Garvaren.Ensemble.Properties.InfoResources;

    /// <summary>
    /// Provides controller with Set and Get accessors to various controller parameters.
    /// </summary>
    /// <include file='Parameter/DocumentationExamples.xml' path='Examples/ControllerParameters/ControllerParameters[@Demo="False"]/*'/>
    /// <seealso cref="Garvaren.Ensemble.Parameters.BaseParameters"/>
    public class ControllerParameters : BaseParameters
    {
        private readonly Controller controller;
        private ControllerAxisParameterCategoryCollection axes;

        private TypedParameter<int> axisMaskLock;

        internal ControllerParameters(Controller controller, ControllerParameterCreator creator) :
            base((int)controller.Information.Axes.Mask, creator, new AxisParametersCreator(ControllerAxisParameterCategory.Creator), new TaskParametersCreator(TaskParameterCategory.Creator))
        {
            this.controller = controller;
            // Creates the "RequiredAxes" system parameter and keeps it as a typed int parameter;
            // it is exposed as AxisMaskLock.
            this.axisMaskLock = (TypedParameter<int>)creator.CreateSystem("RequiredAxes", 0);

            // The base class creates exactly 10 axis categories, and this copies all of them,
            // masked or not. Axis entries that are not ControllerAxisParameterCategory become
            // null.
            var controllerParamsList = new ControllerAxisParameterCategory[10];

            for (int n = 0; n < controllerParamsList.Length; n++)
            {
                controllerParamsList[n] = base.Axes[n] as ControllerAxisParameterCategory;
            }

            axes = new ControllerAxisParameterCategoryCollection(this.controller, controllerParamsList);            
        }

        // Retrieves all values from the controller instance and copies all of 
        // the values into the dest parameter collection using the parameter names as an identifier.
        private bool retrieveAllCollectionValues(ParametersAllCollection source, ParametersAllCollection dest, Converter<int, int> progressUpdater, EventHandler<ParameterRetrievalErrorEventArgs> retrievalErrorEventHandler)
        {
            foreach (Parameter systemParameter in source)
            {
                try
                {
                    dest[systemParameter.Name].Value = systemParameter.Value;
                }
                catch (Exception ex)
                {
                    // With no handler, the first failure is rethrown and the copy stops there. The
                    // throw ex form resets the exception's stack trace.
                    if (retrievalErrorEventHandler == null)
                    {
                        throw ex;
                    }

                    var arg = new ParameterRetrievalErrorEventArgs(controller, ex, systemParameter.Name);
                    retrievalErrorEventHandler(this, arg);

                    if (!arg.Continue)
                    {
                        return false;
                    }
                }

                // Progress is counted for failed parameters as well, so the total still reaches
                // numberOfParameters.
                progressUpdater(1);
            }

            return true;
        }

        /// <summary>
        /// Saves the parameter settings to a parameter file.
        /// </summary>
        /// <param name="fileName">The file to save settings to.</param>
        /// <exception cref="FileNotFoundException">Thrown if the specified file cannot be found.</exception>
        public void SaveToFile(String fileName)
        {
            // The path is made absolute before ParameterFile gets it, so relative paths resolve
            // against the current directory at the time of the call.
            var paramFile = new ParameterFile(Path.GetFullPath(fileName), this);

            paramFile.Save();
        }


        /// <summary>
        /// Retrieves all parameters from a controller and discards FlagIsCritical and InvalidValue flags.
        /// </summary>
        /// <returns>Parameters retrieved from the controller.</returns>
        public BaseParameters RetrieveFromController()
        {
            return OptimizedRetrieve();
        }

        /// <summary>
        /// Retrieves all parameters from a controller.
        /// </summary>
        /// <param name="progressChangedEventHandler">Event that gets raised when progress changes.</param>
        /// <returns>Parameters retrieved from the controller.</returns>
        public BaseParameters RetrieveFromController(ProgressChangedEventHandler progressChangedEventHandler)
        {
            return OptimizedRetrieve(progressChangedEventHandler, null);
        }

        /// <summary>
        /// Retrieves all parameters from a controller.
        /// </summary>
        /// <param name="progressChangedEventHandler">Event that gets raised when progress changes.</param>
        /// <param name="errorHandler">Event that gets called when there is an error when trying to read a parameter.</param>
        /// <returns>Parameters retrieved from the controller.</returns>
        public BaseParameters RetrieveFromController(ProgressChangedEventHandler progressChangedEventHandler, EventHandler<ParameterRetrievalErrorEventArgs> errorHandler)
        {
            return OptimizedRetrieve(progressChangedEventHandler, errorHandler);
        }

        internal override BaseParameters OptimizedRetrieve()
        {
            return OptimizedRetrieve(null, null);
        }

        #region programming

        /// <summary>
        /// Takes in the ParameterFile to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameterFilePath">Path to file which contains parameter information.</param>
        public void SendToController(String parameterFilePath)
        {
            SendToController(parameterFilePath, null);
        }

        /// <summary>
        /// Takes in the ParameterFile to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameterFilePath">Path to file which contains parameter information.</param>
        /// <param name="progressChangedEventhandler">Event that gets raised when progress changes.</param>
        public void SendToController(String parameterFilePath, ProgressChangedEventHandler progressChangedEventhandler)
        {
            SendToController(new ParameterFile(parameterFilePath), progressChangedEventhandler);
        }

        /// <summary>
        /// Takes in the parameters to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameters">Parameters to be sent to controller.</param>
        public void SendToController(BaseParameters parameters)
        {
            SendToController(parameters, null);
        }

        /// <summary>
        /// Takes in the parameters to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameters">Parameters to be sent to controller.</param>
        /// <param name="progressChangedEventHandler">Event that gets raised when progress changes.</param>
        public void SendToController(BaseParameters parameters, ProgressChangedEventHandler progressChangedEventHandler)
        {
            ParameterCategory[] categories = BaseParameters.GetCategories(parameters);
            SendToController(categories, progressChangedEventHandler);
        }

        /// <summary>
        /// Takes in the parameter category to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameterCategory">Category of parameters to be sent to controller.</param>
        public void SendToController(ParameterCategory parameterCategory)
        {
            SendToController(new [] { parameterCategory });
        }

        /// <summary>
        /// Takes in the parameter category to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <param name="parameterCategory">Category of parameters to be sent to controller.</param>
        /// <param name="progressChangedEventHandler">Event that gets raised when progress changes.</param>
        public void SendToController(ParameterCategory parameterCategory, ProgressChangedEventHandler progressChangedEventHandler)
        {
            SendToController(new[] { parameterCategory }, progressChangedEventHandler);
        }

        /// <summary>
        /// Takes in the parameter category collection to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters are updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <typeparam name="TType">Generic type of parameterCategories.</typeparam>
        /// <param name="parameterCategories">Parameter categories to be sent to controller.</param>
        public void SendToController<TType>(IEnumerable<TType> parameterCategories)
            where TType : ParameterCategory
        {
            SendToController(parameterCategories, null);
        }
        
        /// <summary>
        /// Takes in the parameter category collection to be sent to the controller. Utilizes the SETPARM
        /// command for non-string type parameters. Utilizes the SETSPARM command for 
        /// string type parameters. Once complete, ControllerParameters will be updated to 
        /// represent the parameters sent to the controller.
        /// </summary>
        /// <typeparam name="TType">Generic type of parameterCategories.</typeparam>
        /// <param name="parameterCategories">Parameter categories to be sent to controller.</param>
        /// <param name="progressChangedEventHandler">Event that gets raised when progress changes.</param>
        public void SendToController<TType>(IEnumerable<TType> parameterCategories, ProgressChangedEventHandler progressChangedEventHandler) 
            where TType : ParameterCategory
        {
            // An empty script means nothing was passed in. In that case the controller is not
            // contacted and no cache is invalidated.
            String programText = GenerateProgram(OrganizeParameterData(parameterCategories));

            if (String.IsNullOrEmpty(programText))
            {
                // Nothing updated.
                return;
            }

            // The controller is sent one script for the whole batch, not one call per parameter.
            controller.Commands.Execute(programText, false, progressChangedEventHandler);

            // We need to update the parameter cache for all of the parameters passed in (since we know they have changed).
            Converter<ParameterCategory, int> invalidateCache = (category) =>
            {
                // Individual parameters also contain caches for their values.
                foreach (var parameter in category.All)
                {
                    parameter.InvalidateCache();
                }

                return 0;
            };

            invalidateCache(this.System);

            foreach (var taskParamCat in this.Tasks)
            {
                invalidateCache(taskParamCat);
            }

            sendAxisParameters(invalidateCache);
        }

        /// <summary>
        /// Saves current controller parameter settings to non-volatile controller memory. <br />
        /// WARNING: This can break your system if you have mismatched servo tunings and dynamic parameters on startup.  Use with care.
        /// </summary>
        public void Commit()
        {
            Wrapper.dllSaveParameters(controller);
        }

        private static string GenerateProgram(Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> parameterData)
        {
            // First separate by parameter name - collect all of the KVPs for each parameter.
            var paramNameSeparated = new Dictionary<string, List<Parameter>>();

            foreach (var key in parameterData.Keys)
            {
                foreach (var paramName in parameterData[key].Keys)
                {
                    if (!paramNameSeparated.ContainsKey(paramName))
                    {
                        paramNameSeparated[paramName] = new List<Parameter>();
                    }

                    paramNameSeparated[paramName].Add(parameterData[key][paramName]);
                }
            }

            var programText = new StringBuilder();                

            foreach (var paramName in paramNameSeparated.Keys)
            {
                var paramList = paramNameSeparated[paramName];

                foreach (var param in paramList)
                {
                    // Build context for setting parameter.
                    string header;

                    if (param.Context == ParameterContext.System)
                    {
                        header = string.Empty;
                    }
                    else
                    {
                        header = "@" + param.ContextKey;
                    }

                    programText.Append("SETPARM ");
                    programText.Append(header);
                    if (param.Context != ParameterContext.System)
                    {
                        programText.Append(", ");
                    }
                    programText.Append(param.Name);
                    programText.Append(", ");

                    if (param.ValueType == PrimitiveType.String)
                    {
                        // String values are put inside quotes without escaping, so a value that
                        // contains a quote character or line break is not accepted.
                        string stringValue = String.Concat(param.Value);
                        if (stringValue.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                        {
                            throw new ArgumentException("String parameter value cannot contain quote characters or line breaks: " + param.Name);
                        }
                        programText.Append("\"" + stringValue + "\"");
                    }
                    else
                    {
                        // Numbers are written in en-US format in parentheses, so a decimal comma
                        // from the local culture never reaches the controller.
                        programText.Append("(" + InternalUtilities.AlwaysEnUsToString(param.Value) + ")");
                    }

                    programText.Append("\n");
                }    

                programText.Append("\n");
            }

            return programText.ToString();
        }       

        #endregion

        #region axis/task retrieval

        // Takes in the required error handler and the response BaseParameter instance to populate with axis-level parameters.
        private bool retrieveAxisParameters(EventHandler<ParameterRetrievalErrorEventArgs> errorHandler, BaseParameters response, Converter<int, int> updateProgress)
        {
            // Because of how the controller responds to the GetParameterAllAxis, this solution is a bit more involved than 
            // just calling this controller instance's "Axes" list.  This is because the value of the parameter (calculated by GetParameterAllAxis) is a 
            // centralized location to retrieve the appropriate axis parameter value.

            foreach (Parameter axisParam in response.Axes[AxisMask.None].All)
            {
                if (axisParam.ValueType != PrimitiveType.String)
                {
                    IntPtr iptr = IntPtr.Zero;

                    try
                    {
                        // One native call returns an array of 10 ParameterData structures, one per
                        // axis. It is walked by pointer and then freed.
                        Wrapper.dllGetParameterAllAxis(controller, new StringBuilder(axisParam.Name), out iptr);

                        IntPtr ptr = iptr;

                        for (int n = 0; n < 10; n++)
                        {
                            var paramData = (ParameterData)Marshal.PtrToStructure(ptr, typeof(ParameterData));

                            // Axes the controller does not report are skipped, but the pointer
                            // still moves forward so later axes stay aligned with their entries.
                            if (controller.Information.Axes[n] != null)
                            {
                                response.Axes[n].All[axisParam.Name].Value = ControllerParameter<double>.GetValue(ref paramData, axisParam.ValueType);
                            }                                                        

                            ptr = InternalUtilities.IncrementPointer(ptr, typeof(ParameterData));
                        }

                        // Free only happens on success. When an exception is raised earlier, the
                        // array is not freed on this path.
                        Wrapper.dllFreeParameterAllAxis(out iptr);
                    }
                    catch (Exception ex)
                    {
                        if (errorHandler == null)
                        {
                            throw ex;
                        }

                        var arg = new ParameterRetrievalErrorEventArgs(controller, ex, axisParam.Name);
                        errorHandler(this, arg);

                        if (!arg.Continue)
                        {
                            return false;
                        }
                    }
                    
                }
                else
                {   // String param, call GetParameter
                    // String parameters cannot go through the all-axis call, so each visible axis
                    // is read individually.
                    foreach (var axisNumCatPair in this.Axes)
                    {
                        try
                        {
                            response.Axes[axisNumCatPair.AxisNumber].All[axisParam.Name].Value = this.Axes[axisNumCatPair.AxisNumber].All[axisParam.Name].Value;
                        }
                        catch (Exception ex)
                        {
                            if (errorHandler == null)
                            {
                                throw ex;
                            }

                            var arg = new ParameterRetrievalErrorEventArgs(controller, ex, axisParam.Name);
                            errorHandler(this, arg);

                            if (!arg.Continue)
                            {
                                return false;
                            }
                        }
                    }
                }

                // Counts one unit per visible axis for each parameter name, matching the per-axis
                // term in the total.
                updateProgress(this.Axes.Count);
            }

            return true;
        }

        /// <summary>
        /// This contains the axis level parameters of the controller instance.  
        /// A read-only collection of <see cref="Garvaren.Ensemble.Parameters.ControllerAxisParameterCategory"/> axes.
        /// </summary>
        /// <include file='Parameter/DocumentationExamples.xml' path='Examples/ControllerParameters/ControllerParameters[@Demo="True"]/*'/>
        public ControllerAxisParameterCategoryCollection Axes
        {
            get
            {
                return axes;
            }
        }

        // Invalidates caches and then calls OnAxisNameChanged for each axis.
        private void sendAxisParameters(Converter<ParameterCategory, int> invalidateCache)
        {
            // Invalidate caches for all axes and AxisName parameters (changes may have been made any of these).
            foreach (AxisParameterCategory axis in Axes)
            {
                invalidateCache(axis);
                axis.AxisNameParameter.InvalidateCache();
            }

            foreach (AxisParameterCategory axis in Axes)
            {
                axis.OnAxisNameChanged();
            }
        }

        internal TypedParameter<int> AxisMaskLock
        {
            get
            {
                return axisMaskLock;
            }
        }

        internal BaseParameters OptimizedRetrieve(ProgressChangedEventHandler progressChangedEventHandler, EventHandler<ParameterRetrievalErrorEventArgs> errorHandler)
        {
            // Start with a generic structure for the object.
            BaseParameters retParams = BaseParameters.Defaults;

            // Count up the number of system, axis, and task level parameters.
            int numberOfParameters = 0;

            numberOfParameters += System.All.Count;
            // For example, 40 axis parameters and 4 axes give (40 + 1) * 4 = 164 units. The + 1
            // counts AxisName, which is stored outside All.
            numberOfParameters += (retParams.Axes[AxisMask.None].All.Count + 1) * Axes.Count; // '+ 1' for AxisName
            // Assumes every task has as many parameters as TAuxiliary.
            numberOfParameters += Tasks[TaskId.TAuxiliary].All.Count * Enum.GetValues(typeof(TaskId)).Length;
            
            int numberOfParametersRetrieved = 0;
            int lastPercent = -1;
            Converter<int, int> updateProgress = (updates) =>
            {
                numberOfParametersRetrieved += updates;
                // Integer percent. A report is sent only when it rises, so each percentage is
                // reported at most once.
                int percent = 100 * numberOfParametersRetrieved / numberOfParameters;
                
                if (percent > lastPercent && progressChangedEventHandler != null)
                {
                    progressChangedEventHandler(controller, new ProgressChangedEventArgs(percent, null));
                    lastPercent = percent;
                }

                return 0;
            };                
            
            
            // Attempt to grab all of the values for the collection of parameters.
            if (!retrieveAllCollectionValues(System.All, retParams.System.All, updateProgress, errorHandler))
            {
                // null means the error handler stopped the retrieval. Values copied up to that
                // point stay in Defaults.
                return null;
            }

            foreach (TaskId taskIndex in Enum.GetValues(typeof(TaskId)))
            {
                if (!retrieveAllCollectionValues(Tasks[taskIndex].All, retParams.Tasks[taskIndex].All, updateProgress, errorHandler))
                {
                    return null;
                }
            }

            // Do the axis level parameters.
            if (!retrieveAxisParameters(errorHandler, retParams, updateProgress))
            {
                return null;
            }
            foreach (var axisCategory in Axes)
            {
                try
                {
                    retParams.Axes[axisCategory.AxisNumber].AxisName = Axes[axisCategory.AxisNumber].AxisName;
                }
                catch (Exception ex)
                {
                    if (errorHandler == null)
                    {
                        throw ex;
                    }

                    var arg = new ParameterRetrievalErrorEventArgs(controller, ex, "AxisName");
                    errorHandler(this, arg);

                    if (!arg.Continue)
                    {
                        return null;
                    }
                }
                updateProgress(1);
            }
            
            // Update the axis mask.
            retParams.MaskableAxes.Mask = Axes.Mask;

            // Finish off any progress events that haven't completed.
            if (lastPercent < 100 && progressChangedEventHandler != null)
            {
                progressChangedEventHandler(controller, new ProgressChangedEventArgs(100, null));
            }

            return retParams;
        }
        #endregion
    }
}
