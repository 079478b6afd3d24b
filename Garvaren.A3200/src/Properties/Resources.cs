/*
 * Holds the library's fixed English message texts as read-only properties, each returning a
 * constant string. Texts with {0}, {1} or {2} are composite format strings, to be filled in with
 * string.Format; the others are used as they stand.
 */
namespace Garvaren.A3200.Properties
{
	/// <summary>
	/// The message texts of this library.
	/// </summary>
	internal static class Resources
	{
		internal static string ArgumentArraysMustBeSameSize { get { return "The argument arrays must be of the same size."; } }
		internal static string ArgumentGreaterThanPointsAllocated { get { return "The argument {0} is greater than the number of points allocated."; } }
		/// <summary>
		/// {0} is the argument whose value was not positive.
		/// </summary>
		internal static string ArgumentMustBePositive { get { return "The argument {0} must be positive."; } }
		internal static string ArgumentMustBeUnique { get { return "The argument {0} must be unique."; } }
		/// <summary>
		/// Three items: {0} the argument, {1} the lower limit and {2} the upper limit;
		/// string.Format(ArgumentOutOfBounds, "gain", 1, 10) yields "The argument gain must be
		/// between 1 and 10."
		/// </summary>
		internal static string ArgumentOutOfBounds { get { return "The argument {0} must be between {1} and {2}."; } }
		internal static string ArraySizeMustMatchNumberOfAxes { get { return "The size of the array must match the number of axes."; } }
		internal static string AtLeastOneAxisMustBeSelected { get { return "At least one axis must be selected."; } }
		internal static string AxesLimitedToController { get { return "The axes are limited to those of the controller."; } }
		internal static string ControllerNotConnectedException { get { return "The controller is not connected."; } }
		/// <summary>
		/// {0} is filled with the axis number that already has a drive Modbus master connection.
		/// </summary>
		internal static string DriveModbusMasterAxisNumberAlreadyExists { get { return "A drive Modbus master connection for axis {0} already exists."; } }
		/// <summary>
		/// Joins two values with a hyphen: the values 12 and 345 give "12-345".
		/// </summary>
		internal static string DriveSerialNumberFormat { get { return "{0}-{1}"; } }
		/// <summary>
		/// Takes three items: the value that could not be converted and the two accepted
		/// alternatives.
		/// </summary>
		internal static string ErrorCannotConvert { get { return "Cannot convert {0}; expected {1} or {2}."; } }
		internal static string ErrorInvalidAxisName { get { return "The axis name {0} is invalid."; } }
		/// <summary>
		/// FileParameterCreator.throwInvalidFormatException picks this text when its upgradable
		/// flag is true and ErrorInvalidXMLFormat otherwise; both are plain texts with no format
		/// items.
		/// </summary>
		internal static string ErrorInvalidUpgradableXMLFormat { get { return "The file is not in the current parameter file format; it can be upgraded."; } }
		internal static string ErrorInvalidXMLFormat { get { return "The file is not a valid parameter file."; } }
		/// <summary>
		/// {0} is the path that was not absolute.
		/// </summary>
		internal static string ErrorNotAbsolutePath { get { return "The path {0} is not an absolute path."; } }
		internal static string ErrorProgramNotAssociated { get { return "No program is associated with task {0}."; } }
		internal static string ErrorProgramNotLoaded { get { return "The program {0} is not loaded."; } }
		internal static string ErrorSourceFileNotAvailable { get { return "The source file of the program is not available."; } }
		internal static string ErrorVariableNameNotFound { get { return "The variable name was not found."; } }
		internal static string ExactlyOneAxisMustBeSelected { get { return "Exactly one axis must be selected."; } }
		internal static string FieldbusMappingNameInvalid { get { return "The fieldbus mapping name {0} is invalid."; } }
		internal static string FirmwareFileNotFoundException { get { return "The firmware file was not found."; } }
		internal static string FirmwareNoHyperWireCard { get { return "No HyperWire card was found."; } }
		internal static string FirmwareNotLoadedException { get { return "The firmware is not loaded."; } }
		/// <summary>
		/// {0} is the id already taken by another Hilscher connection.
		/// </summary>
		internal static string HilscherIdAlreadyExists { get { return "A Hilscher connection with the id {0} already exists."; } }
		internal static string HyperWireCardCannotBeNull { get { return "The HyperWire card cannot be null."; } }
		internal static string HyperWireCommunicationChannelOutOfRange { get { return "The HyperWire communication channel is out of range."; } }
		internal static string HyperWireCommunicationChannelsNotUnqiue { get { return "The HyperWire communication channels are not unique."; } }
		internal static string HyperWireCommunicationNotUsingHyperWireCard { get { return "The HyperWire communication does not use a HyperWire card."; } }
		internal static string IPv6NotSupported { get { return "IPv6 addresses are not supported."; } }
		/// <summary>
		/// {0} is the callback return type that was rejected.
		/// </summary>
		internal static string InvalidCallbackReturnTypeException { get { return "The callback return type {0} is invalid."; } }
		internal static string InvalidErrorInformation { get { return "The error information is invalid."; } }
		/// <summary>
		/// Two items: {0} is the context and {1} the context key of the parameter.
		/// </summary>
		internal static string InvalidParameterInformation_ContextContextKey { get { return "The parameter information is invalid: context {0}, context key {1}."; } }
		internal static string InvalidVariableName { get { return "The variable name {0} is invalid."; } }
		internal static string MappingMaximumAddressTooHigh { get { return "The maximum address of the mapping is too high."; } }
		internal static string MappingNotByteAligned { get { return "The mapping is not byte aligned."; } }
		/// <summary>
		/// {0} is the expected count and {1} the count found; with 3 and 2 it reads "Expected 3
		/// variable names but found 2."
		/// </summary>
		internal static string UnexpectedNuberOfVariableNames { get { return "Expected {0} variable names but found {1}."; } }
		internal static string UnknownAxisName { get { return "The axis name {0} is unknown."; } }
		/// <summary>
		/// {0} names the enumeration and {1} gives the value it does not define.
		/// </summary>
		internal static string UnknownValueOfEnumeration { get { return "Unknown value of the enumeration {0}: {1}."; } }
		internal static string WrongFirmwareFileExtensionException { get { return "The firmware file has the wrong extension."; } }
	}
}
