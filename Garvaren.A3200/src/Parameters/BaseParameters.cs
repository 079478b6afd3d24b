/*
 * Holds the system, axis and task parameter categories of one configuration and writes them into
 * the embedded XML parameters template. init builds the system category, then one axis category
 * for each of the 32 axis numbers wrapped in a masked collection, then one task category per
 * TaskId value; the creator delegates decide how each category gets its parameters. SaveToFile
 * loads the template, indexes its P nodes by name per controller, axis and task, fills in or
 * imports each parameter's text, and writes the file. OrganizeParameterData sorts loose
 * parameters, categories or whole sets into bins keyed by context and context key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Properties;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Parameters
{
  /// <summary>
  /// Class containing the structure for parameters.
  /// </summary>
  public class BaseParameters
  {

    #region Constants
    /// <summary>
    /// Every XPath uses the prefix p, which SaveToFile binds in its namespace manager; the absolute
    /// paths start at the document root, while the Sub forms are evaluated relative to a
    /// Controller, Axes, Axis, Tasks or Task node.
    /// </summary>
    private const string XPathConfiguration = "/p:configuration";
    private const string XPathParameters =  "/p:configuration/p:Parameters";
    private const string XPathData = "/p:configuration/p:Data";
    private const string XPathController =  "/p:configuration/p:Parameters/p:Controller";
    private const string XPathAxes =        "/p:configuration/p:Parameters/p:Axes";
    private const string XPathTasks =       "/p:configuration/p:Parameters/p:Tasks";
    private const string XPathSubAxis =         "p:Axis";
    private const string XPathSubAxis_Format =  "p:Axis[@number='{0}']";
    private const string XPathAxis =            "/p:configuration/p:Parameters/p:Axes/p:Axis";
    private const string XPathSubTask =         "p:Task";
    private const string XPathSubTask_Format =  "p:Task[@number='{0}']";
    private const string XPathTask =            "/p:configuration/p:Parameters/p:Tasks/p:Task";
    private const string XPathSubP =            "p:P";
    private const string XPathSubP_Format =     "p:P[@n='{0}']";
    #endregion

    #region Fields
    /// <summary>
    /// Set by initSystem and stays null until init has run.
    /// </summary>
    private SystemParameterCategory system;
    /// <summary>
    /// Built by init from 32 categories and the given axis mask; Axes and MaskableAxes both return
    /// this same object.
    /// </summary>
    private NamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask> axes;
    #endregion

    #region Algorithms
    /// <summary>
    /// Gets the parameters as defined in the applications configuration file.
    /// </summary>
    public static BaseParameters Defaults
    {
      get
      {
        // Reads Global.DefaultParameters on each call, so callers get whatever instance Global
        // holds at that moment.
        return Global.DefaultParameters;
      }
    }
    #endregion

    /// <summary>
    /// Leaves system and axes unset and tasks as the empty collection from its initializer, so init
    /// must run before the set is saved, organized or has its cache invalidated.
    /// </summary>
    internal BaseParameters()
    {
    }

    #region Shared Parameter Creation
    /// <summary>
    /// Saves the parameters to the specified file.
    /// </summary>
    /// <param name="fileName">The name of the parameters file.</param>
    internal virtual void SaveToFile( string fileName )
    {
      // Passing null for data leaves the Data section exactly as it is in the template.
      SaveToFile( fileName, null );
    }

    /// <summary>
    /// Loads a fresh copy of the embedded template, prepares a namespace manager with prefix p, and
    /// passes both to the full overload, which does the actual filling and writing.
    /// </summary>
    internal void SaveToFile( string fileName, XmlNode data )
    {
      // Resolves a relative name against the current directory before anything is written.
      fileName = Path.GetFullPath( fileName );
      XmlDocument xdoc = new XmlDocument();

      // The reader wraps the template text only to obtain a name table for the namespace manager;
      // the document itself is filled by LoadXml from the same string.
      StringReader reader = new StringReader( InfoResources.parameters );
      XmlReader xmlReader = new XmlTextReader( reader );
      try
			{
        xdoc.LoadXml( InfoResources.parameters );
			}
			finally
			{
        // Closing the string reader in finally releases it even when LoadXml throws on malformed
        // template text.
        reader.Close();
			}

      XmlNamespaceManager xns = new XmlNamespaceManager( xmlReader.NameTable );
      // Binds the prefix p to the template's parameters namespace so every XPath constant resolves
      // against it.
      xns.AddNamespace( "p", "http://www.controller.example/xsd/Controller/Parameters/2009/" );


      SaveToFile( fileName, xdoc, xns, data );
    }

    internal void SaveToFile( string fileName, XmlDocument xdoc, XmlNamespaceManager nsMan, XmlNode data )
    {
      fileName = Path.GetFullPath( fileName );
			// A second, untouched copy of the template is the source of default nodes for any
			// parameter that xdoc lacks; when xdoc comes from the overload above, both start
			// identical.
			XmlDocument original = new XmlDocument();
      original.LoadXml( InfoResources.parameters );

      // Each of these three nodes must exist in xdoc, since the SelectNodes calls below are made
      // on them directly.
      XmlNode controller = xdoc.SelectSingleNode( BaseParameters.XPathController, nsMan );
      XmlNode axes = xdoc.SelectSingleNode( BaseParameters.XPathAxes, nsMan );
      XmlNode tasks = xdoc.SelectSingleNode( BaseParameters.XPathTasks, nsMan );

      // Maps each controller P node by its n attribute; if a name repeats, the last node wins.
      Dictionary<string, XmlNode> systemParameters = new Dictionary<string, XmlNode>();
      foreach ( XmlNode xmlP in controller.SelectNodes( BaseParameters.XPathSubP, nsMan ) )
      {
        string pName = xmlP.Attributes["n"].Value;
        systemParameters[pName] = xmlP;
      }

      // Builds one name-to-node map per axis number; int.Parse throws on a number attribute that
      // is not an integer, and repeated Axis elements with the same number share one map.
      Dictionary<int, Dictionary<string, XmlNode>> axisParameters = new Dictionary<int, Dictionary<string, XmlNode>>();
      foreach ( XmlNode xmlAxis in axes.SelectNodes( BaseParameters.XPathSubAxis, nsMan ) )
      {
        int axisNumber = int.Parse( xmlAxis.Attributes["number"].Value );
        if ( !axisParameters.ContainsKey( axisNumber ) )
					axisParameters[axisNumber] = new Dictionary<string, XmlNode>();
        foreach ( XmlNode xmlP in xmlAxis.SelectNodes( BaseParameters.XPathSubP, nsMan ) )
        {
          string pName = xmlP.Attributes["n"].Value;
          axisParameters[axisNumber][pName] = xmlP;
        }
      }

      // Same indexing for tasks, keyed by each Task element's number attribute.
      Dictionary<int, Dictionary<string, XmlNode>> taskParameters = new Dictionary<int, Dictionary<string, XmlNode>>();
      foreach ( XmlNode xmlTask in tasks.SelectNodes( BaseParameters.XPathSubTask, nsMan ) )
      {
        int taskNumber = int.Parse( xmlTask.Attributes["number"].Value );
        if ( !taskParameters.ContainsKey( taskNumber ) )
					taskParameters[taskNumber] = new Dictionary<string, XmlNode>();
        foreach ( XmlNode xmlP in xmlTask.SelectNodes( BaseParameters.XPathSubP, nsMan ) )
        {
          string pName = xmlP.Attributes["n"].Value;
          taskParameters[taskNumber][pName] = xmlP;
        }
      }


      // For each system parameter whose name is not yet under Controller, the node is copied from
      // the untouched template and appended, then its text is overwritten with the value formatted
      // by InternalUtilities.AlwaysEnUsToString.
      foreach( Parameter p in system.All )
      {
        if (!systemParameters.ContainsKey( p.Name ))
        {
          XmlNode node = original.SelectSingleNode( BaseParameters.XPathController + "/" +
                                                    string.Format( BaseParameters.XPathSubP_Format, p.Name), nsMan );
          // ImportNode is required because the node belongs to the other document; appending it to
          // xdoc directly would throw.
          node = xdoc.ImportNode( node, true );
          controller.AppendChild( node );
          systemParameters[p.Name] = node;
        }

        systemParameters[p.Name].InnerText = InternalUtilities.AlwaysEnUsToString( p.Value );
      }

      foreach ( TaskParameterCategory task in this.Tasks )
      {
        // The TaskId value doubles as the Task number attribute, so a task whose number is absent
        // from the template has no map and the lookup below throws KeyNotFoundException.
        int taskNumber = (int)task.TaskId;
        foreach ( Parameter p in task.All )
        {
          if ( !taskParameters[taskNumber].ContainsKey( p.Name ) )
          {
            XmlNode node = original.SelectSingleNode( BaseParameters.XPathTasks + "/" +
                                                      string.Format( BaseParameters.XPathSubTask_Format, taskNumber ) + "/" +
                                                      string.Format( BaseParameters.XPathSubP_Format, p.Name ), nsMan );
            node = xdoc.ImportNode( node, true );
            // The imported node goes under the Task element whose number attribute matches this
            // task.
            tasks.SelectSingleNode( string.Format( BaseParameters.XPathSubTask_Format, taskNumber ), nsMan ).AppendChild( node );
            taskParameters[taskNumber][p.Name] = node;
          }

          taskParameters[taskNumber][p.Name].InnerText = InternalUtilities.AlwaysEnUsToString( p.Value );
        }
      }

      // Only mark the axis available if it's actually available.
      // If for some reason, the axis doesn't exist, the axis won't be added, and
      // the axis node should not be flagged as exists.
      foreach( XmlNode node in axes.SelectNodes( BaseParameters.XPathSubAxis, nsMan ) )
        node.Attributes["exists"].Value = "false";

      // Only axes that the Axes collection enumerates have exists set back to true; any other axis
      // is saved as absent, and its P nodes keep the text already in the template.
      foreach ( AxisParameterCategory paxis in this.Axes )
      {
        int axisNumber = paxis.AxisNumber;

        // Each enumerated axis needs a matching Axis element carrying an exists attribute in the
        // template.
        axes.SelectSingleNode( string.Format( BaseParameters.XPathSubAxis_Format, axisNumber ), nsMan ).Attributes["exists"].Value = "true";

        // AxisName is written from its cached value because it is not among paxis.All; no node is
        // imported for it here, so the template must already hold an AxisName P node for every
        // enumerated axis.
        axisParameters[axisNumber]["AxisName"].InnerText = paxis.AxisNameParameter.CachedValue;
        foreach ( Parameter p in paxis.All )
        {
          if ( !axisParameters[axisNumber].ContainsKey( p.Name ) )
          {
            XmlNode node = original.SelectSingleNode( BaseParameters.XPathAxes + "/" +
                                                      string.Format( BaseParameters.XPathSubAxis_Format, axisNumber ) + "/" +
                                                      string.Format( BaseParameters.XPathSubP_Format, p.Name), nsMan );
            node = xdoc.ImportNode( node, true );
            axes.SelectSingleNode( string.Format( BaseParameters.XPathSubAxis_Format, axisNumber ), nsMan ).AppendChild( node );
            axisParameters[axisNumber][p.Name] = node;
          }

          // Every other axis parameter is written the same way as system and task parameters,
          // importing a default node from the template first if the name is missing.
          axisParameters[axisNumber][p.Name].InnerText = InternalUtilities.AlwaysEnUsToString( p.Value );
        }
      }

      // This will do a foreign doc comparison.
      if ( data != null &&
        data.OwnerDocument != xdoc )
      {
        // Data is copied only when it belongs to another document; the template's Data element
        // first loses all its children and attributes, so the result mirrors data rather than
        // merging with it.
        XmlNode dataNode = xdoc.SelectSingleNode( XPathData, nsMan );
        dataNode.RemoveAll();

        foreach ( XmlNode node in data )
        {
          // Deep import brings the whole subtree of each child into xdoc.
          XmlNode newNode = dataNode.OwnerDocument.ImportNode( node, true );

          dataNode.AppendChild( newNode );
        }

        foreach( XmlAttribute att in data.Attributes )
        {
          // Each attribute is recreated on xdoc by name and then given its value, because
          // attributes owned by data cannot be appended to xdoc directly.
          dataNode.Attributes.Append( xdoc.CreateAttribute( att.Name ) );
          dataNode.Attributes[att.Name].Value = att.Value;
        }
      }


      // FileMode.Create truncates an existing file, and FileShare.None keeps other handles off the
      // file until Save finishes.
      using ( FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None ) )
      {
        xdoc.Save( fs );
      }
    }

    /// <summary>
    /// Initializes all the system parameter category
    /// </summary>
    internal void initSystem( IParameterCreator creator )
    {
      // The system category's constructor always uses context key 0.
      system = new SystemParameterCategory( creator );
    }

    /// <summary>
    /// Initializes all the task parameter categories.
    /// </summary>
    /// <param name="creator"></param>
    internal void initTasks( IParameterCreator creator, TaskParametersCreator taskCreator )
    {
      // Creates one task category per value that Enum.GetValues returns for TaskId, passing each
      // value cast to int as the context key.
      List<TaskParameterCategory> tempTaskList = new List<TaskParameterCategory>();
      foreach ( TaskId taskId in Enum.GetValues( typeof( TaskId ) ) )
      {
        tempTaskList.Add( taskCreator( creator, (int)taskId ) );
      }
      // Replaces the empty collection from the field initializer with the built one.
      tasks = new NamedConstantCollection<TaskParameterCategory, TaskId>( tempTaskList.ToArray() );
    }

    /// <summary>
    /// Starts empty so that Tasks and loops over it work before initTasks runs.
    /// </summary>
    private NamedConstantCollection<TaskParameterCategory, TaskId> tasks = new NamedConstantCollection<TaskParameterCategory, TaskId>( new TaskParameterCategory[0] );

    /// <summary>
    /// Property accessor for tasks parameter category. Any changes to this collection must also be reflected in the Garvaren.A3200.Configuration[Version].RegisterParameters() method.
    /// </summary>
    public INamedConstantCollection<TaskParameterCategory, TaskId> Tasks
    {
      get
      {
        return tasks;
      }
    }

    /// <summary>
    /// Property accessor for the system parameter category. Any changes to this property must also be reflected in the Garvaren.A3200.Configuration[Version].RegisterParameters() method.
    /// </summary>
    public SystemParameterCategory System
    {
      get
      {
        return system;
      }
    }

    /// <summary>
    /// Gets a flat array of all the categories in this set of parameters.
    /// </summary>
    /// <param name="parameters"></param>
    /// <returns></returns>
    internal static ParameterCategory[] GetCategories( BaseParameters parameters )
    {
      // The flat array holds the system category first, then the axes in the order Axes enumerates
      // them, then the tasks.
      List<ParameterCategory> returnValue = new List<ParameterCategory>();

      returnValue.Add( parameters.System );

      foreach ( AxisParameterCategory axisCat in parameters.Axes )
      {
				returnValue.Add( axisCat );
      }

      foreach ( TaskParameterCategory taskCat in parameters.Tasks )
      {
        returnValue.Add( taskCat );
      }

      return returnValue.ToArray();
    }

    internal void InvalidateCache()
    {
      // AxisNameParameter is invalidated separately because it is not among an axis category's All
      // parameters.
      this.system.All.InvalidateCache();
      foreach ( AxisParameterCategory ptc in this.axes )
      {
        ptc.All.InvalidateCache();
        ptc.AxisNameParameter.InvalidateCache();
      }
      foreach ( TaskParameterCategory ptc in this.tasks )
        ptc.All.InvalidateCache();
    }
    #endregion

    internal BaseParameters( int axisMask, IParameterCreator creator, AxisParametersCreator axisCreator, TaskParametersCreator taskCreator )
    {
      // Delegates entirely to init, so this constructor and a later init call build the set the
      // same way.
      this.init( axisMask, creator, axisCreator, taskCreator );
    }

    /// <summary>
    /// These must be defined as Axis_1, Axis_2, Axis_3, etc. (Refer to <see cref="Global"/>)
    /// </summary>
    /// <param name="axisMask"></param>
    /// <param name="creator"></param>
    /// <param name="axisCreator"></param>
    /// <param name="taskCreator"></param>
    internal void init( int axisMask, IParameterCreator creator, AxisParametersCreator axisCreator, TaskParametersCreator taskCreator )
    {
      // Order is system, then axes, then tasks, and all three get the same creator.
      this.initSystem( creator );

      // All 32 axis numbers get a category whatever the mask; axisCreator receives 0 through 31,
      // e.g. AxisParameterCategory.Creator turns 5 into the mask 1 << 5 = 32.
      AxisParameterCategory[] paxisArray = new AxisParameterCategory[32];

      int i = 0;
      while ( i < paxisArray.Length )
      {
        paxisArray[i] = axisCreator( creator, i );

        ++i;
      }

      // The int mask is cast to AxisMask and stored with the full array of 32 categories.
      this.axes = new AxisParameterCategoryCollection( paxisArray, (AxisMask)axisMask );

      this.initTasks( creator, taskCreator );
    }

    /// <summary>
    /// Property accessor to read only collection of axes in the collection.
    /// </summary>
    public INamedMaskedConstantCollection<AxisParameterCategory, string, AxisMask> Axes
    {
      get
      {
        return axes;
      }
    }

    /// <summary>
    /// Returns the same collection as Axes, typed as the concrete maskable collection for internal
    /// callers.
    /// </summary>
    internal NamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask> MaskableAxes
    {
      get
      {
        return axes;
      }
    }

    internal virtual BaseParameters OptimizedRetrieve()
    {
      // Builds a new set with this set's axis mask, a LocalParameterCreator over this instance,
      // and the standard axis and task factory methods as creators.
      return new BaseParameters( (int)this.Axes.Mask,
         (IParameterCreator)( new LocalParameterCreator( this ) ),
         new AxisParametersCreator( AxisParameterCategory.Creator ),
         new TaskParametersCreator( TaskParameterCategory.Creator ) );
    }

    /// <summary>
    /// Organizes all the parameters in a parameter data object into categorized bins.
    /// </summary>
    /// <param name="parameterData"></param>
    /// <returns></returns>
    internal Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> OrganizeParameterData( System.Collections.IEnumerable parameterData )
    {
      // Pre-creates an empty bin for the system under key 0, for each axis Axes enumerates by axis
      // number, and for each task by TaskId value, so the helper can reject any parameter whose
      // context and key have no bin.
      Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> categorizedParameters = new Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>>();

      categorizedParameters[new KeyValuePair<ParameterContext, int>( ParameterContext.System, 0 )] = new Dictionary<string, Parameter>();
      foreach( AxisParameterCategory axisType in this.Axes )
        categorizedParameters[new KeyValuePair<ParameterContext, int>( ParameterContext.Axis, axisType.AxisNumber )] = new Dictionary<string, Parameter>();
      foreach ( TaskParameterCategory taskType in this.Tasks )
        categorizedParameters[new KeyValuePair<ParameterContext, int>( ParameterContext.Task, (int)taskType.TaskId )] = new Dictionary<string, Parameter>();

      OrganizeParameterDataHelper( parameterData, categorizedParameters );

      return categorizedParameters;
    }

    /// <summary>
    /// Organizes all the parameters in a parameter data object into categorized bins.
    /// </summary>
    /// <param name="parameterData"></param>
    /// <returns></returns>
    internal static void OrganizeParameterDataHelper( System.Collections.IEnumerable parameterData, Dictionary<KeyValuePair<ParameterContext, int>, Dictionary<string, Parameter>> categorizedParameters )
    {
      // Now iterate through the object and organize its contents.
      foreach ( object parameterDataItem in parameterData )
      {
        // A loose Parameter goes into the bin for its Context and ContextKey, replacing an earlier
        // parameter of the same name in that bin.
        if ( parameterDataItem is Parameter )
        {
          Parameter parameterDataItemAsParameter = ( parameterDataItem as Parameter );
          KeyValuePair<ParameterContext, int> pair = new KeyValuePair<ParameterContext, int>( parameterDataItemAsParameter.Context, parameterDataItemAsParameter.ContextKey );
          // A context and key pair with no pre-created bin is reported through
          // ExceptionResolver.ResolveThrow as InvalidArgument, with the context and key in the
          // message.
          if ( !categorizedParameters.ContainsKey( pair ) )
            ExceptionResolver.ResolveThrow( ExceptionResolver.CreateErrorStructure( ErrorCode.InvalidArgument ), string.Format( Resources.InvalidParameterInformation_ContextContextKey, parameterDataItemAsParameter.Context, parameterDataItemAsParameter.ContextKey ) );

          categorizedParameters[pair][parameterDataItemAsParameter.Name] = parameterDataItemAsParameter;
        }
        else if ( parameterDataItem is ParameterCategory )
        {
          // A category is flattened through its All list; an axis category then also adds
          // AxisNameParameter, which All leaves out, e.g. axis 2 puts AxisName into the bin (Axis,
          // 2).
          OrganizeParameterDataHelper( ( parameterDataItem as ParameterCategory ).All, categorizedParameters );

          if ( parameterDataItem is AxisParameterCategory )
          {
            AxisParameterCategory axis = ( parameterDataItem as AxisParameterCategory );
            categorizedParameters[new KeyValuePair<ParameterContext, int>( ParameterContext.Axis, axis.AxisNumber )]["AxisName"] = axis.AxisNameParameter;
          }
        }
        else if ( parameterDataItem is BaseParameters )
        {
          // A whole parameter set is split into its system parameters, axes and tasks, each
          // recursed into; Axes and Tasks yield categories, so they go through the branch above.
          OrganizeParameterDataHelper( ( parameterDataItem as BaseParameters ).System.All, categorizedParameters );
          OrganizeParameterDataHelper( ( parameterDataItem as BaseParameters ).Axes, categorizedParameters );
          OrganizeParameterDataHelper( ( parameterDataItem as BaseParameters ).Tasks, categorizedParameters );
        }
        else
        {
          // Any other item type fails with InvalidCastException naming its type.
          throw new InvalidCastException( string.Format( Resources.ErrorCannotConvert, parameterDataItem.GetType().ToString(), typeof( Parameter ), typeof( ParameterCategory ).ToString() ) );
        }
      }
    }
  }
}
