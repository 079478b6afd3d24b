using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Garvaren.Ensemble.Properties
{
	/// <summary>
	/// Static class to represent the returned string in different languages.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode()]
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		/// Gets a resource value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("Garvaren.Ensemble.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string ArgumentGreaterThanPointsAllocated
		{
			get { return ResourceManager.GetString("ArgumentGreaterThanPointsAllocated", resourceCulture); }
		}

		internal static string ArgumentMustBePositive
		{
			get { return ResourceManager.GetString("ArgumentMustBePositive", resourceCulture); }
		}

		internal static string ArgumentMustBeUnique
		{
			get { return ResourceManager.GetString("ArgumentMustBeUnique", resourceCulture); }
		}

		internal static string ArgumentOutOfBounds
		{
			get { return ResourceManager.GetString("ArgumentOutOfBounds", resourceCulture); }
		}

		internal static string ArraySizeMustMatchNumberOfAxes
		{
			get { return ResourceManager.GetString("ArraySizeMustMatchNumberOfAxes", resourceCulture); }
		}

		internal static string AtLeastOneAxisMustBeSelected
		{
			get { return ResourceManager.GetString("AtLeastOneAxisMustBeSelected", resourceCulture); }
		}

		internal static string AxesLimitedToController
		{
			get { return ResourceManager.GetString("AxesLimitedToController", resourceCulture); }
		}

		internal static string AxesNamesMustBeUnique
		{
			get { return ResourceManager.GetString("AxesNamesMustBeUnique", resourceCulture); }
		}

		internal static string ControllerDisconnectedText
		{
			get { return ResourceManager.GetString("ControllerDisconnectedText", resourceCulture); }
		}

		internal static string ControllerNameLocked
		{
			get { return ResourceManager.GetString("ControllerNameLocked", resourceCulture); }
		}

		internal static string DriveDoesNotHaveJoystickPort
		{
			get { return ResourceManager.GetString("DriveDoesNotHaveJoystickPort", resourceCulture); }
		}

		internal static string ErrorAxisDisabled
		{
			get { return ResourceManager.GetString("ErrorAxisDisabled", resourceCulture); }
		}

		internal static string ErrorCannotConvert
		{
			get { return ResourceManager.GetString("ErrorCannotConvert", resourceCulture); }
		}

		internal static string errorCodesInfo
		{
			get { return ResourceManager.GetString("errorCodesInfo", resourceCulture); }
		}

		internal static string ErrorCompilingFileText
		{
			get { return ResourceManager.GetString("ErrorCompilingFileText", resourceCulture); }
		}

		internal static string ErrorFirmwareOutOfDate
		{
			get { return ResourceManager.GetString("ErrorFirmwareOutOfDate", resourceCulture); }
		}

		internal static string ErrorInvalidAxesSet
		{
			get { return ResourceManager.GetString("ErrorInvalidAxesSet", resourceCulture); }
		}

		internal static string ErrorInvalidAxisName
		{
			get { return ResourceManager.GetString("ErrorInvalidAxisName", resourceCulture); }
		}

		internal static string ErrorInvalidControllerName
		{
			get { return ResourceManager.GetString("ErrorInvalidControllerName", resourceCulture); }
		}

		internal static string ErrorInvalidUpgradableXMLFormat
		{
			get { return ResourceManager.GetString("ErrorInvalidUpgradableXMLFormat", resourceCulture); }
		}

		internal static string ErrorInvalidXMLFormat
		{
			get { return ResourceManager.GetString("ErrorInvalidXMLFormat", resourceCulture); }
		}

		internal static string ErrorNodeAlreadyMapped
		{
			get { return ResourceManager.GetString("ErrorNodeAlreadyMapped", resourceCulture); }
		}

		internal static string ErrorProductXMLMismatch
		{
			get { return ResourceManager.GetString("ErrorProductXMLMismatch", resourceCulture); }
		}

		internal static string ErrorText
		{
			get { return ResourceManager.GetString("ErrorText", resourceCulture); }
		}

		internal static string ErrorWrongXMLVersion
		{
			get { return ResourceManager.GetString("ErrorWrongXMLVersion", resourceCulture); }
		}

		internal static string ExactlyOneAxisMustBeSelected
		{
			get { return ResourceManager.GetString("ExactlyOneAxisMustBeSelected", resourceCulture); }
		}

		internal static string InvalidErrorInformation
		{
			get { return ResourceManager.GetString("InvalidErrorInformation", resourceCulture); }
		}

		internal static string InvalidExtension
		{
			get { return ResourceManager.GetString("InvalidExtension", resourceCulture); }
		}

		internal static string InvalidFileFormat
		{
			get { return ResourceManager.GetString("InvalidFileFormat", resourceCulture); }
		}

		internal static string InvalidInternalConfiguration
		{
			get { return ResourceManager.GetString("InvalidInternalConfiguration", resourceCulture); }
		}

		internal static string InvalidParameterInformation_ContextContextKey
		{
			get { return ResourceManager.GetString("InvalidParameterInformation_ContextContextKey", resourceCulture); }
		}

		internal static string InvalidVariablePathFormat
		{
			get { return ResourceManager.GetString("InvalidVariablePathFormat", resourceCulture); }
		}

		internal static string KeyPropertyOfItemCannotBeNull
		{
			get { return ResourceManager.GetString("KeyPropertyOfItemCannotBeNull", resourceCulture); }
		}

		internal static string NodeHasAlreadyBeenAdded
		{
			get { return ResourceManager.GetString("NodeHasAlreadyBeenAdded", resourceCulture); }
		}

		internal static string OneCommandAtATimeIsAllowed
		{
			get { return ResourceManager.GetString("OneCommandAtATimeIsAllowed", resourceCulture); }
		}

		internal static string OnePluginTypeCanBeSpecified
		{
			get { return ResourceManager.GetString("OnePluginTypeCanBeSpecified", resourceCulture); }
		}

		internal static string ParameterCategoryName_UserDefined
		{
			get { return ResourceManager.GetString("ParameterCategoryName_UserDefined", resourceCulture); }
		}

		internal static string structsInfo
		{
			get { return ResourceManager.GetString("structsInfo", resourceCulture); }
		}

		internal static string UnknownAxisName
		{
			get { return ResourceManager.GetString("UnknownAxisName", resourceCulture); }
		}

		internal static string UnknownCommunicationType
		{
			get { return ResourceManager.GetString("UnknownCommunicationType", resourceCulture); }
		}

		internal static string UnknownPlatform
		{
			get { return ResourceManager.GetString("UnknownPlatform", resourceCulture); }
		}

		internal static string UnknownValueOfEnumeration
		{
			get { return ResourceManager.GetString("UnknownValueOfEnumeration", resourceCulture); }
		}

		internal static string UnsupportedEnumeration
		{
			get { return ResourceManager.GetString("UnsupportedEnumeration", resourceCulture); }
		}

		internal static string UnsupportedType
		{
			get { return ResourceManager.GetString("UnsupportedType", resourceCulture); }
		}

		internal static string ValueNameMustMatchKey
		{
			get { return ResourceManager.GetString("ValueNameMustMatchKey", resourceCulture); }
		}

		internal static string ValuePropertyOfItemCannotBeNull
		{
			get { return ResourceManager.GetString("ValuePropertyOfItemCannotBeNull", resourceCulture); }
		}

		internal static string ValuesOfTypeCanBeSetOnlyOnGivenType
		{
			get { return ResourceManager.GetString("ValuesOfTypeCanBeSetOnlyOnGivenType", resourceCulture); }
		}
	}

	/// <summary>
	/// Static class to represent the returned InfoResources in different languages.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode()]
	internal class InfoResources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal InfoResources()
		{
		}

		/// <summary>
		/// Gets a resource value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("Garvaren.Ensemble.Properties.InfoResources", typeof(InfoResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string parameters
		{
			get { return ResourceManager.GetString("parameters", resourceCulture); }
		}

		internal static string parametersInfo
		{
			get { return ResourceManager.GetString("parametersInfo", resourceCulture); }
		}

		internal static string parametersSchema
		{
			get { return ResourceManager.GetString("parametersSchema", resourceCulture); }
		}
	}
}
