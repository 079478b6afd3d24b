/*
 * Loads a parameter file from an XML string and validates it against the embedded parameters
 * schema. It then indexes the parameter nodes by name for the controller, for each axis number and
 * for each task number. CreateSystem, CreateAxis and CreateTask look a name up, falling back to
 * its legacy name, and wrap the node they find in a FileParameter of the type given by
 * ParameterInfoProvider. When neither name is present, they defer to
 * Global.DefaultFileParametersCreator. Format problems that readFile detects surface as
 * InvalidFileFormatException, whose upgradable flag can depend on the root element's namespace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Garvaren.Ensemble.Core.Internal;
using Garvaren.Ensemble.Exceptions;

namespace Garvaren.Ensemble.Parameters
{
    internal class FileParameterCreator : IFileParameterCreator
	{
        private const string ParameterNamespace = Constants.ParametersNamespace;
        /// <summary>
        /// Used only to decide the upgradable flag: a root configuration element in this namespace
        /// is reported as upgradable.
        /// </summary>
        private const string StandAloneParameterNamespace = "http://www.vendor.example/xsd/StandAlone/Parameters/2006/";

        private XmlDocument xdoc;
        private XmlNamespaceManager nsMan;
        private IFileParameterCreator defaultFileParametersCreator;
        /// <summary>
        /// Resolved on first use and cached, so Global.DefaultFileParametersCreator is not read
        /// during construction, only when a lookup first misses.
        /// </summary>
        private IFileParameterCreator DefaultFileParametersCreator
        {
            get
            {
                if (defaultFileParametersCreator == null)
                {
                    defaultFileParametersCreator = Global.DefaultFileParametersCreator;
                }
                return defaultFileParametersCreator;
            }
        }

        /// <summary>
        /// Filled once by readFile and keyed by the n attribute. The axis and task maps are keyed
        /// first by the number attribute. A repeated name keeps the node read last.
        /// </summary>
        private readonly Dictionary<string, XmlNode> systemParameters = new Dictionary<string, XmlNode>();
        private readonly Dictionary<int, Dictionary<string, XmlNode>> axisParameters = new Dictionary<int, Dictionary<string, XmlNode>>();
        private readonly Dictionary<int, Dictionary<string, XmlNode>> taskParameters = new Dictionary<int, Dictionary<string, XmlNode>>();

        /// <summary>
        /// readFile runs here, so any instance that is constructed successfully has its three
        /// indexes built. Invalid input throws from the constructor.
        /// </summary>
        internal FileParameterCreator(string document, bool? upgradable)
        {
            readFile(document, upgradable);
        }

        public XmlDocument XmlDocument
        {
            get
            {
                return xdoc;
            }
        }

        public XmlNamespaceManager NamespaceManager
        {
            get
            {
                return nsMan;
            }
        }

        /// <summary>
        /// Steps run in order: load and validate, check the root namespace, check the architecture,
        /// then index the nodes. Each failed check throws, so indexing happens only after the
        /// earlier checks pass.
        /// </summary>
        protected void readFile(string xmlDocumentString, bool? upgradable)
        {
            XmlReaderSettings xrs;
            XmlReader xr;
            using (StringReader xsdFileStream = new StringReader(Properties.InfoResources.parametersSchema))
            {
                //Create reader settings and validate with proper schema
                xrs = new XmlReaderSettings();
                xrs.Schemas.Add(ParameterNamespace, new XmlTextReader(xsdFileStream));
                xrs.ValidationType = ValidationType.Schema;
                xrs.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
                xrs.IgnoreWhitespace = true;
                xr = XmlReader.Create(new StringReader(xmlDocumentString), xrs);
                bool shouldContinue = true;
                xrs.ValidationEventHandler += delegate(object sender, System.Xml.Schema.ValidationEventArgs e)
                {
                    shouldContinue = false;
                };

                xdoc = new XmlDocument();
                // Any exception from Load becomes InvalidFileFormatException carrying the caller's
                // upgradable value.
                try
                {
                    xdoc.Load(xr);
                }
                catch (Exception)
                {
                    throwInvalidFormatException(upgradable);
                }
                // A load that returns normally is still rejected if the reader ended in the Error
                // state or shouldContinue was cleared.
                if (xr.ReadState == ReadState.Error || !shouldContinue)
                {
                    throwInvalidFormatException(upgradable);
                }
                // A root named configuration in another namespace is rejected. upgradable is
                // overwritten, so only the stand-alone namespace gives the upgradable message and
                // any other namespace gives false.
                if (xdoc["configuration"] != null && xdoc["configuration"].NamespaceURI != ParameterNamespace)
                {
                    upgradable = xdoc["configuration"].NamespaceURI == StandAloneParameterNamespace;
                    throwInvalidFormatException(upgradable);
                }

                try
                {

                    // The prefix p maps to the parameters namespace so that p:P, p:Axis and p:Task
                    // match the file's namespaced elements. An unprefixed XPath name would match
                    // only elements with no namespace.
                    nsMan = new XmlNamespaceManager(xr.NameTable);
                    nsMan.AddNamespace("p", ParameterNamespace);

                    // A missing configuration, Parameters, Controller, Axes or Tasks element, or a
                    // missing attribute, yields null and then a NullReferenceException, which the
                    // catch below turns into InvalidFileFormatException. An architecture other
                    // than Ensemble is rejected as not upgradable.
                    string parameterArchitecture = xdoc["configuration"]["Parameters"].Attributes["architecture"].Value;
                    if (parameterArchitecture != "Ensemble")
                    {
                        throwInvalidFormatException(false);
                    }

                    //Get system parameters
                    foreach (XmlNode xmlParameter in xdoc["configuration"]["Parameters"]["Controller"].SelectNodes("p:P", nsMan))
                    {
                        string sParameter = xmlParameter.Attributes["n"].Value;
                        systemParameters[sParameter] = xmlParameter;
                    }

                    //Get axis parameters
                    foreach (XmlNode xmlAxis in xdoc["configuration"]["Parameters"]["Axes"].SelectNodes("p:Axis", nsMan))
                    {
                        // Two Axis elements with the same number merge into one dictionary, and a
                        // repeated name keeps the later node.
                        int axis = Int32.Parse(xmlAxis.Attributes["number"].Value);
                        if (!axisParameters.ContainsKey(axis))
                        {
                            axisParameters[axis] = new Dictionary<string, XmlNode>();
                        }
                        foreach (XmlNode xmlParameter in xmlAxis.SelectNodes("p:P", nsMan))
                        {
                            string sParameter = xmlParameter.Attributes["n"].Value;
                            axisParameters[axis][sParameter] = xmlParameter;
                        }
                    }

                    //Get task parameters
                    foreach (XmlNode xmlTask in xdoc["configuration"]["Parameters"]["Tasks"].SelectNodes("p:Task", nsMan))
                    {
                        int task = Int32.Parse(xmlTask.Attributes["number"].Value);
                        if (!taskParameters.ContainsKey(task))
                        {
                            taskParameters[task] = new Dictionary<string, XmlNode>();
                        }
                        foreach (XmlNode xmlParameter in xmlTask.SelectNodes("p:P", nsMan))
                        {
                            string sParameter = xmlParameter.Attributes["n"].Value;
                            taskParameters[task][sParameter] = xmlParameter;
                        }
                    }
                }
                catch (XmlException)
                {
                    throw new InvalidFileFormatException(ExceptionResolver.CreateErrorStructure(Core.ErrorCode.InvalidParameterFileFormat), null,
                                                         Properties.Resources.ErrorInvalidXMLFormat, false);
                }
                catch (NullReferenceException)
                {
                    throwInvalidFormatException(upgradable);
                }
            }
        }

        /// <summary>
        /// A null upgradable counts as false. The flag picks between the two messages and is also
        /// stored in the exception.
        /// </summary>
        private static void throwInvalidFormatException(bool? upgradable)
        {
            bool isUpgradeable = upgradable.HasValue && upgradable.Value;
            string message = isUpgradeable ? Properties.Resources.ErrorInvalidUpgradableXMLFormat : Properties.Resources.ErrorInvalidXMLFormat;
            throw new InvalidFileFormatException(ExceptionResolver.CreateErrorStructure(Core.ErrorCode.InvalidParameterFileFormat), null, message, isUpgradeable);
        }

        /// <summary>
        /// The second argument is ignored, and the fallback is called with 0. Lookup order is exact
        /// name, then legacy name, then the default creator. The type comes from
        /// ParameterInfoProvider.GetType(name), not from the node.
        /// </summary>
        public virtual Parameter CreateSystem(string name, int unused)
        {
            XmlNode parameterNode = systemParameters.ContainsKey(name) ? systemParameters[name] : null;
            if (parameterNode == null)
            {
                string legacyName = ParameterInfoProvider.GetLegacyName(name);
                if (legacyName != null)
                {
                    parameterNode = systemParameters.ContainsKey(legacyName) ? systemParameters[legacyName] : null;
                }
            }
            if (parameterNode == null)
            {
                return DefaultFileParametersCreator.CreateSystem(name, 0);
            }
            // A node found under the legacy name is still typed and named by the current name, so
            // writes go back into that legacy node.
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Integer:
                    return new FileParameter<int>(name, parameterNode, PrimitiveType.Integer);
                case PrimitiveType.Double:
                    return new FileParameter<double>(name, parameterNode, PrimitiveType.Double);
                case PrimitiveType.Single:
                    return new FileParameter<float>(name, parameterNode, PrimitiveType.Single);
                case PrimitiveType.Long:
                    return new FileParameter<long>(name, parameterNode, PrimitiveType.Long);
                case PrimitiveType.String:
                    return new FileParameter<string>(name, parameterNode, PrimitiveType.String);
            }
            // Returns null when GetType gives a type not listed above.
            return null;
        }

        /// <summary>
        /// Uses the same lookup order as CreateSystem, but only within this axis's dictionary. An
        /// axis number absent from the file goes straight to the default creator with the same
        /// axis. The result records Axis context with axis as its key.
        /// </summary>
        public virtual Parameter CreateAxis(string name, int axis)
        {
            XmlNode parameterNode = axisParameters.ContainsKey(axis) && axisParameters[axis].ContainsKey(name) ? axisParameters[axis][name] : null;
            if (parameterNode == null)
            {
                string legacyName = ParameterInfoProvider.GetLegacyName(name);
                if (legacyName != null)
                {
                    parameterNode = axisParameters.ContainsKey(axis) && axisParameters[axis].ContainsKey(legacyName) ? axisParameters[axis][legacyName] : null;
                }
            }
            if (parameterNode == null)
            {
                return DefaultFileParametersCreator.CreateAxis(name, axis);
            }
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Integer:
                    return new FileParameter<int>(name, parameterNode, PrimitiveType.Integer, ParameterContext.Axis, axis);
                case PrimitiveType.Double:
                    return new FileParameter<double>(name, parameterNode, PrimitiveType.Double, ParameterContext.Axis, axis);
                case PrimitiveType.Single:
                    return new FileParameter<float>(name, parameterNode, PrimitiveType.Single, ParameterContext.Axis, axis);
                case PrimitiveType.Long:
                    return new FileParameter<long>(name, parameterNode, PrimitiveType.Long, ParameterContext.Axis, axis);
                case PrimitiveType.String:
                    return new FileParameter<string>(name, parameterNode, PrimitiveType.String, ParameterContext.Axis, axis);
            }
            return null;
        }

        /// <summary>
        /// Mirrors CreateAxis for the task dictionaries, and the result records Task context with
        /// task as its key.
        /// </summary>
        public virtual Parameter CreateTask(string name, int task)
        {
            XmlNode parameterNode = taskParameters.ContainsKey(task) && taskParameters[task].ContainsKey(name) ? taskParameters[task][name] : null;
            if (parameterNode == null)
            {
                string legacyName = ParameterInfoProvider.GetLegacyName(name);
                if (legacyName != null)
                {
                    parameterNode = taskParameters.ContainsKey(task) && taskParameters[task].ContainsKey(legacyName) ? taskParameters[task][legacyName] : null;
                }
            }
            if (parameterNode == null)
            {
                return DefaultFileParametersCreator.CreateTask(name, task);
            }
            switch (ParameterInfoProvider.GetType(name))
            {
                case PrimitiveType.Integer:
                    return new FileParameter<int>(name, parameterNode, PrimitiveType.Integer, ParameterContext.Task, task);
                case PrimitiveType.Double:
                    return new FileParameter<double>(name, parameterNode, PrimitiveType.Double, ParameterContext.Task, task);
                case PrimitiveType.Single:
                    return new FileParameter<float>(name, parameterNode, PrimitiveType.Single, ParameterContext.Task, task);
                case PrimitiveType.Long:
                    return new FileParameter<long>(name, parameterNode, PrimitiveType.Long, ParameterContext.Task, task);
                case PrimitiveType.String:
                    return new FileParameter<string>(name, parameterNode, PrimitiveType.String, ParameterContext.Task, task);
            }
            return null;
        }
    }
}
