using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;

using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.Parameters 
{
    /// <summary>
    /// Represents a parameter file saved to disk.
    /// </summary>
    public class ParameterFile: BaseParameters 
    {
        private IFileParameterCreator creator;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterFile"/> class.
        /// Uses the identified parameters file.
        /// </summary>
        /// <param name="path">Path to the parameters file.</param>
        public ParameterFile(string path)
            : this(path, true)
        {            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterFile"/> class.
        /// </summary>
        /// <param name="path">Path to the parameters file.</param>
        /// <param name="failIfNotFound">if set to <c>true</c> throws an exception if the file cannot be found.</param>
        public ParameterFile(string path, bool failIfNotFound)
        {
            // Set only when the in-memory default creator is used, so that file gets version
            // stamps that a loaded file would already carry.
            bool defaultParamsCreated = false;

            // path must be fully qualified, in case the working directory changes.
            string file = Path.GetFullPath(path);

            // With failIfNotFound true a missing file still goes to the factory, so the failure
            // surfaces there rather than here.
            if (File.Exists(file) || failIfNotFound)
            {
                creator = FileParameterCreatorFactory.Create(file);
                fileInfo = new FileInfo(file);
            }
            else if (!failIfNotFound)
            {
                // A missing file with failIfNotFound false starts from default parameters; nothing
                // is read from disk.
                creator = Global.DefaultFileParametersCreator;
                // Uses the path as given, not the fully qualified one, so a later Save() resolves
                // it against the working directory at that time.
                fileInfo = new FileInfo(path);
                defaultParamsCreated = true;
            }
            // init must run after creator is chosen, because it reads the creator's XML document.
            init();
            if (defaultParamsCreated)
            {
                setVersionInformation();
            }
        }

		internal ParameterFile()
		{
			creator = Global.DefaultFileParametersCreator;
						
			init();
		}
 
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterFile"/> class.
        /// </summary>
        /// <param name="path">Save location.</param>
        /// <param name="parameters">Parameter data.</param>
        public ParameterFile(string path, BaseParameters parameters)
        {
            fileInfo = new FileInfo(path);

            if (parameters is ParameterFile)
            {
                // Round-tripping through OuterXml gives this instance its own document, so edits
                // here do not show up in the source file object.
                using (TextReader reader = new StringReader(((ParameterFile)parameters).creator.XmlDocument.OuterXml))
                {
                    creator = FileParameterCreatorFactory.Create(reader);
                }
                init();
            }
            else
            {
                if (parameters is ControllerParameters)
                {
                    // Controller parameters are first read back from the controller, so the import
                    // below works on local values.
                    parameters = ((ControllerParameters)parameters).RetrieveFromController();
                }
                creator = Global.DefaultFileParametersCreator;
                init();
                
                // Import needs init to have built the System, Axes and Tasks collections it writes
                // into.
                Import(parameters);

                setVersionInformation();
            }
            // Copies the source's axis mask last, replacing the mask init derived from the XML;
            // setting it raises MaskChanged and rewrites the exists attributes.
            Axes.Mask = parameters.Axes.Mask;
        }

        /// <summary>
        /// Stamps the current software version and the oldest compatible file version into the user
        /// data sections.
        /// </summary>
        private void setVersionInformation()
        {
            DataVersion = SoftwareEnvironment.Version;
            CompatibleVersion = ParameterConstants.OldestCompatibleParameterFileVersion;
        }

        private void init()
        {
            // 1023 is handed to base.init as is; its meaning is defined by BaseParameters.
            base.init(1023, 
                      creator, 
                      new AxisParametersCreator(AxisParameterCategory.Creator), 
                      new TaskParametersCreator(TaskParameterCategory.Creator));

            // Fails with a cast or null error if the document has no p:configuration/p:Data
            // element.
            UserDataSections = new NamedXmlSections((XmlElement)creator.XmlDocument.SelectSingleNode("p:configuration/p:Data", creator.NamespaceManager));
            
            // Builds the axis mask from document order: the n-th Axis node with exists="true" sets
            // bit n, e.g. axes 0 and 2 existing gives 0b101 = 5.
            int mask = 0;
            int val = 1;
            foreach (XmlNode axisNode in creator.XmlDocument.SelectNodes("//p:Axes/p:Axis", creator.NamespaceManager))
            {
                // Throws if an Axis node lacks an exists attribute; the comparison is
                // case-sensitive, so "True" counts as absent.
                if (axisNode.Attributes["exists"].Value.Equals("true"))
                {
                    mask |= val;
                }
                val <<= 1;
            }
            // Set before the handler is attached, so loading the mask does not write back into the
            // XML.
            Axes.Mask = (AxisMask)mask;

            MaskableAxes.MaskChanged += new PropertyChangedEventHandler(MaskableAxes_MaskChanged);
        }

        /// <summary>
        /// Additional file information containing the file size.
        /// </summary>
        public FileInfo FileInfo
        {
            get { return fileInfo; }
            // Private so only construction and Save change it; the setter raises FileInfoChanged.
            private set 
            {
                fileInfo = value;
                PropertyChangedEventHandler handler = FileInfoChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("FileInfo"));
                }
            }
        }
        private FileInfo fileInfo;
        
        /// <summary>
        /// Version of the file, in which the data is saved.
        /// </summary>
        public Version DataVersion
        {
            get
            {
                try
                {
                    // Any failure, missing section or unparsable text alike, yields null.
                    return new Version(UserDataSections["FileInfo"]["InterfaceVersion"].InnerText);
                }
                catch
                {
                    // we want to return null if the element doesn't exist.
                    return null;
                }                
            }
            // The element is created on first set and reused afterwards, so repeated saves do not
            // duplicate it.
            private set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("version");
                }
                XmlElement xe = UserDataSections.GetOrCreate("FileInfo", BaseParameters.Namespace);

                XmlElement controllerVersionTag = (XmlElement)xe["InterfaceVersion"];
                if (controllerVersionTag == null)
                {
                    controllerVersionTag = xe.OwnerDocument.CreateElement("InterfaceVersion", BaseParameters.Namespace);
                    xe.AppendChild(controllerVersionTag);
                }
                controllerVersionTag.InnerText = value.ToString(); 
            }
        }

        /// <summary>
        /// Oldest compatible version for this file format.
        /// </summary>
        public Version CompatibleVersion
        {
            get 
            {
                try
                {
                    return new Version(UserDataSections["OldestCompatibleParameterFileVersion"].InnerText);
                }
                catch
                {
                    // we want to return null if the element doesn't exist.
                    return null;
                }                
            }
            private set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // Stored as its own top-level user data section, unlike InterfaceVersion, which
                // sits inside FileInfo.
                UserDataSections.GetOrCreate("OldestCompatibleParameterFileVersion", BaseParameters.Namespace).InnerText = value.ToString(); 
            }
        }

        /// <summary>
        /// Occurs when [file info changed].
        /// </summary>
        public event PropertyChangedEventHandler FileInfoChanged;

        /// <summary>
        /// Imports the specified parameter category.
        /// </summary>
        /// <param name="parameterCategory">The parameter category.</param>
        public void Import(ParameterCategory parameterCategory)
		{
            Import(new[] { parameterCategory });
        }

		/// <summary>
        /// Imports the specified parameter category.
		/// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <param name="parameterCategory">The parameter category.</param>
        public void Import<TType>(IEnumerable<TType> parameterCategory) where TType : ParameterCategory
		{			
            import(parameterCategory);
		}

        /// <summary>
        /// Imports the specified parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
		public void Import(BaseParameters parameters)
		{
            import(BaseParameters.GetCategories(parameters));

            // if the object is a parameter file, we need to import the user data.
            if (parameters is ParameterFile)
            {
                // User data sections of the source overwrite sections of the same name here;
                // others are kept.
                foreach (XmlElement element in (parameters as ParameterFile).UserDataSections.Sections)
                {
                    this.UserDataSections[element.Name] = element;
                }
            }
		}
		
        /// <summary>
        /// GetUserDataSections from the parameter file.
        /// This is arbitrary data that is stored outside the official "ensemble" defined parameters.
        /// External programs can use this if needed. 
        /// </summary>
        public NamedXmlSections UserDataSections 
        {
            get { return userDataSections; }
            private set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                userDataSections = value; 
            }
        }
        private NamedXmlSections userDataSections;
 
        /// <summary>
        /// Saves the parameter file to the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
		public void Save(string fileName)
		{
            // path must be fully qualified, in case the working directory changes.
            fileName = Path.GetFullPath(fileName);

            // Every save restamps the version info, so a file loaded from an older version is
            // saved as the current one.
            setVersionInformation();

            SaveToFile(fileName, creator.XmlDocument, creator.NamespaceManager, UserDataSections.TopLevel);            
			// Set after writing, so FileInfoChanged only fires once the save has succeeded.
			FileInfo = new FileInfo(fileName);
        }

        /// <summary>
        /// Saves the parameter file to the currently selected parameter file.
        /// </summary>
        public void Save()
        {
            // Throws if fileInfo is null, which is the case for instances made by the internal
            // parameterless constructor.
            Save(fileInfo.FullName);
        }

        /// <summary>
        /// Gets the axes in this parameter file.
        /// </summary>
        /// <value>The axes in this parameter file.</value>
        public INamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask> Axes
        {
            get { return MaskableAxes; }
        }   
        
        /// <summary>
        /// Rewrites the exists attribute of axes 0 to 9 from the current mask; the loop counter
        /// mask is the axis number, val its bit.
        /// </summary>
        private void MaskableAxes_MaskChanged(object sender, PropertyChangedEventArgs e)
        {
            int mask = 0;
            int val = 1;
            while (mask < 10)
            {
                // Looks axes up by their number attribute, while init counts them by document
                // order; both must agree for the mask to round-trip.
                creator.XmlDocument.SelectSingleNode(
                    "//p:Axes/p:Axis[@number=" + mask + "]",
                                 creator.NamespaceManager).Attributes["exists"].Value =  
                                 ((Axes.Mask & (AxisMask)val) > 0) ? "true" : "false";
                mask++;
                val <<= 1;
            }
         }

        /// <summary>
        /// Parameters are grouped by context and key first, then each value is written into the
        /// matching System, axis or task parameter.
        /// </summary>
        private void import<TType>(IEnumerable<TType> parameterCategory) where TType : ParameterCategory
        {
            Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> contextNameParameterInfo = OrganizeParameterData(parameterCategory);
                        
            // go through the contexts and insert the data
            foreach (KeyValuePair<ParameterContext, int> contextAndKey in contextNameParameterInfo.Keys)
            {
                foreach (Parameter parameter in contextNameParameterInfo[contextAndKey].Values)
                {
                    switch (parameter.Context)
                    {
                        case ParameterContext.System:
                            {
                                System.All[parameter.Name].Value = parameter.Value;
                                break;
                            }
                        case ParameterContext.Axis:
                            {
                                // AxisName goes through its own property rather than the All
                                // collection.
                                if (parameter.Name == "AxisName")
                                {
                                    Axes[parameter.ContextKey].AxisName = parameter.Value.ToString();
                                }
                                else
                                {
                                    Axes[parameter.ContextKey].All[parameter.Name].Value = parameter.Value;
                                }
                                break;
                            }
                        case ParameterContext.Task:
                            {
                                Tasks[parameter.ContextKey].All[parameter.Name].Value = parameter.Value;
                                break;
                            }
                    }
                }
            }
        }        
    }
}
