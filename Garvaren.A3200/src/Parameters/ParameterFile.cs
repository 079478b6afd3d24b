using System;
using System.IO;
using System.Xml;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Represents a parameter file saved to disk.
	/// </summary>
	public class ParameterFile : BaseParameters
	{
		/// <summary>
		/// The XML namespace of the elements of a parameter file.
		/// </summary>
		public const string ParameterFileNamespace = Global.ParamsNs;

		private IFileParameterCreator creator;
		private FileInfo fileInfo;
		private NamedXmlSections userDataSections;

		/// <summary>
		/// Opens the identified parameter file.
		/// </summary>
		/// <param name="path">Path to the parameter file.</param>
		public ParameterFile(string path)
		{
			// The path is made fully qualified, in case the working directory changes.
			string file = Path.GetFullPath(path);
			creator = FileParameterCreatorFactory.Create(file);
			fileInfo = new FileInfo(file);
			init(axisMaskFromFile());
		}

		/// <summary>
		/// Creates a parameter file holding the given parameters, to be saved at the given location.
		/// </summary>
		/// <param name="path">Save location.</param>
		/// <param name="parameters">Parameter data.</param>
		public ParameterFile(string path, BaseParameters parameters)
		{
			fileInfo = new FileInfo(path);
			if (parameters is ParameterFile)
			{
				// Round-tripping through OuterXml gives this instance its own document.
				creator = FileParameterCreatorFactory.Create(new StringReader(((ParameterFile)parameters).creator.XmlDocument.OuterXml));
				init((int)parameters.Axes.Mask);
			}
			else
			{
				// Controller parameters are first read back from the controller, so the import works
				// on local values.
				if (parameters is ControllerParameters)
				{
					parameters = ((ControllerParameters)parameters).RetrieveFromController();
				}
				creator = Global.DefaultFileParametersCreator;
				init((int)parameters.Axes.Mask);
				import(parameters);
				DataVersion = SoftwareEnvironment.Version;
			}
		}

		private void init(int axisMask)
		{
			base.init(axisMask, creator, new AxisParametersCreator(AxisParameterCategory.Creator), new TaskParametersCreator(TaskParameterCategory.Creator));
			userDataSections = new NamedXmlSections((XmlElement)creator.XmlDocument.SelectSingleNode("p:configuration/p:Data", creator.NamespaceManager));
		}

		/// <summary>
		/// Bit n of the mask is set when the Axis element numbered n has exists="true".
		/// </summary>
		private int axisMaskFromFile()
		{
			int mask = 0;
			foreach (XmlNode axisNode in creator.XmlDocument.SelectNodes("//p:Axes/p:Axis", creator.NamespaceManager))
			{
				XmlAttribute exists = axisNode.Attributes["exists"];
				if (exists != null && exists.Value == "true")
				{
					mask |= 1 << int.Parse(axisNode.Attributes["number"].Value);
				}
			}
			return mask;
		}

		/// <summary>
		/// Copies the values of every parameter of the given set into this file.
		/// </summary>
		private void import(BaseParameters parameters)
		{
			foreach (var bin in OrganizeParameterData(GetCategories(parameters)).Values)
			{
				foreach (Parameter parameter in bin.Values)
				{
					switch (parameter.Context)
					{
						case ParameterContext.System:
							System.All[parameter.Name].Value = parameter.Value;
							break;
						case ParameterContext.Axis:
							// AxisName goes through its own property rather than the All collection.
							if (parameter.Name == Global.AxisNameParameter)
								Axes[parameter.ContextKey].AxisName = parameter.Value.ToString();
							else
								Axes[parameter.ContextKey].All[parameter.Name].Value = parameter.Value;
							break;
						case ParameterContext.Task:
							Tasks[parameter.ContextKey].All[parameter.Name].Value = parameter.Value;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Additional file information containing the file size.
		/// </summary>
		public FileInfo FileInfo
		{
			get { return fileInfo; }
		}

		/// <summary>
		/// Version of the software that saved the file, or null when the file does not tell.
		/// </summary>
		public Version DataVersion
		{
			get
			{
				try
				{
					return new Version(UserDataSections["FileInfo"]["InterfaceVersion"].InnerText);
				}
				catch
				{
					return null;
				}
			}
			private set
			{
				XmlElement fileInfoElement = UserDataSections["FileInfo"];
				if (fileInfoElement == null)
				{
					fileInfoElement = creator.XmlDocument.CreateElement("FileInfo", ParameterFileNamespace);
					UserDataSections["FileInfo"] = fileInfoElement;
				}
				XmlElement versionElement = fileInfoElement["InterfaceVersion"];
				if (versionElement == null)
				{
					versionElement = (XmlElement)fileInfoElement.AppendChild(creator.XmlDocument.CreateElement("InterfaceVersion", ParameterFileNamespace));
				}
				versionElement.InnerText = value.ToString();
			}
		}

		/// <summary>
		/// Data sections stored in the file beside the parameters, found by element name.
		/// </summary>
		public NamedXmlSections UserDataSections
		{
			get { return userDataSections; }
		}

		/// <summary>
		/// Saves the parameter file to the specified file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		public void Save(string fileName)
		{
			fileName = Path.GetFullPath(fileName);
			// Every save stamps the current version, so the file tells which software wrote it.
			DataVersion = SoftwareEnvironment.Version;
			SaveToFile(fileName, creator.XmlDocument, creator.NamespaceManager, UserDataSections.TopLevel);
			fileInfo = new FileInfo(fileName);
		}

		/// <summary>
		/// Saves the parameter file to the file it was opened from or created for.
		/// </summary>
		public void Save()
		{
			Save(fileInfo.FullName);
		}
	}
}
