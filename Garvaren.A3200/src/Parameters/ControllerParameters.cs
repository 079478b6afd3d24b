using System;
using System.Collections.Generic;
using Garvaren.A3200.SystemDLLWrapper;
using System.IO;
using Garvaren.A3200.Exceptions;
using System.ComponentModel;
namespace Garvaren.A3200.Parameters
{
    ///<summary>
    ///    Provides high-level access to controller parameters.
    ///</summary>
    ///<seealso cref="RetrieveFromController()"/>
    ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler)"/>
    ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler,EventHandler&lt;ParameterRetrievalErrorEventArgs&gt;)"/>
    ///<seealso cref="SaveToFile(String)"/>
    public class ControllerParameters : BaseParameters
	{
		private readonly Controller controller;
		private readonly ControllerAxisParameterCategoryCollection axes;

		///<summary>
		///	Retrieves the requested parameter values from this object's controller.
		///</summary>
		///<param name="source">The collection of parameters to retrieve.</param>
		///<param name="dest">The destination for the retrieved values.</param>
		///<param name="progressUpdater">Function to be called on progress updates.</param>
		private bool retrieveAllCollectionValues(ParametersAllCollection source, ParametersAllCollection dest, Converter<int, int> progressUpdater, EventHandler<ParameterRetrievalErrorEventArgs> retrievalErrorEventHandler)
		{
            // Copies each value into dest by name. With no handler, a failure is rethrown. With a
            // handler, Continue false returns false and keeps the values already copied. Progress
            // advances by one per parameter, including failed ones that are continued past.
            foreach (Parameter parameter in source)
            {
				try
				{
                    dest[parameter.Name].Value = parameter.Value;
				}
				catch (Exception e)
				{
					if (retrievalErrorEventHandler != null)
					{
                        ParameterRetrievalErrorEventArgs eventArgs = new ParameterRetrievalErrorEventArgs(controller, e, parameter.Name);
                        retrievalErrorEventHandler(this, eventArgs);
						if (!eventArgs.Continue)
						{
							return false;
						}
					}
					else
					{
						throw e;
					}
				}
				progressUpdater(1);
            }
            return true;
		}
		
		///<summary>
		///	Saves this object to the specified file.
		///</summary>
		///<remarks>
		///	This method is a convenience method for creating a new %ParameterFile with this %ControllerParameters object
		///	and saving the file to the specified location.
		///</remarks>
		///<param name="fileName">Destination of the saved file.</param>
		///<seealso cref="ParameterFile"/>
		///<seealso cref="ParameterFile.Save()"/>
		///<seealso cref="ParameterFile.IsUpgradable"/>
		public void SaveToFile(String fileName)
		{
			// A relative name resolves against the current working directory.
			ParameterFile file = new ParameterFile(global::System.IO.Path.GetFullPath(fileName), this);
			file.Save();
		}

		///<summary>
		///	Constructs an empty %ControllerParameters object for a specified controller.
		///</summary>
		///<param name="controller">The controller object whose parameters make up this object.</param>
		internal ControllerParameters(Controller controller, ControllerParameterCreator creator)
			: base((int)controller.Information.Axes.Mask, creator, 
				new AxisParametersCreator(ControllerAxisParameterCategory.Creator), 
				new TaskParametersCreator(TaskParameterCategory.Creator))
		{
			this.controller = controller;
            // There are always 32 slots, whatever the controller's axis mask. A base.Axes entry of
            // another type becomes null through "as".
            ControllerAxisParameterCategory[] axes = new ControllerAxisParameterCategory[32];
            for (int i = 0; i < axes.Length; ++i)
            {
                axes[i] = base.Axes[i] as ControllerAxisParameterCategory;
            }
            this.axes = new ControllerAxisParameterCategoryCollection(this.controller, axes);
		}

        ///<summary>
        ///    Gets a collection with all defined axes on the target Axis Controller.
        ///</summary>
        new public ControllerAxisParameterCategoryCollection Axes
        {
            get { return axes; }
        }

        ///<summary>
        ///    Retrieves this object's parameters from its controller.
        ///</summary>
        ///<returns>An object populated with the values retrieved from the target controller.</returns>
        ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler)"/>
        ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler,EventHandler&lt;ParameterRetrievalErrorEventArgs&gt;)"/>
        public BaseParameters RetrieveFromController()
        {
            return RetrieveFromController(null);
        }

        ///<summary>
        ///    Retrieves this object's parameters from its controller.
        ///</summary>
        ///<returns>An object populated with the values retrieved from the target controller.</returns>
        ///<seealso cref="RetrieveFromController()"/>
        ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler,EventHandler&lt;ParameterRetrievalErrorEventArgs&gt;)"/>
        public BaseParameters RetrieveFromController(ProgressChangedEventHandler progressChangedEventHandler)
        {
            return RetrieveFromController(progressChangedEventHandler, null);
        }

        ///<summary>
        ///    Retrieves this object's parameters from its controller.
        ///</summary>
        ///<returns>An object populated with the values retrieved from the target controller.</returns>
        ///<seealso cref="RetrieveFromController()"/>
        ///<seealso cref="RetrieveFromController(ProgressChangedEventHandler)"/>
        public BaseParameters RetrieveFromController(ProgressChangedEventHandler progressChangedEventHandler, EventHandler<ParameterRetrievalErrorEventArgs> retrievalErrorEventHandler)
        {
			// Values are written into the object Global.DefaultParameters returns, and that same
			// object is returned.
			BaseParameters retrieved = Global.DefaultParameters;

			int retrievedCount = 0;
			// This is the progress denominator: the system count, plus 32 axes and MaxUserTasks
			// tasks of the per-category counts. For example, 200 system, 300 per axis, 100 per
			// task and 4 tasks give 200 + 9600 + 400 = 10200.
			int totalParamCount = retrieved.System.All.Count + (retrieved.Axes[AxisMask.None].All.Count * 32) + retrieved.Tasks[TaskId.T01].All.Count * Global.MaxUserTasks;
            
            // Starting at -1 makes the first update always report, even at 0 percent.
            int lastPercent = -1;
			Converter<int, int> updateProgress =
				delegate(int updates)
				{
					retrievedCount += updates;
					// Integer division, so a report goes out only when the whole percent rises.
					// For example, 102 of 10200 gives 1.
					int percent = 100 * retrievedCount / totalParamCount;
					if (percent > lastPercent)
					{
                        if (progressChangedEventHandler != null)
                        {
                            progressChangedEventHandler(this.controller, new ProgressChangedEventArgs(percent, null));
                        }
                        lastPercent = percent;
					}
					return 0;
				};

            // Reads one category. All non-string values come in one batched AerStatusGetItems
            // call, since the batch returns only doubles. String values are then read one at a
            // time through Value.
            Action<KeyValuePair<ParameterCategory, ParameterCategory>> retrieveAxisCategory =
                delegate(KeyValuePair<ParameterCategory,ParameterCategory> in2out)
                {
                    ParameterCategory in2 = in2out.Key;
                    ParameterCategory out2 = in2out.Value;

                    // Stack type and index follow the category's runtime type. The system category
                    // uses index 0.
                    short stackType = (in2 is AxisParameterCategory
                                           ? (short)ControllerStackType.Axis
                                           : (in2 is TaskParameterCategory
                                                  ? (short)ControllerStackType.Task
                                                  : (short)ControllerStackType.SystemProfile));
                    short stackIndexer = (short)(in2 is AxisParameterCategory
                                                     ? ((AxisParameterCategory)in2).AxisNumber
                                                     : (in2 is TaskParameterCategory
                                                            ? (int)((TaskParameterCategory)in2).TaskId
                                                            : 0));

                    List<Parameter> doubleCompat = new List<Parameter>(in2.All)
                                                       .FindAll(delegate(Parameter p)
                                                                    {
                                                                        return p.ValueType !=
                                                                               PrimitiveType.String;
                                                                    });

                    short[] itemIndexes = new short[doubleCompat.Count];
                    short[] itemCodes = new short[doubleCompat.Count];
                    int[] itemNumbers = new int[doubleCompat.Count];
                    double[] itemValues = new double[doubleCompat.Count];
                    for (int i = 0; i < doubleCompat.Count; ++i)
                    {
                        itemIndexes[i] = stackIndexer;
                        itemCodes[i] = stackType;
                        itemNumbers[i] = doubleCompat[i].Number;
                    }
                    ExceptionResolver.ResolveThrow(
                        Wrapper.AerStatusGetItems(this.controller.Handle.Value, doubleCompat.Count, itemIndexes,
                                                  itemCodes, itemNumbers, itemValues));

                    for (int i = 0; i < doubleCompat.Count; ++i)
                    {
                        // ValueDouble narrows each double to the destination's declared type.
                        out2.All[doubleCompat[i].Name].ValueDouble = itemValues[i];
                    }
                    updateProgress(doubleCompat.Count);

                    foreach (Parameter parameter in in2.All)
                    {
                        if (parameter.ValueType == PrimitiveType.String)
                        {
                            out2.All[parameter.Name].Value = parameter.Value;
                            updateProgress(1);
                        }
                    }

                };


			foreach (AxisParameterCategory category in this.Axes)
            {
				// The axis name is copied separately because the value reads do not carry it.
				retrieved.Axes[category.AxisNumber].AxisName = category.AxisName;
				retrieveAxisCategory(new KeyValuePair<ParameterCategory, ParameterCategory>(category, retrieved.Axes[category.AxisNumber]));
            }
			
			foreach(TaskParameterCategory category in this.Tasks)
            {
				retrieveAxisCategory(new KeyValuePair<ParameterCategory, ParameterCategory>(category, retrieved.Tasks[category.TaskId]));
            }
			
			retrieveAxisCategory(new KeyValuePair<ParameterCategory, ParameterCategory>(this.System, retrieved.System));
			
			retrieved.MaskableAxes.Mask = this.Axes.Mask;
            // Ensures a final 100 report when integer rounding left progress short. This report
            // passes this object as sender, while the step reports pass the controller.
            if (lastPercent < 100)
            {
                if (progressChangedEventHandler != null)
                {
                    progressChangedEventHandler(this, new ProgressChangedEventArgs(100, null));
                }
            }
			return retrieved;
        }

		private class RetrieveItemInfo
		{
			public readonly ParameterContext Context;
			public readonly string Name;
			public readonly int Number;
			public readonly int ContextKey;
			public RetrieveItemInfo(ParameterContext context, int contextKey, string name, int number)
			{
				this.Context = context;
				this.ContextKey = contextKey;
				this.Name = name;
				this.Number = number;
			}
		}
	}
}
