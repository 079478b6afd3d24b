/*
 * Holds controller parameters (system, per-axis and per-task) and converts them to and from a
 * versioned XML byte payload. The default constructor builds empty categories sized to the
 * theoretical axis and task maximums. The byte constructor chains to it, checks the XML structure,
 * and writes each stored value into the matching category by numeric id. GetBytes writes only
 * modified parameters, and only axes and tasks that have at least one, so a round trip keeps just
 * the changes. The copy constructor passes the other instance's GetBytes output through the byte
 * constructor, so it copies only modified values.
 */
namespace Garvaren.Automation1.DotNet
{
	using Garvaren.Automation1.Communication;

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Xml.Linq;

	/// <summary>
	/// Non-standard parameters that an application may need.
	/// </summary>
	public sealed class ConfiguredParameters : ConfigurationItem
	{
		/// <summary>
		/// Name set built from each axis's identification and shared with the Axes collection; the
		/// byte constructor refreshes it once loaded values are in place.
		/// </summary>
		private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
		private readonly RefreshableLazy<TaskSet> refreshableTaskSet;

		/// <summary>
		/// Create a new instance of this class. This instance will not apply any parameters but can be configured.
		/// </summary>
		public ConfiguredParameters()
		{
			// The factory reads this.Axes, which is assigned only below, so it must not run until
			// after construction.
			this.refreshableAxisSet = new RefreshableLazy<AxisSet>(
				null,
				() => new AxisSet(this.Axes.Select(axis => axis.Identification.AxisName.Value)));
			this.refreshableTaskSet = new RefreshableLazy<TaskSet>(
				null,
				() => new TaskSet(this.Tasks.Select(task => task.Identification.TaskName.Value)));

			this.System = new SystemParameterCategory(0, null, null);
			// The collection is sized to MaxTheoreticalAxisCount and receives the shared axis-name
			// set.
			this.Axes = new AxisParameterCategoryCollection(
				this.refreshableAxisSet,
				Constants.MaxTheoreticalAxisCount,
				null,
				null);
			this.Tasks = new TaskParameterCategoryCollection(
				this.refreshableTaskSet,
				Constants.MaxTheoreticalTaskCount,
				null,
				null);
		}

		/// <summary>
		/// Create a new instance of this class by copying from another instance.
		/// </summary>
		public ConfiguredParameters(ConfiguredParameters otherConfiguredParameters)
			: this(otherConfiguredParameters.GetBytes())
		{
		}

		/// <summary>
		/// Chaining to this() creates every category with default values before any loaded value
		/// overwrites them.
		/// </summary>
		internal ConfiguredParameters(byte[] content)
			: this()
		{
			if (content == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("nothing retrieved");
			}

			VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedParametersSchemaVersion, Constants.OldestCompatibleParametersVersion, out XElement root);

			XElement parametersElement = root?.Element("Parameters");
			XElement systemParameterElement = parametersElement?.Element("System");
			XElement axesParameterElement = parametersElement?.Element("Axes");
			XElement tasksParameterElement = parametersElement?.Element("Tasks");

			// All four sections must be present even when empty. GetBytes always writes them, so a
			// payload it produced passes these checks.
			if (parametersElement == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing parameters element");
			}

			if (systemParameterElement == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing system element");
			}

			if (axesParameterElement == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing axes element");
			}

			if (tasksParameterElement == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing tasks element");
			}

			this.deserializeCategoryParameters(this.System, systemParameterElement);

			// A repeated Index is rejected rather than letting a later entry overwrite an earlier
			// one. For example, two Axis elements with Index="3" throw "duplicate axis index".
			HashSet<int> allAxisIndices = new HashSet<int>();
			foreach (XElement axisElement in axesParameterElement.Elements("Axis"))
			{
				// The Index attribute is parsed culture-invariantly. A missing or non-integer
				// attribute both report "missing axis index".
				if (!ControllerConfiguration.TryGetIntCultureInvariant(axisElement.Attribute("Index"), out int axisIndex))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing axis index");
				}

				if (!allAxisIndices.Add(axisIndex))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("duplicate axis index");
				}

