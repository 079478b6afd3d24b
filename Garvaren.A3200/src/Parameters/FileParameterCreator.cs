using System;
using System.Collections.Generic;
using System.Xml;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Properties;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Builds parameters from the XML text of a parameter file. A name missing from the file is
	/// taken from the default parameter file instead.
	/// </summary>
	internal class FileParameterCreator : IFileParameterCreator
	{
		private XmlDocument xdoc;
		private XmlNamespaceManager nsMan;
		private IFileParameterCreator defaultFileParametersCreator;

		/// <summary>
		/// P elements by name, and for axes and tasks also by number. If a name appears twice, the
		/// later element wins.
		/// </summary>
		private readonly Dictionary<string, XmlNode> systemParameters = new Dictionary<string, XmlNode>();
		private readonly Dictionary<int, Dictionary<string, XmlNode>> axisParameters = new Dictionary<int, Dictionary<string, XmlNode>>();
		private readonly Dictionary<int, Dictionary<string, XmlNode>> taskParameters = new Dictionary<int, Dictionary<string, XmlNode>>();

		internal FileParameterCreator(string document, bool? upgradable)
		{
			readFile(document, upgradable);
		}

		public XmlDocument XmlDocument { get { return xdoc; } }

		public XmlNamespaceManager NamespaceManager { get { return nsMan; } }

		/// <summary>
		/// Fetched on first use, so the default file is only read when this file lacks a parameter.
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
		/// Loads the document, checks its root namespace and architecture, and indexes every P
		/// element. Any failure throws InvalidFileFormatException.
		/// </summary>
		private void readFile(string document, bool? upgradable)
		{
			xdoc = new XmlDocument();
			try
			{
				xdoc.LoadXml(document);
			}
			catch (XmlException)
			{
				throwInvalidFormatException(upgradable);
			}

			XmlElement configuration = xdoc["configuration", Global.ParamsNs];
			if (configuration == null)
			{
				// A file in the older stand-alone namespace can be upgraded.
				XmlElement root = xdoc.DocumentElement;
				throwInvalidFormatException((root != null && root.NamespaceURI == Global.UpgradableParamsNs) || (upgradable.HasValue && upgradable.Value));
			}

			nsMan = new XmlNamespaceManager(xdoc.NameTable);
			nsMan.AddNamespace("p", Global.ParamsNs);

			try
			{
				XmlElement parameters = configuration["Parameters", Global.ParamsNs];
				if (parameters.Attributes["architecture"].Value != Global.ProductName)
				{
					throwInvalidFormatException(false);
				}

				foreach (XmlNode xmlParameter in parameters["Controller", Global.ParamsNs].SelectNodes("p:P", nsMan))
				{
					systemParameters[xmlParameter.Attributes["n"].Value] = xmlParameter;
				}
				readNumbered(parameters["Axes", Global.ParamsNs].SelectNodes("p:Axis", nsMan), axisParameters);
				readNumbered(parameters["Tasks", Global.ParamsNs].SelectNodes("p:Task", nsMan), taskParameters);
			}
			catch (NullReferenceException)
			{
				throwInvalidFormatException(upgradable);
			}
			catch (FormatException)
			{
				throwInvalidFormatException(upgradable);
			}
		}

		/// <summary>
		/// Indexes the P elements of each Axis or Task element by its number attribute. Repeated
		/// numbers merge into one map.
		/// </summary>
		private void readNumbered(XmlNodeList nodes, Dictionary<int, Dictionary<string, XmlNode>> target)
		{
			foreach (XmlNode node in nodes)
			{
				int number = int.Parse(node.Attributes["number"].Value);
				if (!target.ContainsKey(number))
				{
					target[number] = new Dictionary<string, XmlNode>();
				}
				foreach (XmlNode xmlParameter in node.SelectNodes("p:P", nsMan))
				{
					target[number][xmlParameter.Attributes["n"].Value] = xmlParameter;
				}
			}
		}

		/// <summary>
		/// null and false both mean not upgradable; the flag picks the message and the exception's
		/// Upgradable property.
		/// </summary>
		private static void throwInvalidFormatException(bool? upgradable)
		{
			bool isUpgradable = upgradable.HasValue && upgradable.Value;
			string message = isUpgradable ? Resources.ErrorInvalidUpgradableXMLFormat : Resources.ErrorInvalidXMLFormat;
			throw new InvalidFileFormatException(ExceptionResolver.CreateErrorStructure(ErrorCode.InvalidParameterFileFormat), null, message, isUpgradable);
		}

		public Parameter CreateSystem(string name, int unused)
		{
			XmlNode node;
			if (!find(systemParameters, name, out node))
			{
				return DefaultFileParametersCreator.CreateSystem(name, 0);
			}
			return create(name, node, ParameterContext.System, 0);
		}

		public Parameter CreateAxis(string name, int axis)
		{
			XmlNode node;
			if (!axisParameters.ContainsKey(axis) || !find(axisParameters[axis], name, out node))
			{
				return DefaultFileParametersCreator.CreateAxis(name, axis);
			}
			return create(name, node, ParameterContext.Axis, axis);
		}

		public Parameter CreateTask(string name, int task)
		{
			XmlNode node;
			if (!taskParameters.ContainsKey(task) || !find(taskParameters[task], name, out node))
			{
				return DefaultFileParametersCreator.CreateTask(name, task);
			}
			return create(name, node, ParameterContext.Task, task);
		}

		/// <summary>
		/// Looks the name up, then its legacy name.
		/// </summary>
		private static bool find(Dictionary<string, XmlNode> nodes, string name, out XmlNode node)
		{
			if (nodes.TryGetValue(name, out node))
			{
				return true;
			}
			string legacyName = ParameterInfoProvider.GetLegacyName(name);
			return legacyName != null && nodes.TryGetValue(legacyName, out node);
		}

		/// <summary>
		/// Wraps the file node in the type that ParameterInfoProvider reports.
		/// </summary>
		private static Parameter create(string name, XmlNode node, ParameterContext context, int contextKey)
		{
			switch (ParameterInfoProvider.GetType(name))
			{
				case PrimitiveType.Integer:
					return new FileParameter<int>(name, node, PrimitiveType.Integer, context, contextKey);
				case PrimitiveType.Double:
					return new FileParameter<double>(name, node, PrimitiveType.Double, context, contextKey);
				case PrimitiveType.Single:
					return new FileParameter<float>(name, node, PrimitiveType.Single, context, contextKey);
				case PrimitiveType.Long:
					return new FileParameter<long>(name, node, PrimitiveType.Long, context, contextKey);
				default:
					return new FileParameter<string>(name, node, PrimitiveType.String, context, contextKey);
			}
		}
	}
}
