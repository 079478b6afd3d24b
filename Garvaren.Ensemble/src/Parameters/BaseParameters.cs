/*
 * Holds a controller's system, axis and task parameter categories, writes them into an XML
 * parameter document, and groups parameters by context for programming. `init` builds the pieces
 * in a fixed order: the system category first, then ten axis categories in a masked collection,
 * then one task category per `TaskId`. Until `init` runs, `System` and `Axes` are null and `Tasks`
 * is empty. `SaveToFile` indexes the existing `P` nodes of a template-based document and fills in
 * their values. Any node the document lacks is imported from a fresh copy of the template.
 * `OrganizeParameterData` sorts loose parameters, categories or whole `BaseParameters` into
 * per-context buckets keyed by context and number.
 */
namespace Garvaren.Ensemble.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    using Garvaren.Common;
    using Garvaren.Common.Collections;
    using Garvaren.Ensemble.Core;
    using Garvaren.Ensemble.Core.Internal;
    using Garvaren.Ensemble.Exceptions;
    using Resources = Garvaren.Ensemble.Properties.Resources;

    /// <summary>
    /// Stores controller parameters in a structure that reflects the controller hardware and task structure.
    /// </summary>
    /// <seealso cref="Garvaren.Ensemble.Parameters.ControllerParameters"/>
    /// <seealso cref="Garvaren.Ensemble.Parameters.ParameterFile"/>
    public class BaseParameters
    {
        #region static members

        /// <summary>
        /// The default controller parameters.  
        /// These values can be used as a fallback in case something unexpected happens with the ControllerParameters' values.
        /// </summary>
        public static BaseParameters Defaults
        {
            get
            {
                return Global.DefaultParameters;
            }
        }

        #endregion

        internal const string Namespace = Constants.ParametersNamespace;
        /// <summary>
        /// Every XPath here uses the "p" prefix, so the namespace manager used to evaluate them
        /// must map "p" to the parameters namespace, as `SaveToFile` does.
        /// </summary>
        private const string XPathConfiguration = "/p:configuration";
        private const string XPathParameters = XPathConfiguration + "/p:Parameters";
        private const string XPathData = XPathConfiguration + @"/p:Data";
        private const string XPathController = XPathParameters + "/p:Controller";
        private const string XPathAxes = XPathParameters + "/p:Axes";
        private const string XPathTasks = XPathParameters + "/p:Tasks";
        private const string XPathSubAxis = "p:Axis";
        private const string XPathSubAxis_Format = XPathSubAxis + "[@number='{0}']";
        private const string XPathAxis = XPathParameters + "/p:Axes/p:Axis";
        private const string XPathSubTask = "p:Task";
        private const string XPathSubTask_Format = XPathSubTask + "[@number='{0}']";
        private const string XPathTask = XPathParameters + "/p:Tasks/p:Task";
        private const string XPathSubP = "p:P";
        private const string XPathSubP_Format = XPathSubP + "[@n='{0}']";

        /// <summary>
        /// Null until `initSystem` runs; `System`, `SaveToFile` and `InvalidateCache` dereference
        /// it.
        /// </summary>
        private SystemParameterCategory system;
        /// <summary>
        /// Starts as an empty collection, so enumerating `Tasks` before `initTasks` simply yields
        /// nothing instead of failing.
        /// </summary>
        private NamedConstantCollection<TaskParameterCategory, TaskId> tasks =
            new NamedConstantCollection<TaskParameterCategory, TaskId>(new TaskParameterCategory[0]);

        /// <summary>
        /// Null until `init` runs; `Axes`, `MaskableAxes` and `InvalidateCache` all read this
        /// field.
        /// </summary>
        private NamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask> axes;

        /// <summary>
        /// Leaves every category unset, so a caller must run `init` (or `initSystem` and
        /// `initTasks`) before using the instance.
        /// </summary>
        internal BaseParameters() 
        { 
            // No action.
        }

        /// <summary>
        /// Saves with no data section, so the template's `Data` element is written unchanged.
        /// </summary>
        internal virtual void SaveToFile(string fileName)
        {
            SaveToFile(fileName, null);
        }

        /// <summary>
        /// Builds the output document from the embedded template; the `XmlTextReader` only supplies
        /// the name table for the namespace manager, while the document itself comes from
        /// `LoadXml`.
        /// </summary>
        internal void SaveToFile(string fileName, XmlNode data)
        {
            // .Net requires absolute paths for SaveAs()
            fileName = Path.GetFullPath(fileName);

            var xdoc = new XmlDocument();
            using (StringReader textReader = new StringReader(Properties.InfoResources.parameters))
            {
                XmlReader reader = new XmlTextReader(textReader);

                xdoc.LoadXml(Properties.InfoResources.parameters);
                var manager = new XmlNamespaceManager(reader.NameTable);
                // Maps "p" to the same namespace the XPath constants rely on; without it every
                // `SelectSingleNode` call would fail.
                manager.AddNamespace("p", Constants.ParametersNamespace);
                
                SaveToFile(fileName, xdoc, manager, data);
            }
        }

        /// <summary>
        /// Fills `xdoc` in place and writes it out. `xdoc` must already contain the `Controller`,
        /// `Axes` and `Tasks` elements, because those nodes are used without null checks.
        /// </summary>
        internal void SaveToFile(string fileName, XmlDocument xdoc, XmlNamespaceManager nsMan, XmlNode data)
        {
            fileName = Path.GetFullPath(fileName);

            // A separate pristine copy of the template is the source for any parameter node that
            // `xdoc` lacks, so it works even when `xdoc` was supplied by a caller and has been
            // edited.
            var xdoc_default = new XmlDocument();
            xdoc_default.LoadXml(Properties.InfoResources.parameters);
            
            XmlNode sysParams = xdoc.SelectSingleNode(XPathController, nsMan);
            XmlNode axesParams = xdoc.SelectSingleNode(XPathAxes, nsMan);
            XmlNode taskParams = xdoc.SelectSingleNode(XPathTasks, nsMan);

            // Indexes each controller-level `P` node by its `n` attribute; if two nodes share a
            // name, the later one wins.
            var sysPDict = new Dictionary<string, XmlNode>();

            foreach (XmlNode p in sysParams.SelectNodes(XPathSubP, nsMan))
            {
                string name = p.Attributes["n"].Value;
                sysPDict[name] = p;
            }

            // Per-axis index: axis number to parameter name to node. Axis elements that repeat a
            // number are merged into one inner dictionary.
            var axesPDict = new Dictionary<int, Dictionary<string, XmlNode>>();
            
            foreach (XmlNode axis in axesParams.SelectNodes(XPathSubAxis, nsMan))
            {
                // `int.Parse` throws if the `number` attribute is not an integer, and a missing
                // attribute fails on `.Value`.
                int axisNumber = int.Parse(axis.Attributes["number"].Value);

                if (!axesPDict.ContainsKey(axisNumber))
                {
                    axesPDict[axisNumber] = new Dictionary<string, XmlNode>();
                }

                foreach (XmlNode p in axis.SelectNodes(XPathSubP, nsMan))
                {
                    string name = p.Attributes["n"].Value;
                    axesPDict[axisNumber][name] = p;
                }
            }

            var tasksPDict = new Dictionary<int, Dictionary<string, XmlNode>>();

            foreach (XmlNode task in taskParams.SelectNodes(XPathSubTask, nsMan))
            {
                int taskNumber = int.Parse(task.Attributes["number"].Value);

                if (!tasksPDict.ContainsKey(taskNumber))
                {
                    tasksPDict[taskNumber] = new Dictionary<string, XmlNode>();
                }

                foreach (XmlNode p in task.SelectNodes(XPathSubP, nsMan))
                {
                    string name = p.Attributes["n"].Value;
                    tasksPDict[taskNumber][name] = p;
                }
            }

            // Iterate over configured parameters and determine whether node already exists or not.
            // For absent nodes, create nodes on the fly.

            foreach (Parameter sysParam in System.All)
            {
                // A parameter with no node yet is copied from the template's `Controller` section,
                // so the template must hold a node for every system parameter name.
                if (!sysPDict.ContainsKey(sysParam.Name))
                {
                    // Create node.
                    var newPNode = xdoc_default.SelectSingleNode(XPathController + "/" + string.Format(XPathSubP_Format, sysParam.Name), nsMan);
                    // `ImportNode` is needed because a node owned by `xdoc_default` cannot be
                    // appended to `xdoc` directly.
                    newPNode = xdoc.ImportNode(newPNode, true);

                    sysParams.AppendChild(newPNode);

                    // Recording the new node lets the shared write step below treat existing and
                    // imported nodes the same way.
                    sysPDict[sysParam.Name] = newPNode;
                }

                XmlNode p = sysPDict[sysParam.Name];

                p.InnerText = InternalUtilities.AlwaysEnUsToString(sysParam.Value);
            }

            foreach (TaskParameterCategory task in Tasks)
            {
                int taskN = (int)task.TaskId;

                foreach (Parameter taskParam in task.All)
                {
                    // `tasksPDict[taskN]` throws `KeyNotFoundException` unless `xdoc` has a `Task`
                    // element numbered for every task in `Tasks`.
                    if (!tasksPDict[taskN].ContainsKey(taskParam.Name))
                    {
                        var newPNode = xdoc_default.SelectSingleNode(
                            XPathTasks + "/" + string.Format(XPathSubTask_Format, taskN) + "/" + string.Format(
                                XPathSubP_Format, taskParam.Name),
                            nsMan);
                        newPNode = xdoc.ImportNode(newPNode, true);

                        // The imported node goes under the `Task` element with the matching
                        // number, next to that task's other parameters.
                        taskParams.SelectSingleNode(string.Format(XPathSubTask_Format, taskN), nsMan).AppendChild(
                            newPNode);

                        tasksPDict[taskN][taskParam.Name] = newPNode;
                    }

                    XmlNode p = tasksPDict[taskN][taskParam.Name];

                    p.InnerText = InternalUtilities.AlwaysEnUsToString(taskParam.Value);
                }
            }

            // First mark axes that we will never write data for; we shouldn't even try to write them to file.
            foreach (XmlNode axis in axesParams.SelectNodes(XPathSubAxis, nsMan))
            {
                // Every `Axis` element is reset to "false" first, so only axes enumerated by
                // `Axes` below end up marked "true". Every `Axis` element therefore needs an
                // `exists` attribute.
                axis.Attributes["exists"].Value = "false";
            }

            foreach (AxisParameterCategory axis in Axes)
            {
                int axisN = axis.AxisNumber;
                axesParams.SelectSingleNode(string.Format(XPathSubAxis_Format, axisN), nsMan).Attributes["exists"].
                    Value = "true";

                // `AxisName` is written from the cached value outside the `All` loop, and it needs
                // an existing `AxisName` node in `xdoc`, since no template fallback is used here.
                XmlNode p = axesPDict[axisN]["AxisName"];
                p.InnerText = axis.AxisNameParameter.CachedValue;

                foreach (Parameter axisParam in axis.All)
                {
                    if (!axesPDict[axisN].ContainsKey(axisParam.Name))
                    {
                        var newPNode = xdoc_default.SelectSingleNode(
                            XPathAxes + "/" + string.Format(XPathSubAxis_Format, axisN) + "/" + string.Format(
                                XPathSubP_Format, axisParam.Name),
                            nsMan);
                        newPNode = xdoc.ImportNode(newPNode, true);

                        axesParams.SelectSingleNode(string.Format(XPathSubAxis_Format, axisN), nsMan).AppendChild(
                            newPNode);

                        axesPDict[axisN][axisParam.Name] = newPNode;
                    }

                    // Reuses `p` from the `AxisName` step; by now the node is guaranteed to be
                    // indexed, whether it existed already or was just imported.
                    p = axesPDict[axisN][axisParam.Name];

                    p.InnerText = InternalUtilities.AlwaysEnUsToString(axisParam.Value);
                }
            }

            // Write data.
            if (data != null && data.OwnerDocument != xdoc)
            {
                // Copying happens only when `data` belongs to a different document; a `data` node
                // owned by `xdoc` is taken to be in place already, and `Data` is left untouched.
                var dataParent = xdoc.SelectSingleNode(XPathData, nsMan);

                // Clear any existing child nodes.
                dataParent.RemoveAll();

                // Add nodes in data into the output document.
                foreach (XmlNode childData in data)
                {
                    // Deep import copies the whole subtree of each child into the output document.
                    XmlNode newNode = dataParent.OwnerDocument.ImportNode(childData, true);
                    dataParent.AppendChild(newNode);
                }
                
                // Insert attributes on outer data node as necessary.
                foreach (XmlAttribute attribute in data.Attributes)
                {
                    // `RemoveAll` above cleared the old attributes too, so each attribute is
                    // created afresh and then given the source value.
                    dataParent.Attributes.Append(xdoc.CreateAttribute(attribute.Name));
                    dataParent.Attributes[attribute.Name].Value = attribute.Value;
                }
            }

            // write fileName 
            using (var xmlTextWriter = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                // `FileMode.Create` truncates an existing file, and `FileShare.None` blocks other
                // opens while the document is written.
                xdoc.Save(xmlTextWriter);
            }
        }

        internal void initSystem(IParameterCreator creator)
        {
            system = new SystemParameterCategory(creator);
        }
        
        /// <summary>
        /// Task categories are created in `Enum.GetValues` order, which is sorted by underlying
        /// value, and each creator call receives the numeric task id.
        /// </summary>
        internal void initTasks(IParameterCreator creator, TaskParametersCreator taskCreator)
        {
            var taskList = new List<TaskParameterCategory>();

            foreach (TaskId taskIndex in Enum.GetValues(typeof(TaskId)))
            {
                taskList.Add(taskCreator(creator, (int)taskIndex));
            }

            tasks = new NamedConstantCollection<TaskParameterCategory, TaskId>(taskList.ToArray());
        }

        /// <summary>
        /// All available tasks for a controller.  
        /// Each <seealso cref="TaskParameterCategory"/> item in the collection has different controller setting available.  <br/> 
        /// For example, a "T1" task may allow <see cref="Garvaren.Ensemble.Parameters.TaskParameters.Feedrate"/>, <see cref="Garvaren.Ensemble.Parameters.TaskParameters.RampRate"/>, and more.
        /// </summary>
        /// <see cref="TaskParameterCategory"/>
        public INamedConstantCollection<TaskParameterCategory, TaskId> Tasks
        {
            get
            {
                return tasks;
            }
        }

        /// <summary>
        /// System level parameters for the controller.  Most parameters are controller wide and get their values from here.
        /// </summary>
        /// <see cref="Garvaren.Ensemble.Parameters.SystemParameterCategory"/>
        /// <see cref="Garvaren.Ensemble.Parameters.ParameterCategory"/>
        public SystemParameterCategory System
        {
            get
            {
                return system;
            }
        }

        /// <summary>
        /// Returns the system category first, then each axis the `Axes` collection enumerates, then
        /// each task; `SendToController` sends this flattened list.
        /// </summary>
        internal static ParameterCategory[] GetCategories(BaseParameters parameters)
        {
            var categoryList = new List<ParameterCategory>();

            categoryList.Add(parameters.System);

            var axes = parameters.Axes;

            foreach (AxisParameterCategory category in axes)
            {
                categoryList.Add(category);
            }

            foreach (TaskParameterCategory category in parameters.Tasks)
            {
                categoryList.Add(category);
            }

            return categoryList.ToArray();
        }

        /// <summary>
        /// Axis names are invalidated separately because the code keeps `AxisNameParameter` apart
        /// from each axis's `All` collection.
        /// </summary>
        internal void InvalidateCache()
        {
            // Invalidate all cache entries for this instance.
            System.All.InvalidateCache();
            foreach (AxisParameterCategory axis in axes)
            {
                axis.All.InvalidateCache();
                axis.AxisNameParameter.InvalidateCache();
            }
            foreach (TaskParameterCategory task in tasks)
            {
                task.All.InvalidateCache();
            }
        }

        internal BaseParameters(int axisMask, IParameterCreator creator, AxisParametersCreator axisCreator, TaskParametersCreator taskCreator)
        {
            init(axisMask, creator, axisCreator, taskCreator);
        }

        /// <summary>
        /// Order matters: the system category, then the axes, then the tasks, so every property is
        /// usable once this returns.
        /// </summary>
        internal void init(int axisMask, IParameterCreator creator, AxisParametersCreator axisCreator, TaskParametersCreator taskCreator)
        {            
            initSystem(creator);

            // Always ten axis categories, numbered 0 to 9, whatever the mask; the mask is applied
            // only by the collection.
            int num_axes = 10;

            var axisParamsList = new AxisParameterCategory[num_axes];
            
            int n = 0;
            while (n < axisParamsList.Length)
            {
                axisParamsList[n] = axisCreator(creator, n);
                n++;
            }

            // The mask is cast from the integer bit pattern given by the caller.
            axes = new AxisParameterCategoryCollection(axisParamsList, (AxisMask)axisMask);
            
            initTasks(creator, taskCreator);
        }

        /// <summary>
        /// A collection of available axes for this system.  
        /// Each <seealso cref="AxisParameterCategory"/> axis item has settings that are specific to that axis, like <see cref="AxisParameters.FeedrateMax"/> and <see cref="AxisParameters.Resolution"/> (e.g. "nanometers per count").
        /// </summary>
        /// <see cref="AxisParameterCategory"/>
        public INamedMaskedConstantCollection<AxisParameterCategory, string, AxisMask> Axes
        {
            get
            {
                return axes;
            }
        }

        /// <summary>
        /// Exposes the concrete maskable collection so internal callers can assign `Mask`, as
        /// `ControllerParameters.OptimizedRetrieve` does.
        /// </summary>
        internal NamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask> MaskableAxes
        {
            get {
                return axes;
            }
        }

        #region retrieval

        /// <summary>
        /// Builds a new instance with the same axis mask, passing this instance to
        /// `LocalParameterCreator` as the creator's source.
        /// </summary>
        internal virtual BaseParameters OptimizedRetrieve()
        {
            // We gather basic information and then send the BaseParameters constructor to
            // obtain the specific criteria necessary to generate a complete, valid set of controller parameters.
            return new BaseParameters(
                (int)Axes.Mask,
                new LocalParameterCreator(this),
                new AxisParametersCreator(AxisParameterCategory.Creator),
                new TaskParametersCreator(TaskParameterCategory.Creator)
            );
        }        

        #endregion

        #region programming

        /// <summary>
        /// Pre-creates an empty bucket for system key 0, each enumerated axis number and each task
        /// id; only these keys are accepted by the helper.
        /// </summary>
        internal Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> OrganizeParameterData(System.Collections.IEnumerable parameterData)
        {
            var categorizedParameters = new Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>>();
            categorizedParameters[new KeyValuePair<ParameterContext, int>(ParameterContext.System, 0)] = new Dictionary<string, Parameter>();
            foreach (var axis in Axes)
            {
                categorizedParameters[new KeyValuePair<ParameterContext, int>(ParameterContext.Axis, axis.AxisNumber)] = new Dictionary<string, Parameter>();
            }
            foreach (var task in Tasks)
            {
                categorizedParameters[new KeyValuePair<ParameterContext, int>(ParameterContext.Task, (int)task.TaskId)] = new Dictionary<string, Parameter>();
            }

            OrganizeParameterDataHelper(parameterData, categorizedParameters);

            return categorizedParameters;
        }
        /// <summary>
        /// Recursive: categories and whole `BaseParameters` are broken down until single parameters
        /// remain. Within one bucket, a later parameter with the same name replaces an earlier one.
        /// </summary>
        internal static void OrganizeParameterDataHelper(System.Collections.IEnumerable parameterData, Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> categorizedParameters)
        {
            foreach (object parameterDataItem in parameterData)
            {
                if (parameterDataItem is Parameter)
                {
                    var p = parameterDataItem as Parameter;
                    // For example, a parameter with context `Axis` and key 3 goes into the `(Axis,
                    // 3)` bucket; if axis 3 has no bucket, `ResolveThrow` is called with
                    // `InvalidParameterInfo`.
                    var key = new KeyValuePair<ParameterContext, int>(p.Context, p.ContextKey);

                    if (!categorizedParameters.ContainsKey(key))
                    {
                        ExceptionResolver.ResolveThrow(ErrorCode.InvalidParameterInfo, string.Format(Resources.InvalidParameterInformation_ContextContextKey, p.Context, p.ContextKey));
                    }

                    categorizedParameters[key][p.Name] = p;
                }
                else if (parameterDataItem is ParameterCategory)
                {
                    OrganizeParameterDataHelper((parameterDataItem as ParameterCategory).All, categorizedParameters);

                    if (parameterDataItem is AxisParameterCategory)
                    {
                        var axisParamCategory = parameterDataItem as AxisParameterCategory;
                        // `AxisName` is added explicitly because the category's `All` collection
                        // is walked without it; it lands in the bucket for that axis's number.
                        categorizedParameters[new KeyValuePair<ParameterContext, int>(ParameterContext.Axis, axisParamCategory.AxisNumber)]["AxisName"] = axisParamCategory.AxisNameParameter;
                    }
                }
                else if (parameterDataItem is BaseParameters)
                {
                    // System, axes and tasks are all taken from a BaseParameters object.
                    OrganizeParameterDataHelper((parameterDataItem as BaseParameters).System.All, categorizedParameters);
                    // `Axes` and `Tasks` yield category items, so they recurse through the
                    // `ParameterCategory` branch, which also picks up axis names.
                    OrganizeParameterDataHelper((parameterDataItem as BaseParameters).Axes, categorizedParameters);
                    OrganizeParameterDataHelper((parameterDataItem as BaseParameters).Tasks, categorizedParameters);
                }
                else
                {
                    // Any other item type ends here; a null item also reaches this branch, and its
                    // `GetType` call throws a `NullReferenceException`.
                    throw new InvalidCastException(string.Format(Resources.ErrorCannotConvert, parameterDataItem.GetType().ToString(), typeof(Parameter), typeof(ParameterCategory).ToString()));
                }
            }
        }
        #endregion
    }
}