				this.deserializeCategoryParameters(this.Axes[axisIndex], axisElement);
			}

			HashSet<int> allTaskIndices = new HashSet<int>();
			foreach (XElement taskElement in tasksParameterElement.Elements("Task"))
			{
				if (!ControllerConfiguration.TryGetIntCultureInvariant(taskElement.Attribute("Index"), out int taskIndex))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing task index");
				}

				if (!allTaskIndices.Add(taskIndex))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("duplicate task index");
				}

				this.deserializeCategoryParameters(this.Tasks[taskIndex], taskElement);
			}

			// The name sets are rebuilt here because the parameters just loaded can change axis
			// and task identification.
			this.refreshableAxisSet.Refresh();
			this.refreshableTaskSet.Refresh();
		}

		/// <summary>
		/// Parameters associated with the controller itself.
		/// </summary>
		public SystemParameterCategory System { get; }

		/// <summary>
		/// Parameters that affect axes. Axes are indexed from 0 to the maximum allowable number.
		/// </summary>
		public AxisParameterCategoryCollection Axes { get; }

		/// <summary>
		/// Parameters that affect tasks. Tasks are indexed from 0 to the maximum allowable number.
		/// </summary>
		public TaskParameterCategoryCollection Tasks { get; }

		internal override byte[] GetBytes()
		{
			// Each parameter becomes a P element with the value as text and attributes id and n.
			// On load, only id is read; n is ignored.
			XElement createParameterElement(Parameter parameter)
			{
				var parameterElement = new XElement("P", parameter.Value);
				parameterElement.SetAttributeValue("id", parameter.Id);
				parameterElement.SetAttributeValue("n", parameter.Name);
				return parameterElement;
			}

			// Only parameters flagged HasBeenModified are written, so unchanged defaults never
			// reach the payload.
			IEnumerable<XElement> systemParameterElements = this.System.AllParameters.Where(parameter => parameter.HasBeenModified).Select(createParameterElement);

			List<XElement> axesParameterElements = new List<XElement>();
			foreach (AxisParameterCategory axis in this.Axes)
			{
				IEnumerable<Parameter> axisParameters = axis.AllParameters.Where(parameter => parameter.HasBeenModified);
				// An axis with no modified parameters produces no Axis element at all, so it keeps
				// its defaults when the payload is loaded again.
				if (axisParameters.Any())
				{
					axesParameterElements.Add(
						new XElement(
							"Axis",
							new XAttribute("Index", axis.AxisIndex),
							axisParameters.Select(createParameterElement)));
				}
			}

			List<XElement> tasksParameterElements = new List<XElement>();
			foreach (TaskParameterCategory task in this.Tasks)
			{
				IEnumerable<Parameter> taskParameters = task.AllParameters.Where(parameter => parameter.HasBeenModified);
				if (taskParameters.Any())
				{
					tasksParameterElements.Add(
						new XElement(
							"Task",
							new XAttribute("Index", task.TaskIndex),
							taskParameters.Select(createParameterElement)));
				}
			}

			return VersionedXmlFile.CreateAsBytes(
				Constants.SupportedParametersSchemaVersion,
				Constants.OldestCompatibleParametersVersion,
				new[]
				{
					new XElement("Parameters", new[]
					{
						new XElement("System", systemParameterElements),
						new XElement("Axes", axesParameterElements),
						new XElement("Tasks", tasksParameterElements)
					})
				});
		}

		/// <summary>
		/// Applies every P element under a category element to that category. The id attribute must
		/// be present, non-blank and an integer, or the payload is reported as corrupt.
		/// </summary>
		private void deserializeCategoryParameters<T>(T categoryParameters, XElement categoryElement)
			where T : IParameterCategory
		{
			foreach (XElement parameterElement in categoryElement.Elements("P"))
			{
				XAttribute parameterIdAttribute = parameterElement.Attribute("id");

				if (parameterIdAttribute == null || string.IsNullOrWhiteSpace(parameterIdAttribute.Value))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("missing ID");
				}

				if (!ControllerConfiguration.TryGetIntCultureInvariant(parameterIdAttribute, out int parameterId))
				{
					throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ParametersCorrupt("invalid ID");
				}

				try
				{
					// A ControllerException with error 96003, from either the id lookup or setting
					// the value, is swallowed. That entry is skipped and the remaining P elements
					// are still applied; any other exception propagates.
					categoryParameters.GetByNumericId(parameterId).SetValueFromFile(parameterElement);
				}
				catch (ControllerException exception) when (exception.Error == 96003)
				{
				}
			}
		}
	}
}
