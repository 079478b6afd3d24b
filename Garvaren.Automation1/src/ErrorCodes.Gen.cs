/*
 * Turns a numeric controller error code and a location number into a localized message by looking
 * both up in one embedded resource table. GetErrorString does all the work. A switch on the code
 * picks a message key. For codes that have locations, an inner switch picks a location key whose
 * text is passed into that message through string.Format, and unmatched locations are filled with
 * the literal "No info". Codes with no location cases return their message unformatted and ignore
 * the location, and codes with no case at all give an English fallback showing both numbers. The
 * ToErrorString extension methods each fix one code and forward an enum's integer value as the
 * location.
 */
namespace Garvaren.Automation1
{
	using System.Resources;

	/// <summary>
	/// Methods to convert an error code and location to a location string.
	/// </summary>
	public static class ErrorCodesHelper
	{
		/// <summary>
		/// Gets the error string given an error code and location.
		/// </summary>
		/// <param name="errorCode">The error code.</param>
		/// <param name="location">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string GetErrorString(int errorCode, int location)
		{
			// A new ResourceManager is built on every call over the table with this base name in
			// the assembly that holds this class, and it is dropped on return, so the class keeps
			// no state between calls. GetString looks keys up for the calling thread's current UI
			// culture and falls back to the neutral resources. If no resource file can be found
			// for the base name, it throws MissingManifestResourceException. A key it cannot find
			// comes back as null.
			ResourceManager resourceManager = new ResourceManager("Garvaren.Automation1.Communication.Properties.Resources.ErrorCodes.Gen", typeof(ErrorCodesHelper).Assembly);
			// The outer switch sets the shape of the result from the code alone. Codes with
			// location cases return string.Format(message, location text). Codes without location
			// cases return the message key's text untouched. Any code not listed, including
			// negatives and values above 275, reaches the default at the end. Only key names are
			// chosen here and the text lives in the resource table, so a key renamed in one place
			// but not the other turns into a null lookup.
			switch (errorCode)
			{
				// Code 0 is the only code whose inner test matches location 0: that value, and
				// only that value, selects the None location key. Every other location, such as 1
				// or -1, formats the same message with the literal "No info". No later case lists
				// 0, so a zero location for any other code always lands on its "No info" branch.
				case 0:
					if (location == 0)
					{
						// string.Format puts the location text in place of the message's {0}. A
						// message with no placeholder simply drops it, and one that refers to {1}
						// or higher throws FormatException, because only one argument is passed. A
						// null message from a missing key makes string.Format throw
						// ArgumentNullException.
						return string.Format(resourceManager.GetString("NoErrorErrorCodeString"), resourceManager.GetString("NoneErrorLocationString"));
					}
					else
					{
						// The "No info" literal does not come from the resources, so it stays
						// English under every UI culture while the message around it is localized.
						// The same literal is used by the fallback branch of every code that has
						// location cases.
						return string.Format(resourceManager.GetString("NoErrorErrorCodeString"), "No info");
					}

				// Locations 1 and 2 are the only ones with a key of their own here.
				// GetErrorString(1, 2) takes the VersionMismatch message and passes the
				// CardVersion location text as its argument. GetErrorString(1, 3) and
				// GetErrorString(1, 0) pass "No info" instead.
				case 1:
					switch (location)
					{
						case 1:
							// Both the message and the location text are read on each call, so
							// every formatted branch costs two resource lookups, against one
							// lookup for codes that return their message alone.
							return string.Format(resourceManager.GetString("VersionMismatchErrorCodeString"), resourceManager.GetString("DriveVersionErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("VersionMismatchErrorCodeString"), resourceManager.GetString("CardVersionErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("VersionMismatchErrorCodeString"), "No info");
					}

				// Same two-location shape as code 1, but over the FeatureLocked message. Location
				// 1 picks the MoreTaskOption location key, 2 picks ControllerPlusOption, and
				// anything else, for example 5, formats with "No info".
				case 2:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FeatureLockedErrorCodeString"), resourceManager.GetString("MoreTaskOptionErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FeatureLockedErrorCodeString"), resourceManager.GetString("ControllerPlusOptionErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FeatureLockedErrorCodeString"), "No info");
					}

				// Three locations, 1 to 3, each have their own key under the UnsupportedHardware
				// message. Location 3, for instance, selects the FirmwareImageFamily location
				// text. Values outside 1 to 3 take the default branch and get "No info". Codes 4
				// and 5 have no case at all, so they reach the outer default instead.
				case 3:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("UnsupportedHardwareErrorCodeString"), resourceManager.GetString("LegacyErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("UnsupportedHardwareErrorCodeString"), resourceManager.GetString("UnidentifiedHyperWireErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("UnsupportedHardwareErrorCodeString"), resourceManager.GetString("FirmwareImageFamilyErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("UnsupportedHardwareErrorCodeString"), "No info");
					}

				// Code 6 has no location cases. Its message text is returned as stored, without
				// passing through string.Format, so the location is ignored entirely.
				// GetErrorString(6, 0) and GetErrorString(6, 9) give the same string, and any
				// brace placeholder in that text would come back unexpanded. Code 7 is not listed
				// and falls to the outer default.
				case 6:
					return resourceManager.GetString("ResetTimeoutErrorCodeString");
				// Locations 1, 2 and 3 choose among the Allocate, AllocatePlot and
				// AllocateLookahead location keys for the AllocationFailed message. Because code 7
				// has no case, GetErrorString(7, 1) never reaches here and yields "Unknown
				// controller error (7, 1)" from the outer default.
				case 8:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("AllocationFailedErrorCodeString"), resourceManager.GetString("AllocateErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("AllocationFailedErrorCodeString"), resourceManager.GetString("AllocatePlotErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("AllocationFailedErrorCodeString"), resourceManager.GetString("AllocateLookaheadErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("AllocationFailedErrorCodeString"), "No info");
					}

				// Codes 9 and 10 ignore the location and return their message text directly. Along
				// this path a missing key does not throw: the null from GetString goes back to the
				// caller as it is. The formatted cases differ, because string.Format rejects a
				// null format.
				case 9:
					return resourceManager.GetString("NotConnectedErrorCodeString");
				case 10:
					return resourceManager.GetString("InvalidAxisIndexErrorCodeString");
				// Four locations, 1 to 4, map to the tool location keys in the order
				// ToolAlreadyAllocated, InvalidTool, ToolNotInUse and ToolActive.
				// GetErrorString(11, 4) reads ToolActive and GetErrorString(11, 5) gets "No info".
				// Code 12 is absent, so it reaches the outer default with its location shown as a
				// number.
				case 11:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ToolTableErrorErrorCodeString"), resourceManager.GetString("ToolAlreadyAllocatedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ToolTableErrorErrorCodeString"), resourceManager.GetString("InvalidToolErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ToolTableErrorErrorCodeString"), resourceManager.GetString("ToolNotInUseErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ToolTableErrorErrorCodeString"), resourceManager.GetString("ToolActiveErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ToolTableErrorErrorCodeString"), "No info");
					}

				// Location 1 picks the DriveResponseDataTimeout key and 2 the DriveResponseLost
				// key. The DriveCommandResponse message is formatted in all three branches, so
				// only the argument changes between them.
				case 13:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("DriveCommandResponseErrorCodeString"), resourceManager.GetString("DriveResponseDataTimeoutErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("DriveCommandResponseErrorCodeString"), resourceManager.GetString("DriveResponseLostErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("DriveCommandResponseErrorCodeString"), "No info");
					}

				// The keys for locations 1 to 3 are TxEventTimeout, RxEventTimeout and
				// RxEventAllTimeout. GetErrorString(14, 3) formats the
				// IsochronousCommunicationError message with the RxEventAllTimeout text, while
				// GetErrorString(14, 4) gets "No info".
				case 14:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("IsochronousCommunicationErrorErrorCodeString"), resourceManager.GetString("TxEventTimeoutErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("IsochronousCommunicationErrorErrorCodeString"), resourceManager.GetString("RxEventTimeoutErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("IsochronousCommunicationErrorErrorCodeString"), resourceManager.GetString("RxEventAllTimeoutErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("IsochronousCommunicationErrorErrorCodeString"), "No info");
					}

				// Ten contiguous locations, 1 through 10, each have a key under the
				// AsynchronousCommunicationError message. For example, location 9 selects
				// AsyncBadDipSwitch and location 10 selects AsyncCommandBadNode. A value of 11 or
				// above, or 0, formats the message with "No info".
				case 15:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncErrorRespTimeoutErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncTransmitAckCompleteErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncReceiveAckCompleteErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncReceiveBadNodeErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncTimeoutTxErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncTimeoutRxErrorLocationString"));
						case 7:
							// The AsyncError4 key sits at location 7, so the digit in its name is
							// not the location value; the pairing here is the only record of which
							// number maps to which key.
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncError4ErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncBadNodesErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncBadDipSwitchErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncCommandBadNodeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("AsynchronousCommunicationErrorErrorCodeString"), "No info");
					}

				// Locations here are not contiguous. Values 1 to 10, 12, 14, 15, 16 and 18 to 20
				// have keys, while 11, 13 and 17 are not listed. So GetErrorString(16, 12) gets
				// the RTEnetInvalidRegister text, but GetErrorString(16, 11) and
				// GetErrorString(16, 13) both format the PCModbusError message with "No info".
				case 16:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetCreateMutexErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetRegSizeInvalidErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetMallocErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetNoRegsErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetMutexTimeoutErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetSendErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetReceiveErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetInitReceiveErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetInvalidAddressErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetInvalidConnectionErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetInvalidRegisterErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetInvalidPointerErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetNotInitializedErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("RTEnetBufferTooSmallErrorLocationString"));
						case 18:
							// From location 18 the keys switch from the RTEnet prefix to the
							// Modbus prefix: 18 is ModbusRegReadOnly, 19 ModbusTooManySlaves and
							// 20 ModbusTooManyMasters.
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("ModbusRegReadOnlyErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("ModbusTooManySlavesErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), resourceManager.GetString("ModbusTooManyMastersErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("PCModbusErrorErrorCodeString"), "No info");
					}

				// Code 17 returns its message alone. Unlike code 18 just below, it has no location
				// keys, so a location supplied with it is silently dropped.
				case 17:
					return resourceManager.GetString("CommunicationLostErrorCodeString");
				// Two location keys, both for the EthernetCommunicationLost message: location 1
				// maps to EnetSendError1 and location 2 to EnetInternalError. Other values, 0
				// included, format with "No info".
				case 18:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("EthernetCommunicationLostErrorCodeString"), resourceManager.GetString("EnetSendError1ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("EthernetCommunicationLostErrorCodeString"), resourceManager.GetString("EnetInternalErrorErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("EthernetCommunicationLostErrorCodeString"), "No info");
					}

				// An if/else does the work of a one-case switch. Only location 1 has a key, so
				// GetErrorString(19, 1) gets the DriverTimeout1 text, and every other value, 0 and
				// 2 alike, gets "No info". The result has the same form as the switch-based codes.
				case 19:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("ServiceCommunicationLostErrorCodeString"), resourceManager.GetString("DriverTimeout1ErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("ServiceCommunicationLostErrorCodeString"), "No info");
					}

				// Locations 1 and 2 select the NoRealTimeCardSupport and
				// SpecificCommunicationsCardSelection keys under the
				// CommunicationsCardConfiguration message; anything else formats with "No info".
				case 20:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CommunicationsCardConfigurationErrorCodeString"), resourceManager.GetString("NoRealTimeCardSupportErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CommunicationsCardConfigurationErrorCodeString"), resourceManager.GetString("SpecificCommunicationsCardSelectionErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CommunicationsCardConfigurationErrorCodeString"), "No info");
					}

				// Seven contiguous locations, 1 to 7, cover the Pci location keys, from
				// PciNoCardFound at 1 to PciMemmapError at 7. GetErrorString(21, 3) reads
				// PciMaxCards, and GetErrorString(21, 8) formats the PCICardError message with "No
				// info".
				case 21:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciNoCardFoundErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciInvalidCardErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciMaxCardsErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciCardNotOpenedErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciNoResourcesErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciInvalidResourceErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), resourceManager.GetString("PciMemmapErrorErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("PCICardErrorErrorCodeString"), "No info");
					}

				// Location 1 picks TooManyAxesConnected and location 2 picks InsufficientDrives,
				// both passed into the AxisMismatch message; other values get "No info".
				case 22:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("AxisMismatchErrorCodeString"), resourceManager.GetString("TooManyAxesConnectedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("AxisMismatchErrorCodeString"), resourceManager.GetString("InsufficientDrivesErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("AxisMismatchErrorCodeString"), "No info");
					}

				// Codes 23 and 24 are plain lookups, and the location is not read. Codes 25 to 27
				// have no case and fall to the outer default.
				case 23:
					return resourceManager.GetString("TaskMismatchErrorCodeString");
				case 24:
					return resourceManager.GetString("InvalidCommandLineErrorCodeString");
				// Locations 1 to 8 are all listed. Two keys beginning CardInit come first,
				// followed by six keys whose names begin with FireWire. Location 8, for example,
				// selects FireWireDuplicateCommunicationsChannel, and 9 or more gives "No info".
				case 28:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("CardInitPortNoneErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("CardInitBadSlotErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireBadSpeedErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireBadSpaceErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireUnableSoftResetErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireInvalidNodeValidErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireInvalidNodeMasterErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), resourceManager.GetString("FireWireDuplicateCommunicationsChannelErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CommunicationsConfigurationErrorCodeString"), "No info");
					}

				// Twelve contiguous locations, 1 to 12, each choose a Gantry location key for the
				// GantryConfiguration message. GetErrorString(29, 12) reads GantryMultiChain, and
				// GetErrorString(29, 13) falls to "No info". Codes 30 and 31 have no case.
				case 29:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantrySetupMErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryChannelsErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryDrivesErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantrySetupSErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantrySetup2ErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryMultiSpanErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryUnsupportedDriveErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryTwoAxesErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryModeMixErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryFaultParametersErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryMotorTypeErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), resourceManager.GetString("GantryMultiChainErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("GantryConfigurationErrorCodeString"), "No info");
					}

				// Codes 32 and 33 return the message text alone, and the location argument has no
				// effect on them.
				case 32:
					return resourceManager.GetString("CallbackErrorErrorCodeString");
				case 33:
					return resourceManager.GetString("TooManyStatusItemsErrorCodeString");
				// Four location keys for the ProgramError message, 1 to 4. The key at location 3
				// is the CannotExecuteArrayReadFast2 variant, so the numeric suffix in a key name
				// does not match the location number. Values outside 1 to 4 give "No info".
				case 34:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ProgramErrorErrorCodeString"), resourceManager.GetString("ProgramOpcodeNosuchErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ProgramErrorErrorCodeString"), resourceManager.GetString("CannotExecuteArrayReadFastErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ProgramErrorErrorCodeString"), resourceManager.GetString("CannotExecuteArrayReadFast2ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ProgramErrorErrorCodeString"), resourceManager.GetString("InvalidConcurrentFunctionErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ProgramErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 35. Code 36 is missing and reaches the outer default.
				case 35:
					return resourceManager.GetString("StringOverflowErrorCodeString");
				// Locations 1 to 3 pick the WaitTimeout, WaitPauseTimeout and WaitStopTimeout keys
				// for the ProgramTimeout message. GetErrorString(37, 2) reads WaitPauseTimeout,
				// and GetErrorString(37, 4) gets "No info".
				case 37:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ProgramTimeoutErrorCodeString"), resourceManager.GetString("WaitTimeoutErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ProgramTimeoutErrorCodeString"), resourceManager.GetString("WaitPauseTimeoutErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ProgramTimeoutErrorCodeString"), resourceManager.GetString("WaitStopTimeoutErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ProgramTimeoutErrorCodeString"), "No info");
					}

				// Only locations 1 and 4 are listed. Locations 2 and 3 have no key here and format
				// the ProfileQueueError message with "No info", the same as 0 or 5.
				// GetErrorString(38, 4) reads the ProfileQueueCannotModify text.
				case 38:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ProfileQueueErrorErrorCodeString"), resourceManager.GetString("ProfileQueueEmptyErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ProfileQueueErrorErrorCodeString"), resourceManager.GetString("ProfileQueueCannotModifyErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ProfileQueueErrorErrorCodeString"), "No info");
					}

				// The InvalidArgument list runs from location 1 to 39. Locations 1 to 8, 10 to 14
				// and 16 to 39 each have a key, while 9 and 15 do not. So GetErrorString(39, 9)
				// and GetErrorString(39, 15) format the InvalidArgument message with "No info", as
				// does any value from 40 up.
				case 39:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidTaskErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidParmErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidProgHandleErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidLineIndexErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidCsParmErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidPhysAxisErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidSpindleErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidSpindleTypeErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidCutterPhysAxisErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidCircularOffsetErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidCircularTargetErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidNormalcyPhysAxisErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidReturnTypeErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidCornerRoundParamErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidJoystickAxisGroupErrorLocationString"));
						case 18:
							// Location 18 reads ValueOutOfRange and location 22 reads
							// ArgumentOutOfRange. These are separate keys, so changing the text
							// for one leaves the other untouched.
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ValueOutOfRangeErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ValueNotIntegerErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("IndexNotIntegerErrorLocationString"));
						case 21:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InternalInvalidCtrlCodeErrorLocationString"));
						case 22:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ArgumentOutOfRangeErrorLocationString"));
						case 23:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("GlobalVarIndexOutOfRangeErrorLocationString"));
						case 24:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ValueNotPositiveErrorLocationString"));
						case 25:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("PsoBadArgumentErrorLocationString"));
						case 26:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidStatusItemErrorLocationString"));
						case 27:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("TimerIndexBadErrorLocationString"));
						case 28:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ZeroCountsPerUserUnitErrorLocationString"));
						case 29:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidOperationErrorLocationString"));
						case 30:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidTypeCastErrorLocationString"));
						case 31:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("IndexNot32BitsErrorLocationString"));
						case 32:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("MaskNotSizeOfOneErrorLocationString"));
						case 33:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidStatusItemFastErrorLocationString"));
						case 34:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("DuplicateAxisErrorLocationString"));
						case 35:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("FunctionNotAvailableErrorLocationString"));
						case 36:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("ArrayLengthMismatchErrorLocationString"));
						case 37:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("DuplicateArrayValueErrorLocationString"));
						case 38:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("InvalidBooleanValueErrorLocationString"));
						case 39:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), resourceManager.GetString("JoystickAxesOutOfRangeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InvalidArgumentErrorCodeString"), "No info");
					}

				// Codes 40 to 43 are four consecutive plain lookups. Codes 44 and 45 after them
				// have no case and reach the outer default.
				case 40:
					return resourceManager.GetString("ParameterNotPassedErrorCodeString");
				case 41:
					return resourceManager.GetString("QueueBufferFullErrorCodeString");
				case 42:
					return resourceManager.GetString("NullProgramLineErrorCodeString");
				case 43:
					return resourceManager.GetString("ProgramNumberOutOfBoundsErrorCodeString");
				// Four location keys for the ZeroSpeed message: 1 is FWordRotZero, 2 FWordLinZero,
				// 3 AsyncSpeedZero and 4 RapidFeedZero. A location of 0 is not among them and
				// yields "No info".
				case 46:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ZeroSpeedErrorCodeString"), resourceManager.GetString("FWordRotZeroErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ZeroSpeedErrorCodeString"), resourceManager.GetString("FWordLinZeroErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ZeroSpeedErrorCodeString"), resourceManager.GetString("AsyncSpeedZeroErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ZeroSpeedErrorCodeString"), resourceManager.GetString("RapidFeedZeroErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ZeroSpeedErrorCodeString"), "No info");
					}

				// Locations 1 to 6 select the stack keys. Locations 2, 3 and 4 map to
				// StackOverflow, StackOverflow2 and StackOverflow3, so the key suffix runs one
				// behind the location. Codes 48 and 49 are not handled and reach the default.
				case 47:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StackStringErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StackOverflowErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StackOverflow2ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StackOverflow3ErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StackEmptyErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), resourceManager.GetString("StringStackOverflowErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("StackErrorErrorCodeString"), "No info");
					}

				// Locations start at 2 here. Values 2, 5, 6, 7 and 8 have keys, while 1, 3 and 4
				// do not. So GetErrorString(50, 1) gets "No info", while GetErrorString(50, 2)
				// gets the RetraceInvalidStatement text.
				case 50:
					switch (location)
					{
						case 2:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), resourceManager.GetString("RetraceInvalidStatementErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), resourceManager.GetString("NoRetraceHistoryErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), resourceManager.GetString("HistoryTooSmallErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), resourceManager.GetString("EndOfHistoryErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), resourceManager.GetString("RetraceDuringInterruptErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("RetraceErrorErrorCodeString"), "No info");
					}

				// Codes 51 and 52 return their message on its own, and the location plays no part.
				case 51:
					return resourceManager.GetString("AxisInFaultErrorCodeString");
				case 52:
					return resourceManager.GetString("AxisNotEnabledErrorCodeString");
				// Six locations, 1 to 6, each select a MotionTypeError key. The first three are
				// suffixed 2, 3 and 4, one above their location, so the suffix cannot be used to
				// work out the case value. A value of 7 gives "No info".
				case 53:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeError2ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeError3ErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeError4ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeErrorMultiMoveModalErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeErrorBezierStartErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), resourceManager.GetString("MotionTypeErrorBezierAbsoluteErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MotionErrorErrorCodeString"), "No info");
					}

				// Locations 1 to 3 map to the GantrySlaveMotionNotAllowed,
				// GantrySeparationViolation and GantryMotionNotAllowed keys under the
				// GantryMotionError message.
				case 54:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("GantryMotionErrorErrorCodeString"), resourceManager.GetString("GantrySlaveMotionNotAllowedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("GantryMotionErrorErrorCodeString"), resourceManager.GetString("GantrySeparationViolationErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("GantryMotionErrorErrorCodeString"), resourceManager.GetString("GantryMotionNotAllowedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("GantryMotionErrorErrorCodeString"), "No info");
					}

				// Two location keys, CutterOffsetsActive at 1 and InvalidCutterOperation at 2, for
				// the CutterCompensationError message.
				case 55:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CutterCompensationErrorErrorCodeString"), resourceManager.GetString("CutterOffsetsActiveErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CutterCompensationErrorErrorCodeString"), resourceManager.GetString("InvalidCutterOperationErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CutterCompensationErrorErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, for the CircularMotionError message. Location 5 is
				// CenterOverSpecified, the only one of the six whose name does not start with
				// Circ. A value of 7 formats with "No info".
				case 56:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CircRadiusAndSamePointsErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CircCenterNotSpecifiedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CircCutCoordPlaneMismatchErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CircNormCoordPlaneMismatchErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CenterOverSpecifiedErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), resourceManager.GetString("CircPQIncorrectErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CircularMotionErrorErrorCodeString"), "No info");
					}

				// Locations 1 to 3 choose the CircRadiusErrorZeroRadius, CircRadiusShortError and
				// CircRadiusIncorrectCenterPoint keys. Any other value formats the
				// CircularRadiusError message with "No info".
				case 57:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CircularRadiusErrorErrorCodeString"), resourceManager.GetString("CircRadiusErrorZeroRadiusErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CircularRadiusErrorErrorCodeString"), resourceManager.GetString("CircRadiusShortErrorErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CircularRadiusErrorErrorCodeString"), resourceManager.GetString("CircRadiusIncorrectCenterPointErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CircularRadiusErrorErrorCodeString"), "No info");
					}

				// Only location 3 is recognized. GetErrorString(58, 3) reads the
				// NormalcyRolloverCountsZero text, while 1, 2 and every other value format the
				// NormalcyError message with "No info".
				case 58:
					if (location == 3)
					{
						return string.Format(resourceManager.GetString("NormalcyErrorErrorCodeString"), resourceManager.GetString("NormalcyRolloverCountsZeroErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("NormalcyErrorErrorCodeString"), "No info");
					}

				// Codes 59 and 60 are plain lookups. Code 61 has no case.
				case 59:
					return resourceManager.GetString("MotionTypeMismatchErrorCodeString");
				case 60:
					return resourceManager.GetString("SpindleNumberNotAssignedErrorCodeString");
				// Locations 1 to 7 and 10 to 16 have keys, while 8 and 9 are skipped and give "No
				// info". GetErrorString(62, 10) reads CutterActive, and GetErrorString(62, 16)
				// reads TransformationEnabled.
				case 62:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadyProfilingErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadyHomingErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadyDrivingErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadySmcJoggingErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadyInMotionErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadySyncedErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("SpindleActiveErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("CutterActiveErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("NormalcyActiveErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("DuplicateMotionAxisErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("CornerRoundingActiveErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisFeedholdActiveErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("AxisAlreadyEnablingErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), resourceManager.GetString("TransformationEnabledErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MotionActiveErrorCodeString"), "No info");
					}

				// Codes 63, 64 and 65 return the message text alone. Code 66 is missing.
				case 63:
					return resourceManager.GetString("AxisNotDependentErrorCodeString");
				case 64:
					return resourceManager.GetString("AxisNotDominantErrorCodeString");
				case 65:
					return resourceManager.GetString("NoJoystickGroupsErrorCodeString");
				// Ten locations, 1 to 10, map to the Cal keys. Locations 9 and 10 are the
				// Cal2DInvalidRowNum and Cal2DInvalidColNum keys, and a value of 11 or more gives
				// "No info".
				case 67:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalInvalidItemNumErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalInvalidTableNumErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalInvalidPointNumErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalInvalidModeErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalAllocateTableFailErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalTableNotAllocatedErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalTableInUseErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("CalMaxTablesInUseErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("Cal2DInvalidRowNumErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), resourceManager.GetString("Cal2DInvalidColNumErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CalibrationTableErrorErrorCodeString"), "No info");
					}

				// Eight Cam location keys, 1 to 8, for the CamTableError message.
				// GetErrorString(68, 8) reads CamAlreadySynced. Codes 69 and 70 have no case.
				case 68:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamInvalidTableNumErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamInvalidModeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamInvalidTrackModeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamCoffsNotCalculatedErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamTableInUseErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamInvalidInterpTypeErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamSlaveHasNoMasterErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), resourceManager.GetString("CamAlreadySyncedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CamTableErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 71. Code 72 is missing.
				case 71:
					return resourceManager.GetString("ContouredMotionErrorErrorCodeString");
				// Location 1 picks OnErrorHandlerErrorMissing and location 2 picks
				// OnErrorHandlerCannotModify; any other value gets "No info".
				case 73:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("OnErrorHandlerErrorErrorCodeString"), resourceManager.GetString("OnErrorHandlerErrorMissingErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("OnErrorHandlerErrorErrorCodeString"), resourceManager.GetString("OnErrorHandlerCannotModifyErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("OnErrorHandlerErrorErrorCodeString"), "No info");
					}

				// Codes 74, 75, 77, 78, 79, 81, 82 and 83 ignore the location and return their
				// message text. Codes 76 and 80 reach the outer default.
				case 74:
					return resourceManager.GetString("CannotUseTimeRampErrorCodeString");
				case 75:
					return resourceManager.GetString("InvalidNumberOfLinesErrorCodeString");
				case 77:
					return resourceManager.GetString("AxisFaultErrorErrorCodeString");
				case 78:
					return resourceManager.GetString("RunningSynchronousMotionErrorCodeString");
				case 79:
					return resourceManager.GetString("ServiceNotImplementedErrorCodeString");
				case 81:
					return resourceManager.GetString("ServiceInvalidAxisIndexErrorCodeString");
				case 82:
					return resourceManager.GetString("ServiceTransmissionErrorErrorCodeString");
				case 83:
					return resourceManager.GetString("ServiceCallbackErrorErrorCodeString");
				// Ten location keys, 1 to 10. Locations 1 to 3 are the three Service keys, 4 is
				// SmcProcessStartTimeout, 5 is RtCreateEventFail, and 6 to 10 are five keys
				// beginning CTransformationProcess.
				case 84:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("ServiceCreateNoServer0ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("ServiceCreateServerNoMakeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("ServiceServerBailedErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("SmcProcessStartTimeoutErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("RtCreateEventFailErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("CTransformationProcessStartErrorErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("CTransformationProcessStopErrorErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("CTransformationProcessInitializationErrorErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("CTransformationProcessInitializationTimeoutErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), resourceManager.GetString("CTransformationProcessUnexpectedExitErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ServiceInitializationErrorErrorCodeString"), "No info");
					}

				// Plain lookup that returns the ServiceInitializationExitCode text with no
				// location, even though code 84 just above formats one.
				case 85:
					return resourceManager.GetString("ServiceInitializationExitCodeErrorCodeString");
				// Only location 1 is matched, selecting the DllLoadFail key. Code 87 has no case.
				case 86:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("CommunicationServiceErrorErrorCodeString"), resourceManager.GetString("DllLoadFailErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("CommunicationServiceErrorErrorCodeString"), "No info");
					}

				// Codes 88 and 90 are plain lookups. Codes 89 and 91 reach the outer default.
				case 88:
					return resourceManager.GetString("OutOfMemoryErrorCodeString");
				case 90:
					return resourceManager.GetString("EventHandleErrorErrorCodeString");
				// Five locations, 1 to 5, for the InvalidLibraryArgument message. Locations 4 and
				// 5 are StatusInvalidDataItem and StatusInvalidIndex.
				case 92:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), resourceManager.GetString("InvalidLibArgumentErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), resourceManager.GetString("InvalidLibPhysAxisErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), resourceManager.GetString("InvalidLibPassedPointerErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), resourceManager.GetString("StatusInvalidDataItemErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), resourceManager.GetString("StatusInvalidIndexErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InvalidLibraryArgumentErrorCodeString"), "No info");
					}

				// Nineteen contiguous locations, 1 to 19, each map to a Loader key under the
				// FirmwareLoadError message. GetErrorString(94, 19) reads LoaderNotAuthorized, and
				// GetErrorString(94, 20) formats with "No info". Code 93 has no case.
				case 94:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderUnknownTypeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderMemAllocErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderFileReadErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderMissingImageErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderCrcErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderFlashEraseErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderFlashProgramErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderGetFileHeaderErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderGetImageHeaderErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderCheckFileCrcErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderCheckImageCrcErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderCheckFamilyErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderCheckSizeErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderNoCardErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderUnsupportedImageFamilyErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderUnsupportedDriveFamilyErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderUnsupportedFirmwareErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderUnsupportedHardwareErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), resourceManager.GetString("LoaderNotAuthorizedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FirmwareLoadErrorErrorCodeString"), "No info");
					}

				// Code 95 has one location: 1 selects CallbackNotRegistered, and everything else
				// gets "No info".
				case 95:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("LibraryCallbackErrorErrorCodeString"), resourceManager.GetString("CallbackNotRegisteredErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("LibraryCallbackErrorErrorCodeString"), "No info");
					}

				// Codes 96 and 97 return their messages alone.
				case 96:
					return resourceManager.GetString("LibraryEventErrorErrorCodeString");
				case 97:
					return resourceManager.GetString("CallbackArgumentErrorErrorCodeString");
				// Location 1 maps to CallbackException2 and location 2 to CallbackException, so
				// the suffix does not follow the location order. Code 99 is absent.
				case 98:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CallbackExceptionErrorCodeString"), resourceManager.GetString("CallbackException2ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CallbackExceptionErrorCodeString"), resourceManager.GetString("CallbackExceptionErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CallbackExceptionErrorCodeString"), "No info");
					}

				// Codes 100 and 102 are plain lookups, while 101 and 103 are absent. The
				// UnknownError key here is a resource message, separate from the English fallback
				// in the outer default.
				case 100:
					return resourceManager.GetString("UnknownErrorErrorCodeString");
				case 102:
					return resourceManager.GetString("CannotAbortCallingTaskErrorCodeString");
				// Only location 1 has a key, ReturnVar; other values give "No info".
				case 104:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("ReturnValueErrorCodeString"), resourceManager.GetString("ReturnVarErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("ReturnValueErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, for the FileError message. Code 271 further down uses
				// a different message key, FileErrorCodeString, with its own two locations, so the
				// two codes share no location text.
				case 105:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("FileCommandInvalidModeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("FileBadHandleErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("FileTooLargeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("FileReadMalformedDataErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("FileIndexOutOfRangeErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), resourceManager.GetString("WrongFileTypeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FileErrorErrorCodeString"), "No info");
					}

				// Code 106 has one location: 1 selects DataCollectAlreadyInProgress. Code 169 has
				// a DataCollectionInProgress key of its own, under a different message.
				case 106:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("DataCollectErrorErrorCodeString"), resourceManager.GetString("DataCollectAlreadyInProgressErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("DataCollectErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 107. Code 108 is missing.
				case 107:
					return resourceManager.GetString("InvalidCallbackArgumentErrorCodeString");
				// Locations 1 to 4, 6 and 7 have keys, but 5 does not. So GetErrorString(109, 5)
				// formats the InvalidIOArgument message with "No info", while GetErrorString(109,
				// 6) reads InvalidPortIOAxis.
				case 109:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("InvalidIOInputNumErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("InvalidIOOutputNumErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("InvalidIOInputTypeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("OutputTypeNoneErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("InvalidPortIOAxisErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), resourceManager.GetString("InvalidIOValueErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InvalidIOArgumentErrorCodeString"), "No info");
					}

				// Codes 110 to 113 and 115 return messages without a location. Code 114 is absent.
				case 110:
					return resourceManager.GetString("TooManyIOErrorCodeString");
				case 111:
					return resourceManager.GetString("ParameterNotFoundErrorCodeString");
				case 112:
					return resourceManager.GetString("ParameterTypeInvalidErrorCodeString");
				case 113:
					return resourceManager.GetString("ParameterFileNotFoundErrorCodeString");
				case 115:
					return resourceManager.GetString("EndOfFileFoundErrorCodeString");
				// Only location 1, UnknownFileAccessDenied, has a key; any other value, including
				// 0, gets "No info".
				case 116:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("FileAccessDeniedErrorCodeString"), resourceManager.GetString("UnknownFileAccessDeniedErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("FileAccessDeniedErrorCodeString"), "No info");
					}

				// Forty-one contiguous locations, 1 to 41, each map to a CalFile key, the longest
				// gap-free run here. GetErrorString(117, 41) reads CalFileInvalidRolloverCol, and
				// GetErrorString(117, 42) formats the CalibrationFileError message with "No info".
				case 117:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileNoOpenTablesErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileBadNumPointsErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileNoNumPointsErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileOutOfOrderPosErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileBadCorrectionValueErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidAxisNumberErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidPosUnitErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidCorrUnitErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidSampleDistErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidOffsetErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidExpandCoeffErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidMaterialTempErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidHomeDirErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidHomeOffsetErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidFullTravelErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidParmNumberErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileErrorReadingErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidRowOffsetErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidColOffsetErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileLineTooLongErrorLocationString"));
						case 21:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidRolloverOffsetErrorLocationString"));
						case 22:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidRolloverValueErrorLocationString"));
						case 23:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileGalvoNotEnabledErrorLocationString"));
						case 24:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidGalvoFormatErrorLocationString"));
						case 25:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidAbsoluteFeedbackOffsetErrorLocationString"));
						case 26:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidAnalogOutputErrorLocationString"));
						case 27:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidCorScaleErrorLocationString"));
						case 28:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileNoAnalogOutputErrorLocationString"));
						case 29:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileNoNumColumnsErrorLocationString"));
						case 30:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidNumColumnsErrorLocationString"));
						case 31:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileMutliplePowerCorrectionTablesSameAxisErrorLocationString"));
						case 32:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidCorrectionMultiplierErrorLocationString"));
						case 33:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidArgumentSpecifiedErrorLocationString"));
						case 34:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileTooManyTablesErrorLocationString"));
						case 35:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidSerialNumberErrorLocationString"));
						case 36:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileCorruptBinaryDataErrorLocationString"));
						case 37:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidBinaryVersionErrorLocationString"));
						case 38:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidAbsoluteFeedbackOffsetRowErrorLocationString"));
						case 39:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidAbsoluteFeedbackOffsetColErrorLocationString"));
						case 40:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidRolloverRowErrorLocationString"));
						case 41:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), resourceManager.GetString("CalFileInvalidRolloverColErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CalibrationFileErrorErrorCodeString"), "No info");
					}

				// Five CamFile location keys, 1 to 5, with CamFileOutOfOrderValue at 5. Code 119
				// after it has no case.
				case 118:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), resourceManager.GetString("CamFileNoMasterUnitErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), resourceManager.GetString("CamFileNoSlaveUnitErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), resourceManager.GetString("CamFileBadNumPointsErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), resourceManager.GetString("CamFileBadPointNumberErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), resourceManager.GetString("CamFileOutOfOrderValueErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CamFileErrorErrorCodeString"), "No info");
					}

				// Codes 120 and 122 are plain lookups. Codes 121 and 123 reach the outer default.
				case 120:
					return resourceManager.GetString("InvalidProductIDErrorCodeString");
				case 122:
					return resourceManager.GetString("InvalidOperationErrorCodeString");
				// Nine location keys, 1 to 9, for the GalvoConfiguration message. Location 3 is
				// MarkingOnTheFlyInUse, the only one of the nine not named with Galvo.
				case 124:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoNoGalvoAxisErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoInvalidLaserOnDelay1KErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("MarkingOnTheFlyInUseErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoWobbleNotConfiguredErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoInvalidLaserOnDelay2KErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoInvalidLaserOnDelayIFOVErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoInvalidLaserOnDelayNotAutoModeErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoFeatureSpecificToGL4ErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), resourceManager.GetString("GalvoInvalidMotorTypeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("GalvoConfigurationErrorCodeString"), "No info");
					}

				// Four GalvoCal location keys, 1 to 4. Code 126 has no case.
				case 125:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("GalvoCalibrationErrorCodeString"), resourceManager.GetString("GalvoCalAllocateErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("GalvoCalibrationErrorCodeString"), resourceManager.GetString("GalvoCalNotAllocatedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("GalvoCalibrationErrorCodeString"), resourceManager.GetString("GalvoCalFullErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("GalvoCalibrationErrorCodeString"), resourceManager.GetString("GalvoCalIncorrectTypeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("GalvoCalibrationErrorCodeString"), "No info");
					}

				// Codes 127 and 128 return their message text, and the location value is not
				// included in the result.
				case 127:
					return resourceManager.GetString("WindowsErrorErrorCodeString");
				case 128:
					return resourceManager.GetString("WinsockErrorErrorCodeString");
				// Twelve location keys, 1 to 12, for the CompilerError message. Location 1 is
				// FailedToCompile and 12 is ObjectFileNoDebugSymbols.
				case 129:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("FailedToCompileErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("FileNotFoundErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("BadCompilerHandleErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("NoProgramCompiledErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("MalformedObjectFileErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("MalformedLibraryFileErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("LibraryFileDuplicateSymbolsErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("InvalidStaticImportErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("InvalidCompilerAxisNamesErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("InvalidCompilerBuildResultIndexErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("ObjectFileWriteErrorErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), resourceManager.GetString("ObjectFileNoDebugSymbolsErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CompilerErrorErrorCodeString"), "No info");
					}

				// Codes 130, 133 to 136, 138, 140 to 142 and 145 to 147 all return plain text
				// without reading the location. Codes 131, 132, 137, 139, 143 and 144 fall to the
				// outer default.
				case 130:
					return resourceManager.GetString("CutterRadiusTooLargeForShapeErrorCodeString");
				case 133:
					return resourceManager.GetString("CamRolloverJerkErrorCodeString");
				case 134:
					return resourceManager.GetString("CalRolloverJerkErrorCodeString");
				case 135:
					return resourceManager.GetString("TooManySubIntervalMovesErrorCodeString");
				case 136:
					return resourceManager.GetString("JoystickInterlockOpenErrorCodeString");
				case 138:
					return resourceManager.GetString("QueueEmptyErrorCodeString");
				case 140:
					return resourceManager.GetString("NoCommunicationsCardErrorCodeString");
				case 141:
					return resourceManager.GetString("NoSelfIDSeenErrorCodeString");
				case 142:
					return resourceManager.GetString("NoLinkLayerErrorCodeString");
				case 145:
					return resourceManager.GetString("DrvCommTestFailedErrorCodeString");
				case 146:
					return resourceManager.GetString("CannotOpenShutdownHandlerErrorCodeString");
				case 147:
					return resourceManager.GetString("InvalidOpcodeErrorCodeString");
				// Locations run from 1 to 24 without a gap, but the TaskInternalError key suffixes
				// do not. Location 1 uses suffix 2, location 11 uses 13, location 15 uses 18 and
				// location 24 uses 33. The mapping has to be read from these cases, not worked out
				// from the location.
				case 148:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError2ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError3ErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError4ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError5ErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError6ErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError7ErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError8ErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError9ErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError10ErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError11ErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError13ErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError14ErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError15ErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError16ErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError18ErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError19ErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError20ErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError21ErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError24ErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError26ErrorLocationString"));
						case 21:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError27ErrorLocationString"));
						case 22:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError29ErrorLocationString"));
						case 23:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError32ErrorLocationString"));
						case 24:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), resourceManager.GetString("TaskInternalError33ErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("TaskInternalErrorErrorCodeString"), "No info");
					}

				// Locations 1 to 4 and 6 to 9 have keys, while 5 is skipped and yields "No info".
				// Location 6 reads ArcReadjustmentFailure.
				case 149:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("InvalidIntDataTypeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("InvalidIntMathDblTypeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("InvalidIntCodeTypeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("InvalidIntMathListErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("ArcReadjustmentFailureErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("CutterRadiusDoubleCheckFailureErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("ArcIntersectionErrorErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), resourceManager.GetString("InvalidInterruptReturnTypeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InvalidInternalArgumentErrorCodeString"), "No info");
					}

				// Nine locations, 1 to 9. The SmcInternalError keys at locations 1, 3 and 9 carry
				// the suffixes 1, 5 and 11, so the suffix is not the location.
				case 150:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("SmcInternalError1ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("TrajectoryErrorErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("SmcInternalError5ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("SmcNoActiveMoveErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("InvalidMaxLookaheadMovesErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("ResumeMoveIncorrectPositionErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("ResumeMoveInvalidConditionErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("ReturnMoveInvalidConditionErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), resourceManager.GetString("SmcInternalError11ErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("SmcInternalErrorErrorCodeString"), "No info");
					}

				// Locations 1 to 3 map to InitTaskEngineFail keys with the suffixes 1, 3 and 4,
				// and location 4 maps to EventSMCStartedFailed.
				case 151:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InitializationErrorErrorCodeString"), resourceManager.GetString("InitTaskEngineFail1ErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InitializationErrorErrorCodeString"), resourceManager.GetString("InitTaskEngineFail3ErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InitializationErrorErrorCodeString"), resourceManager.GetString("InitTaskEngineFail4ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InitializationErrorErrorCodeString"), resourceManager.GetString("EventSMCStartedFailedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InitializationErrorErrorCodeString"), "No info");
					}

				// Codes 152, 154, 155, 157, 158, 162, 164 and 165 are plain lookups. Codes 153,
				// 156, 159 to 161, 163, 166 and 167 reach the outer default.
				case 152:
					return resourceManager.GetString("GetStatusBadErrorCodeString");
				case 154:
					return resourceManager.GetString("ProfileErrorErrorCodeString");
				case 155:
					return resourceManager.GetString("RestartLogicExceptionErrorCodeString");
				case 157:
					return resourceManager.GetString("DrvCommandNotCompleteErrorCodeString");
				case 158:
					return resourceManager.GetString("CommandNotCompleteErrorCodeString");
				case 162:
					return resourceManager.GetString("ResourceErrorErrorCodeString");
				case 164:
					return resourceManager.GetString("NoAxesSpecifiedErrorCodeString");
				case 165:
					return resourceManager.GetString("QueueNotInitializedErrorCodeString");
				// Four location keys, 1 to 4, for the MasterSlaveConfiguration message; locations
				// 3 and 4 are the two Gear keys.
				case 168:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MasterSlaveConfigurationErrorCodeString"), resourceManager.GetString("DriveMotionUpdateRateMismatchErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MasterSlaveConfigurationErrorCodeString"), resourceManager.GetString("MasterOrSlaveCannotbeGantrySlaveErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("MasterSlaveConfigurationErrorCodeString"), resourceManager.GetString("GearInvalidMasterAxisErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("MasterSlaveConfigurationErrorCodeString"), resourceManager.GetString("GearCircularReferenceErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MasterSlaveConfigurationErrorCodeString"), "No info");
					}

				// Ten DataCollection location keys, 1 to 10; a value of 11 or above formats the
				// message with "No info".
				case 169:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionInProgressErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionNotConfiguredErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionInvalidSampleRequestedErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionInvalidTriggerModeErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionCannotRetrieveNonContinuousDataErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionCannotRetrieveContinuousDataErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionArrayReadFastIsRunningErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionCoreTimeoutErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionContinuousRateErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), resourceManager.GetString("DataCollectionContinuousItemsErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("DataCollectionErrorCodeString"), "No info");
					}

				// Another ten locations, 1 to 10, but under the DataCollectionConfiguration
				// message. So GetErrorString(170, 1) and GetErrorString(169, 1) differ in both
				// their message and their location key.
				case 170:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidNumberOfRecordsErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidNumberOfSamplesErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidSampleTimeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionNotEnoughMemoryErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidDataItemErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionDriveMaxRecordsErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionDriveOutOfMemoryErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionDriveInvalidResponseErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidIndexErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), resourceManager.GetString("DataCollectionInvalidSampleTriggerErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("DataCollectionConfigurationErrorCodeString"), "No info");
					}

				// Codes 171 and 172 return message text only.
				case 171:
					return resourceManager.GetString("ParameterValueOutOfRangeErrorCodeString");
				case 172:
					return resourceManager.GetString("SubmillisecondTimeIntervalErrorCodeString");
				// Code 173 has one location: 1 selects TooManyTrajectoryDelayFiltersRequested, and
				// every other value gets "No info".
				case 173:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("TrajectoryFilterConfigurationErrorCodeString"), resourceManager.GetString("TooManyTrajectoryDelayFiltersRequestedErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("TrajectoryFilterConfigurationErrorCodeString"), "No info");
					}

				// Codes 174 and 175 are plain lookups.
				case 174:
					return resourceManager.GetString("PTInterpolationModeErrorCodeString");
				case 175:
					return resourceManager.GetString("EnableAlignmentMoveErrorCodeString");
				// Location 1 picks the PastSoftwareCwLimit key and location 2 the
				// PastSoftwareCcwLimit key; other values get "No info".
				case 176:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MoveTargetViolatesSoftwareLimitErrorCodeString"), resourceManager.GetString("PastSoftwareCwLimitErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MoveTargetViolatesSoftwareLimitErrorCodeString"), resourceManager.GetString("PastSoftwareCcwLimitErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MoveTargetViolatesSoftwareLimitErrorCodeString"), "No info");
					}

				// Location 1 is the CommunicationsEventSetTx key and location 2 the
				// CommunicationsEventSetRx key, both under the CommunicationsFailure message.
				case 177:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CommunicationsFailureErrorCodeString"), resourceManager.GetString("CommunicationsEventSetTxErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CommunicationsFailureErrorCodeString"), resourceManager.GetString("CommunicationsEventSetRxErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CommunicationsFailureErrorCodeString"), "No info");
					}

				// Plain lookup for code 178, which ignores the location.
				case 178:
					return resourceManager.GetString("LibraryCommunicationsErrorErrorCodeString");
				// Four MathError locations, 1 to 4, with DivideByZero at 4. So GetErrorString(179,
				// 4) reads that key, and GetErrorString(179, 0) gets "No info".
				case 179:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MathErrorErrorCodeString"), resourceManager.GetString("DomainErrorErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MathErrorErrorCodeString"), resourceManager.GetString("RangeErrorErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("MathErrorErrorCodeString"), resourceManager.GetString("UnknownMathErrorErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("MathErrorErrorCodeString"), resourceManager.GetString("DivideByZeroErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MathErrorErrorCodeString"), "No info");
					}

				// Codes 180 and 181 return the UserDefinedError and UserDefinedWarning texts with
				// no location, and the caller's location value has no effect.
				case 180:
					return resourceManager.GetString("UserDefinedErrorErrorCodeString");
				case 181:
					return resourceManager.GetString("UserDefinedWarningErrorCodeString");
				// Twenty locations, 1 to 20, all under the UnexpectedFailure message. Most keys
				// begin with FireWire, apart from CommandSemCreate, SharedMemCreate, PriorityError
				// and EventSelfIDTimeout at 7, 8, 9 and 13. Codes 183 to 185 have no case.
				case 182:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireInitMemMapErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireInitMemAllocErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireInitMemPhysErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireInitIntFailErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireExit1ErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireExit2ErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("CommandSemCreateErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("SharedMemCreateErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("PriorityErrorErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireEventIsoTxErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireEventIsoRxErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireEventSelfIDFailErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("EventSelfIDTimeoutErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireEventAsyncRcvFailErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireEventIsoRcvAllFailErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireContextInitFail1ErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireContextInitFailRErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireContextInitFailTErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireContextInitMemErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), resourceManager.GetString("FireWireSelfIDFormatErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("UnexpectedFailureErrorCodeString"), "No info");
					}

				// Eight location keys, 1 to 8, for the INtimeNode message. GetErrorString(186, 8)
				// reads INtimeCommunicationError, and 9 gets "No info".
				case 186:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("NodeNotFoundErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("NodeStartFailedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("NodeStartTimeoutErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("INtimeServicesTimeoutErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("INtimeNetworkingTimeoutErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("INtimeRegistryConfigurationErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("UnsupportedRtosVersionErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), resourceManager.GetString("INtimeCommunicationErrorErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("INtimeNodeErrorCodeString"), "No info");
					}

				// Codes 187 and 189 are plain lookups. Codes 188, 190 and 191 reach the outer
				// default.
				case 187:
					return resourceManager.GetString("ControllerShuttingDownErrorCodeString");
				case 189:
					return resourceManager.GetString("AnalogOutputLockedErrorCodeString");
				// Four SignalLog location keys, 1 to 4, under the SignalLogError message.
				case 192:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("SignalLogErrorErrorCodeString"), resourceManager.GetString("SignalLogCannotTriggerErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("SignalLogErrorErrorCodeString"), resourceManager.GetString("SignalLogCannotRetrieveDataErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("SignalLogErrorErrorCodeString"), resourceManager.GetString("SignalLogInvalidSampleRequestedErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("SignalLogErrorErrorCodeString"), resourceManager.GetString("SignalLogInternalErrorErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("SignalLogErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 195. Codes 193 and 194 before it are not handled.
				case 195:
					return resourceManager.GetString("FieldbusDriverErrorErrorCodeString");
				// Nine location keys, 1 to 9, for the FieldbusError message, with NetworkTimeout
				// at 9.
				case 196:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("PciLookupFailErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("PciInvalidAddressErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("PollingThreadFailErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("InvalidFieldbusHandleErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("FieldbusLogFileNotFoundErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("FieldbusTooManyCardsErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("FieldbusStartupFailedErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("FieldbusOutOfBoundsErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), resourceManager.GetString("NetworkTimeoutErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FieldbusErrorErrorCodeString"), "No info");
					}

				// Codes 198, 199 and 200 return message text only. Code 197 is absent.
				case 198:
					return resourceManager.GetString("FieldbusProcessConnectErrorErrorCodeString");
				case 199:
					return resourceManager.GetString("FieldbusProcessCommandErrorErrorCodeString");
				case 200:
					return resourceManager.GetString("FieldbusSmcErrorErrorCodeString");
				// Four FieldbusVar location keys, 1 to 4. Code 202 has no case.
				case 201:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FieldbusVariablesErrorErrorCodeString"), resourceManager.GetString("FieldbusVarAddrOOBErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FieldbusVariablesErrorErrorCodeString"), resourceManager.GetString("FieldbusVarMemNoAllocErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("FieldbusVariablesErrorErrorCodeString"), resourceManager.GetString("FieldbusVarInvalidCardIdErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("FieldbusVariablesErrorErrorCodeString"), resourceManager.GetString("FieldbusVarInputWriteErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FieldbusVariablesErrorErrorCodeString"), "No info");
					}

				// Codes 203 and 204 are plain lookups. Code 205 is absent.
				case 203:
					return resourceManager.GetString("FieldbusMapErrorCodeString");
				case 204:
					return resourceManager.GetString("ResetFailedErrorCodeString");
				// Location 1 picks InvalidSafeZoneIndex and location 2 picks InvalidSafeZoneType.
				case 206:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("SafeZoneConfigurationErrorErrorCodeString"), resourceManager.GetString("InvalidSafeZoneIndexErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("SafeZoneConfigurationErrorErrorCodeString"), resourceManager.GetString("InvalidSafeZoneTypeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("SafeZoneConfigurationErrorErrorCodeString"), "No info");
					}

				// Codes 207 and 210 return message text. Codes 208, 209 and 211 reach the outer
				// default.
				case 207:
					return resourceManager.GetString("BezierInternalErrorErrorCodeString");
				case 210:
					return resourceManager.GetString("MaxLookaheadMovesExceededErrorCodeString");
				// Three location keys, 1 to 3, for the DriveOutputCommandDelayError message.
				case 212:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("DriveOutputCommandDelayErrorErrorCodeString"), resourceManager.GetString("DriveOutputCommandBufferInUseErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("DriveOutputCommandDelayErrorErrorCodeString"), resourceManager.GetString("TooManyDriveOutputCommandBuffersErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("DriveOutputCommandDelayErrorErrorCodeString"), resourceManager.GetString("DriveOutputCommandBufferActiveErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("DriveOutputCommandDelayErrorErrorCodeString"), "No info");
					}

				// Location 1 picks the OldVersionDetected key and location 2 the
				// FutureVersionDetected key. The underscore in these key names is part of the
				// resource name, and GetString matches names exactly as given.
				case 213:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("IncompatibleParameterFileVersionErrorCodeString"), resourceManager.GetString("ParameterFileVersion_OldVersionDetectedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("IncompatibleParameterFileVersionErrorCodeString"), resourceManager.GetString("ParameterFileVersion_FutureVersionDetectedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("IncompatibleParameterFileVersionErrorCodeString"), "No info");
					}

				// Codes 215 to 218 and 221 to 225 are plain lookups. Codes 214, 219, 220 and 226
				// are absent.
				case 215:
					return resourceManager.GetString("NetworkSocketErrorErrorCodeString");
				case 216:
					return resourceManager.GetString("BuildResultErrorCodeString");
				case 217:
					return resourceManager.GetString("TaskControlRestrictedErrorCodeString");
				case 218:
					return resourceManager.GetString("AuxiliaryDeviceErrorErrorCodeString");
				case 221:
					return resourceManager.GetString("CutterRadiusTooLargeForCurveErrorCodeString");
				case 222:
					return resourceManager.GetString("CutterOvercutNoArcIntersectionErrorCodeString");
				case 223:
					return resourceManager.GetString("ParameterSettingHasNoEffectErrorCodeString");
				case 224:
					return resourceManager.GetString("CannotChangeAnalogAxesErrorCodeString");
				case 225:
					return resourceManager.GetString("ControllerNotResetErrorCodeString");
				// Location 1 picks InvalidDistanceLoggingFormat and location 2 picks
				// DistanceLoggingFileOpen.
				case 227:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("DistanceLoggingErrorErrorCodeString"), resourceManager.GetString("InvalidDistanceLoggingFormatErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("DistanceLoggingErrorErrorCodeString"), resourceManager.GetString("DistanceLoggingFileOpenErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("DistanceLoggingErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 228.
				case 228:
					return resourceManager.GetString("ProgramQueueNotActiveErrorCodeString");
				// Sixteen IFOV location keys, 1 to 16. GetErrorString(229, 16) reads
				// IFOVGranularityTime, and GetErrorString(229, 17) gets "No info".
				case 229:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVInternalConfigurationErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVInvalidGalvoAxisErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVInvalidServoAxisErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVInvalidAxisPairCombinationErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVTooManyAxesErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVFovSizeErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVSearchTimeErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVAlreadyActiveErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVNoBuffersErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVTrackingSpeedErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVTrackingAccelErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVInvalidAxisPairNumberErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVMovingTooFastErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVEncoderScaleFactorErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVProgrammedAxesNotConfiguredErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), resourceManager.GetString("IFOVGranularityTimeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("IFOVErrorErrorCodeString"), "No info");
					}

				// Code 230 has one location: 1 selects PiezoInvalidDriveType.
				case 230:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("PiezoErrorErrorCodeString"), resourceManager.GetString("PiezoInvalidDriveTypeErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("PiezoErrorErrorCodeString"), "No info");
					}

				// Location 1 picks LicensingNotActivated and location 2 picks CouldNotDetermine.
				case 231:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("LicensingErrorErrorCodeString"), resourceManager.GetString("LicensingNotActivatedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("LicensingErrorErrorCodeString"), resourceManager.GetString("CouldNotDetermineErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("LicensingErrorErrorCodeString"), "No info");
					}

				// Locations 1 to 8 and 10 to 19 have keys, but 9 does not. So GetErrorString(232,
				// 9) formats the ProgramLoadingError message with "No info", while
				// GetErrorString(232, 10) reads ProgramLastLineIndex.
				case 232:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramAssociatedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramNotAssociatedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramAssociated2ErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ImmediateAlreadyExecutingErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramNameExistsErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramListFullErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramNotAllocatedErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramQueueJumpOutOfRangeErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ProgramLastLineIndexErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("WrongTaskStateErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ImmediateTooManyLinesErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("TaskIsStoppingErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("ObjectFileMalformedErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("SyncFunctionCallTooManyArgumentsErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("AttemptedLibraryAssociateErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("AttemptedLibraryUnloadErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("DuplicateLibraryFunctionErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), resourceManager.GetString("NameTooLongErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ProgramLoadingErrorErrorCodeString"), "No info");
					}

				// Codes 233, 234, 235 and 237 are plain lookups. Code 236 is absent.
				case 233:
					return resourceManager.GetString("MoveDelayMotionRateErrorCodeString");
				case 234:
					return resourceManager.GetString("ControllerStarvationErrorCodeString");
				case 235:
					return resourceManager.GetString("AutofocusNotEnabledErrorCodeString");
				case 237:
					return resourceManager.GetString("FlashConfigNotSupportedErrorCodeString");
				// Location 1 picks FlashConfigRetrieve and location 2 FlashConfigRead, under the
				// read-failure message. Code 239 below pairs the same two location numbers with
				// different keys under its own message.
				case 238:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FlashConfigReadFailedErrorCodeString"), resourceManager.GetString("FlashConfigRetrieveErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FlashConfigReadFailedErrorCodeString"), resourceManager.GetString("FlashConfigReadErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FlashConfigReadFailedErrorCodeString"), "No info");
					}

				// Location 1 picks FlashConfigCommit and location 2 FlashConfigWrite.
				case 239:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FlashConfigWriteFailedErrorCodeString"), resourceManager.GetString("FlashConfigCommitErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FlashConfigWriteFailedErrorCodeString"), resourceManager.GetString("FlashConfigWriteErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FlashConfigWriteFailedErrorCodeString"), "No info");
					}

				// Plain lookup for code 240. Code 241 is absent.
				case 240:
					return resourceManager.GetString("RequiredStageSerialMismatchErrorCodeString");
				// Eleven location keys, 1 to 11, for the HyperWireCommunicationError message.
				// GetErrorString(242, 11) reads NoEnumerateResponse.
				case 242:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("InvalidAsynchronousNodeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("InvalidCommunicationStateErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("InvalidAsynchronousCommandErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("InvalidCommunicationChannelErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("TooLargeAsyncSendErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("AsyncBusRetriesErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("TooLargeAsyncResponseErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("BusResetTimeoutErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("NotNetworkMasterErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("EmptyAsyncResponseErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), resourceManager.GetString("NoEnumerateResponseErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("HyperWireCommunicationErrorErrorCodeString"), "No info");
					}

				// Six Thermo location keys, 1 to 6, with ThermoCompIsOff at 6.
				case 243:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoInvalidResetErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoInvalidModeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoTemperatureConfigErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoInvalidUpdateIntervalErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoInvalidAnalogChannelErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), resourceManager.GetString("ThermoCompIsOffErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ThermoCompErrorErrorCodeString"), "No info");
					}

				// Locations 1, 2, 4 and 5 have keys, while 3 is skipped and gives "No info".
				case 244:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("PsoErrorErrorCodeString"), resourceManager.GetString("PsoNotIssuedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("PsoErrorErrorCodeString"), resourceManager.GetString("EncoderMeshFullErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("PsoErrorErrorCodeString"), resourceManager.GetString("PsoInvalidAxisErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("PsoErrorErrorCodeString"), resourceManager.GetString("EncoderMeshLockedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("PsoErrorErrorCodeString"), "No info");
					}

				// Fourteen CardLoader location keys, 1 to 14, with CardLoaderBadPCIeHeader at 14.
				case 245:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderMemAllocErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderFileReadErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderGetFileHeaderErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCheckFileCrcErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderGetImageHeaderErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCheckImageCrcErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCheckSizeErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderNoImageErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCrcErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderHyperWireNotConfiguredErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCommFailureErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderCheckFamilyErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderUnknownFieldErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), resourceManager.GetString("CardLoaderBadPCIeHeaderErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CardLoadingErrorErrorCodeString"), "No info");
					}

				// Three location keys, 1 to 3, for the HyperWireConfigurationError message.
				case 246:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("HyperWireConfigurationErrorErrorCodeString"), resourceManager.GetString("InvalidBackplaneConfigErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("HyperWireConfigurationErrorErrorCodeString"), resourceManager.GetString("InvalidChannelConfigErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("HyperWireConfigurationErrorErrorCodeString"), resourceManager.GetString("InvalidPhysicalChainErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("HyperWireConfigurationErrorErrorCodeString"), "No info");
					}

				// Four location keys for the AuthorizationError message; locations 1 and 2 are the
				// Axiscal1DUnauthorized and Axiscal2DUnauthorized keys.
				case 247:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("AuthorizationErrorErrorCodeString"), resourceManager.GetString("Axiscal1DUnauthorizedErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("AuthorizationErrorErrorCodeString"), resourceManager.GetString("Axiscal2DUnauthorizedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("AuthorizationErrorErrorCodeString"), resourceManager.GetString("UnauthorizedOperationErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("AuthorizationErrorErrorCodeString"), resourceManager.GetString("DriveConfigurationNotAuthorizedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("AuthorizationErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 248.
				case 248:
					return resourceManager.GetString("LibraryCommandTimeoutErrorCodeString");
				// Two Pulse location keys, at 1 and 2.
				case 249:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("PulseCommandErrorErrorCodeString"), resourceManager.GetString("PulseCannotChangeConfigurationErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("PulseCommandErrorErrorCodeString"), resourceManager.GetString("PulseNotConfiguredErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("PulseCommandErrorErrorCodeString"), "No info");
					}

				// Plain lookup for code 250.
				case 250:
					return resourceManager.GetString("ProtocolErrorErrorCodeString");
				// Five location keys, 1 to 5, each beginning with Unknown, under the
				// ParameterError message.
				case 251:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), resourceManager.GetString("UnknownParameterIdErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), resourceManager.GetString("UnknownSystemParameterIdErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), resourceManager.GetString("UnknownAxisParameterIdErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), resourceManager.GetString("UnknownTaskParameterIdErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), resourceManager.GetString("UnknownParameterCategoryIdErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ParameterErrorErrorCodeString"), "No info");
					}

				// Twenty-four location keys, 1 to 24, for the ControllerFiles message, from
				// CouldNotOpenFile at 1 to InvalidBaseFile at 24.
				case 252:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("CouldNotOpenFileErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("FileNotOpenInCorrectModeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("FileNotOpenErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("PathTooLongErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("IllegalCharactersErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("EmptyDirectoryNameErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("PathGoesOutsideFileSystemErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("SpaceOrPeriodDirectoryNameErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("PathEndsInSpaceOrPeriodErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("NullPathErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("FileAlreadyClosedErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("InvalidFileModeErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("InvalidStartPositionErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("OpenFilesErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("OpenFileErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("PathNotFoundErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("NotEmptyDirectoryErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("InvalidDirectoryNameErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("FileRequiredErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("DirectoryRequiredErrorLocationString"));
						case 21:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("PathAlreadyExistsErrorLocationString"));
						case 22:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("FileNameNoExtensionErrorLocationString"));
						case 23:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("NoFileSpecifiedErrorLocationString"));
						case 24:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), resourceManager.GetString("InvalidBaseFileErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ControllerFilesErrorCodeString"), "No info");
					}

				// Thirteen location keys, 1 to 13, for the CTransformationConfiguration message.
				case 253:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationConfigurationIncompleteErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationConfigurationCorruptedErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("ExceededCTransformationLoadLimitErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationConfigurationNameConflictErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("InvalidCTransformationConfigurationNameErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("InvalidCTransformationFileNameErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationInvalidAxisErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationConfigurationNameTooLongErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("ExceededCTransformationPropertyLimitErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationPropertyNameConflictErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("InvalidCTransformationPropertyNameErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("NoMatchForCTransformationFileNameErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), resourceManager.GetString("CTransformationFileSystemAccessFailureErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CTransformationConfigurationErrorCodeString"), "No info");
					}

				// Eight location keys, 1 to 8, for the Transformation message. Five of them, at 3
				// to 7, begin with TransformationAbortTriggeredBy.
				case 254:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("OutputAxisConflictErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAxisIsAbortingErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAbortTriggeredByDisabledAxisErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAbortTriggeredByAxisAbortErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAbortTriggeredByAxisFaultErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAbortTriggeredByDriveControlOfAxisErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("TransformationAbortTriggeredByErroringTransformationErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), resourceManager.GetString("SettingTransformationEnableModeFailedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("TransformationErrorCodeString"), "No info");
					}

				// Twenty-four location keys, 1 to 24, for the CTransformation message.
				// GetErrorString(255, 24) reads CannotConfigureEnabledCTransformation.
				case 255:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("ExceededCTransformationAxisLimitErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("InvalidCTransformationNameErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("NonexistantCTransformationNameErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("InvalidCTransformationPropertyNameArgumentErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationInitializationFailureErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationCommunicationFailureErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationInternalErrorErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationInternalLoadErrorErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationCannotLoadDueToUnimplementedOnInverseErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationCannotLoadDueToUnimplementedOnSetPropertyErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationLoadFailedOnSetPropertyErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationLoadFailedOnSetupErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationLoadAlreadyInProgressErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationUnloadFailedErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationCFunctionUnimplementedErrorLocationString"));
						case 16:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnEnableFailedErrorLocationString"));
						case 17:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnDisableFailedErrorLocationString"));
						case 18:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnInverseFailedErrorLocationString"));
						case 19:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnForwardFailedErrorLocationString"));
						case 20:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnSetPropertyFailedErrorLocationString"));
						case 21:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnGetPropertyFailedErrorLocationString"));
						case 22:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationOnRequestFailedErrorLocationString"));
						case 23:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CTransformationFeatureConflictErrorLocationString"));
						case 24:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), resourceManager.GetString("CannotConfigureEnabledCTransformationErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CTransformationErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, for the MatrixTransformation message.
				case 256:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("InvalidMatrixHandleErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("TransformationNotConfiguredErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("MatrixLimitExceededErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("CannotConfigureEnabledTransformationErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("InvalidTransformationIndexErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), resourceManager.GetString("InvalidNumberOfTransformationAxesErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("MatrixTransformationErrorCodeString"), "No info");
					}

				// Location 1 picks SendRequest and location 2 picks SendResponse.
				case 257:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CommunicationMemoryErrorCodeString"), resourceManager.GetString("SendRequestErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CommunicationMemoryErrorCodeString"), resourceManager.GetString("SendResponseErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CommunicationMemoryErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, for the LibraryMemory message.
				case 258:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("DataCollectGetQueueSamplesErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("StatusGetItemsErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("StatusGetDriveInfoItemsErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("StatusGetAxisInfoErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("DriveReadMemoryErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), resourceManager.GetString("SignalLogGetSamplesErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("LibraryMemoryErrorCodeString"), "No info");
					}

				// Five location keys, 1 to 5, for the StringError message.
				case 259:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), resourceManager.GetString("InvalidUnicodeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), resourceManager.GetString("NoValidConversionErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), resourceManager.GetString("StringTooLongErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), resourceManager.GetString("InvalidStringIndexErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), resourceManager.GetString("TooManyDelimitersErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("StringErrorErrorCodeString"), "No info");
					}

				// Code 260 has one location: 1 selects RequestIdNotRegistered.
				case 260:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("ClientServerErrorErrorCodeString"), resourceManager.GetString("RequestIdNotRegisteredErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("ClientServerErrorErrorCodeString"), "No info");
					}

				// Code 261 has one location: 1 selects FileOutOfDate.
				case 261:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("DebuggingErrorErrorCodeString"), resourceManager.GetString("FileOutOfDateErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("DebuggingErrorErrorCodeString"), "No info");
					}

				// Three location keys, 1 to 3, for the HyperWireCommunicationConfiguration
				// message.
				case 262:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("HyperWireCommunicationConfigurationErrorCodeString"), resourceManager.GetString("CommunicationConfigurationNotSetErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("HyperWireCommunicationConfigurationErrorCodeString"), resourceManager.GetString("MissingCommunicationModeErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("HyperWireCommunicationConfigurationErrorCodeString"), resourceManager.GetString("InvalidCommunicationModeErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("HyperWireCommunicationConfigurationErrorCodeString"), "No info");
					}

				// Five location keys, 1 to 5, for the HyperWireCardConfiguration message.
				case 263:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), resourceManager.GetString("SpecificConfigurationMissingErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), resourceManager.GetString("SpecificConfigurationInvalidErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), resourceManager.GetString("SpecificConfigurationNoMatchErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), resourceManager.GetString("NoAvailableCardErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), resourceManager.GetString("AutoDetectMultipleCardsErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("HyperWireCardConfigurationErrorCodeString"), "No info");
					}

				// Nine location keys, 1 to 9, each beginning with ProgramAutomationFile.
				case 264:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileMissingProgramAutomationSectionErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileMissingProgramsSectionErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileMissingLibrariesSectionErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileInvalidProgramsSectionErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileInvalidLibrariesSectionErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileInvalidAutomationModeErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileInvalidTaskErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileDuplicateTaskErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), resourceManager.GetString("ProgramAutomationFileMissingPathErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ProgramAutomationConfigurationErrorCodeString"), "No info");
					}

				// Fifteen location keys, 1 to 15, each beginning with ParameterFormat.
				case 265:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingVersionErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMismatchVersionErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingParametersNodeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingSystemNodeErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingAxesNodeErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingTasksNodeErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorMissingIDErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorInvalidIDErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatErrorNoValueErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatInvalidAxisIndexErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatDuplicateAxisIndexErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatOutOfRangeAxisIndexErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatInvalidTaskIndexErrorLocationString"));
						case 14:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatDuplicateTaskIndexErrorLocationString"));
						case 15:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), resourceManager.GetString("ParameterFormatOutOfRangeTaskIndexErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("InvalidParameterFormatErrorCodeString"), "No info");
					}

				// Two location keys, InvalidVirtualDriveType at 1 and InvalidMultiAxis at 2.
				case 266:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("VirtualDriveConfigurationErrorCodeString"), resourceManager.GetString("InvalidVirtualDriveTypeErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("VirtualDriveConfigurationErrorCodeString"), resourceManager.GetString("InvalidMultiAxisErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("VirtualDriveConfigurationErrorCodeString"), "No info");
					}

				// Seven location keys, 1 to 7, for the RequestProcessing message.
				case 267:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("UnhandledExceptionErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("NullRequestErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("NullResponseErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("NotHandledErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("UnknownRequestErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("UnknownRequestForRegistrationErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), resourceManager.GetString("RequestAlreadyRegisteredErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("RequestProcessingErrorCodeString"), "No info");
					}

				// Two location keys, NoResponse at 1 and WrongResponseTypeReturned at 2.
				case 268:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("RequestSendingErrorCodeString"), resourceManager.GetString("NoResponseErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("RequestSendingErrorCodeString"), resourceManager.GetString("WrongResponseTypeReturnedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("RequestSendingErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, for the RequestTranslation message.
				case 269:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("NullRequestGivenErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("NullResponseGivenErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("NullMessageDataErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("NullDataLengthErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("MessageOpcodeMismatchErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), resourceManager.GetString("MessageSubcodeMistmatchErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("RequestTranslationErrorCodeString"), "No info");
					}

				// Plain lookup for code 270.
				case 270:
					return resourceManager.GetString("ParameterInvalidControllerStateErrorCodeString");
				// Two location keys under FileErrorCodeString, which is a different message key
				// from the FileErrorErrorCodeString used by code 105.
				case 271:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("FileErrorCodeString"), resourceManager.GetString("CorruptErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("FileErrorCodeString"), resourceManager.GetString("SchemaMismatchErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("FileErrorCodeString"), "No info");
					}

				// Six location keys, 1 to 6, each beginning with Corrupt.
				case 272:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptParameterConfigurationErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptCTransformationConfigurationErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptHyperWireCardConfigurationErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptHyperWireCommunicationConfigurationErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptProgramAutomationConfigurationErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), resourceManager.GetString("CorruptNameConfigurationErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("CorruptConfigurationErrorCodeString"), "No info");
					}

				// Thirteen location keys, 1 to 13, for the LogIn message, from
				// CouldNotInitializeSecureLib at 1 to IncorrectCredentials at 13.
				case 273:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("CouldNotInitializeSecureLibErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("UnexpectedStepErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("StepSerializationNotAllDataErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("StepDeserializationNotAllDataErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("NoCommonHandshakeVersionErrorLocationString"));
						case 6:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("BadSecureDataErrorLocationString"));
						case 7:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("BadKeyExchangeErrorLocationString"));
						case 8:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("IncompatibleClientSoftwareVersionErrorLocationString"));
						case 9:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("CanNotLogInRightNowErrorLocationString"));
						case 10:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("MissingCredentialsErrorLocationString"));
						case 11:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("CredentialsButNoAccessControlErrorLocationString"));
						case 12:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("CouldNotAuthenticateErrorLocationString"));
						case 13:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), resourceManager.GetString("IncorrectCredentialsErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("LogInErrorCodeString"), "No info");
					}

				// Five location keys, 1 to 5, for the ControllerState message.
				case 274:
					switch (location)
					{
						case 1:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), resourceManager.GetString("RequiresDeadErrorLocationString"));
						case 2:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), resourceManager.GetString("RequiresRunningErrorLocationString"));
						case 3:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), resourceManager.GetString("RequiresDeviceConfigurationModeErrorLocationString"));
						case 4:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), resourceManager.GetString("DeviceConfigurationModeLockedErrorLocationString"));
						case 5:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), resourceManager.GetString("ResetLockedErrorLocationString"));
						default:
							return string.Format(resourceManager.GetString("ControllerStateErrorCodeString"), "No info");
					}

				// Code 275, the highest code listed, has one location: 1 selects
				// MaxCriticalSectionNestDepth.
				case 275:
					if (location == 1)
					{
						return string.Format(resourceManager.GetString("CriticalSectionErrorCodeString"), resourceManager.GetString("MaxCriticalSectionNestDepthErrorLocationString"));
					}
					else
					{
						return string.Format(resourceManager.GetString("CriticalSectionErrorCodeString"), "No info");
					}

				// Any code without a case, including negatives and values above 275, ends here.
				// The text is an English literal, not a resource, and both integers are formatted
				// with the current culture. For example, GetErrorString(300, 2) returns "Unknown
				// controller error (300, 2)". This path does no resource lookup, so a missing key
				// cannot affect it.
				default:
					return string.Format("Unknown controller error ({0}, {1})", errorCode, location);
			}
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this NoErrorErrorLocation errorLocation)
		{
			// Called as value.ToErrorString(). The enum is cast to its integer and passed as the
			// location, with code 0 fixed. The cast does not check the value, so an integer that
			// no enum member names still reaches the switch and gets "No info" there. An integer
			// of 0 is the one value that selects the None key.
			return GetErrorString(0, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this VersionMismatchErrorLocation errorLocation)
		{
			// Fixes code 1. An enum integer of 1 or 2 picks a version location key, and any other
			// integer formats the VersionMismatch message with "No info".
			return GetErrorString(1, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FeatureLockedErrorLocation errorLocation)
		{
			// Fixes code 2. Integers 1 and 2 reach the MoreTaskOption and ControllerPlusOption
			// keys, and anything else gets "No info".
			return GetErrorString(2, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this UnsupportedHardwareErrorLocation errorLocation)
		{
			// Fixes code 3. An enum integer of 3 becomes GetErrorString(3, 3) and reads the
			// FirmwareImageFamily location text.
			return GetErrorString(3, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this AllocationFailedErrorLocation errorLocation)
		{
			// Fixes code 8, whose case lists locations 1 to 3. An enum integer outside that range
			// gets "No info" rather than the outer default, because code 8 itself has a case.
			return GetErrorString(8, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ToolTableErrorErrorLocation errorLocation)
		{
			// Fixes code 11. An enum integer of 4 reads ToolActive, and 5 or more gets "No info".
			return GetErrorString(11, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DriveCommandResponseErrorLocation errorLocation)
		{
			// Fixes code 13, which has two location keys, DriveResponseDataTimeout and
			// DriveResponseLost.
			return GetErrorString(13, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this IsochronousCommunicationErrorErrorLocation errorLocation)
		{
			// Fixes code 14. An enum integer of 3 selects RxEventAllTimeout.
			return GetErrorString(14, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this AsynchronousCommunicationErrorErrorLocation errorLocation)
		{
			// Fixes code 15, which lists locations 1 to 10. An enum integer of 7 reads the
			// AsyncError4 key.
			return GetErrorString(15, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this PCModbusErrorErrorLocation errorLocation)
		{
			// Fixes code 16. Because that case skips 11, 13 and 17, enum integers with those
			// values format the PCModbusError message with "No info".
			return GetErrorString(16, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this EthernetCommunicationLostErrorLocation errorLocation)
		{
			// Fixes code 18, which has keys only for locations 1 and 2.
			return GetErrorString(18, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ServiceCommunicationLostErrorLocation errorLocation)
		{
			// Fixes code 19. Only an enum integer of 1 reaches DriverTimeout1, and every other
			// value gets "No info".
			return GetErrorString(19, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CommunicationsCardConfigurationErrorLocation errorLocation)
		{
			// Fixes code 20. Enum integers 1 and 2 select the two card-configuration location
			// keys.
			return GetErrorString(20, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this PCICardErrorErrorLocation errorLocation)
		{
			// Fixes code 21. An enum integer from 1 to 7 reaches a Pci key, and 8 gets "No info".
			return GetErrorString(21, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this AxisMismatchErrorLocation errorLocation)
		{
			// Fixes code 22. Integer 1 gives TooManyAxesConnected and 2 gives InsufficientDrives.
			return GetErrorString(22, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CommunicationsConfigurationErrorLocation errorLocation)
		{
			// Fixes code 28. An enum integer of 8 reads FireWireDuplicateCommunicationsChannel.
			return GetErrorString(28, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this GantryConfigurationErrorLocation errorLocation)
		{
			// Fixes code 29. Enum integers from 1 to 12 each reach a Gantry key.
			return GetErrorString(29, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ProgramErrorErrorLocation errorLocation)
		{
			// Fixes code 34. An enum integer of 3 reads CannotExecuteArrayReadFast2 rather than a
			// key suffixed 3.
			return GetErrorString(34, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ProgramTimeoutErrorLocation errorLocation)
		{
			// Fixes code 37. Integers 1 to 3 select the three Wait timeout keys.
			return GetErrorString(37, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ProfileQueueErrorErrorLocation errorLocation)
		{
			// Fixes code 38. Only enum integers 1 and 4 have keys, so 2 and 3 get "No info".
			return GetErrorString(38, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InvalidArgumentErrorLocation errorLocation)
		{
			// Fixes code 39. Enum integers 9 and 15 have no case there and get "No info".
			return GetErrorString(39, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ZeroSpeedErrorLocation errorLocation)
		{
			// Fixes code 46. An enum integer of 4 reads RapidFeedZero.
			return GetErrorString(46, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this StackErrorErrorLocation errorLocation)
		{
			// Fixes code 47. An enum integer of 4 reads StackOverflow3, whose suffix is one below
			// the location.
			return GetErrorString(47, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this RetraceErrorErrorLocation errorLocation)
		{
			// Fixes code 50, whose case starts at 2. An enum integer of 1 therefore gets "No
			// info".
			return GetErrorString(50, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MotionErrorErrorLocation errorLocation)
		{
			// Fixes code 53. Integers 1 to 3 read MotionTypeError2 to MotionTypeError4.
			return GetErrorString(53, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this GantryMotionErrorErrorLocation errorLocation)
		{
			// Fixes code 54, which lists locations 1 to 3 for the GantryMotionError message.
			return GetErrorString(54, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CutterCompensationErrorErrorLocation errorLocation)
		{
			// Fixes code 55, which has keys at 1 and 2.
			return GetErrorString(55, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CircularMotionErrorErrorLocation errorLocation)
		{
			// Fixes code 56. An enum integer of 5 reads CenterOverSpecified.
			return GetErrorString(56, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CircularRadiusErrorErrorLocation errorLocation)
		{
			// Fixes code 57, which lists locations 1 to 3 for the CircularRadiusError message.
			return GetErrorString(57, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this NormalcyErrorErrorLocation errorLocation)
		{
			// Fixes code 58. Only an enum integer of 3 reaches NormalcyRolloverCountsZero, and 1
			// and 2 get "No info".
			return GetErrorString(58, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MotionActiveErrorLocation errorLocation)
		{
			// Fixes code 62. Enum integers 8 and 9 are skipped there and give "No info".
			return GetErrorString(62, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CalibrationTableErrorErrorLocation errorLocation)
		{
			// Fixes code 67. An enum integer of 10 reads Cal2DInvalidColNum.
			return GetErrorString(67, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CamTableErrorErrorLocation errorLocation)
		{
			// Fixes code 68, which lists locations 1 to 8.
			return GetErrorString(68, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this OnErrorHandlerErrorErrorLocation errorLocation)
		{
			// Fixes code 73, which has two OnErrorHandler location keys.
			return GetErrorString(73, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ServiceInitializationErrorErrorLocation errorLocation)
		{
			// Fixes code 84. Enum integers 6 to 10 reach the CTransformationProcess keys.
			return GetErrorString(84, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CommunicationServiceErrorErrorLocation errorLocation)
		{
			// Fixes code 86. Only an enum integer of 1 reaches DllLoadFail.
			return GetErrorString(86, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InvalidLibraryArgumentErrorLocation errorLocation)
		{
			// Fixes code 92. An enum integer of 5 reads StatusInvalidIndex.
			return GetErrorString(92, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FirmwareLoadErrorErrorLocation errorLocation)
		{
			// Fixes code 94. Enum integers 1 to 19 each reach a Loader key, and 20 gets "No info".
			return GetErrorString(94, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this LibraryCallbackErrorErrorLocation errorLocation)
		{
			// Fixes code 95. Only an enum integer of 1 reads CallbackNotRegistered.
			return GetErrorString(95, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CallbackExceptionErrorLocation errorLocation)
		{
			// Fixes code 98. An enum integer of 1 reads CallbackException2, and 2 reads
			// CallbackException.
			return GetErrorString(98, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ReturnValueErrorLocation errorLocation)
		{
			// Fixes code 104. Only an enum integer of 1 reaches ReturnVar.
			return GetErrorString(104, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FileErrorErrorLocation errorLocation)
		{
			// Fixes code 105, not 271, so the text comes from the FileErrorErrorCodeString message
			// and its six location keys.
			return GetErrorString(105, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DataCollectErrorErrorLocation errorLocation)
		{
			// Fixes code 106. Only an enum integer of 1 reaches DataCollectAlreadyInProgress.
			return GetErrorString(106, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InvalidIOArgumentErrorLocation errorLocation)
		{
			// Fixes code 109. An enum integer of 5 has no case there and gets "No info".
			return GetErrorString(109, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FileAccessDeniedErrorLocation errorLocation)
		{
			// Fixes code 116. Only an enum integer of 1 has a key.
			return GetErrorString(116, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CalibrationFileErrorErrorLocation errorLocation)
		{
			// Fixes code 117. Enum integers 1 to 41 all have keys, and 42 or more gets "No info".
			return GetErrorString(117, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CamFileErrorErrorLocation errorLocation)
		{
			// Fixes code 118, which lists locations 1 to 5.
			return GetErrorString(118, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this GalvoConfigurationErrorLocation errorLocation)
		{
			// Fixes code 124. An enum integer of 3 reads MarkingOnTheFlyInUse.
			return GetErrorString(124, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this GalvoCalibrationErrorLocation errorLocation)
		{
			// Fixes code 125, which lists four GalvoCal locations.
			return GetErrorString(125, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CompilerErrorErrorLocation errorLocation)
		{
			// Fixes code 129. Enum integers 1 to 12 each reach a compiler location key.
			return GetErrorString(129, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this TaskInternalErrorErrorLocation errorLocation)
		{
			// Fixes code 148. An enum integer of 24 reads TaskInternalError33, not a key suffixed
			// 24.
			return GetErrorString(148, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InvalidInternalArgumentErrorLocation errorLocation)
		{
			// Fixes code 149. An enum integer of 5 is skipped there and gives "No info".
			return GetErrorString(149, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this SmcInternalErrorErrorLocation errorLocation)
		{
			// Fixes code 150. An enum integer of 9 reads SmcInternalError11.
			return GetErrorString(150, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InitializationErrorErrorLocation errorLocation)
		{
			// Fixes code 151. An enum integer of 4 reads EventSMCStartedFailed.
			return GetErrorString(151, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MasterSlaveConfigurationErrorLocation errorLocation)
		{
			// Fixes code 168, which lists locations 1 to 4.
			return GetErrorString(168, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DataCollectionErrorLocation errorLocation)
		{
			// Fixes code 169, not 170, so the DataCollection message is used.
			return GetErrorString(169, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DataCollectionConfigurationErrorLocation errorLocation)
		{
			// Fixes code 170, which uses the DataCollectionConfiguration message with its own ten
			// locations.
			return GetErrorString(170, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this TrajectoryFilterConfigurationErrorLocation errorLocation)
		{
			// Fixes code 173. Only an enum integer of 1 has a key.
			return GetErrorString(173, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MoveTargetViolatesSoftwareLimitErrorLocation errorLocation)
		{
			// Fixes code 176. Integer 1 reads the Cw limit key and 2 the Ccw limit key.
			return GetErrorString(176, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CommunicationsFailureErrorLocation errorLocation)
		{
			// Fixes code 177. Integers 1 and 2 read the Tx and Rx event keys.
			return GetErrorString(177, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MathErrorErrorLocation errorLocation)
		{
			// Fixes code 179. An enum integer of 4 reads DivideByZero.
			return GetErrorString(179, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this UnexpectedFailureErrorLocation errorLocation)
		{
			// Fixes code 182. Enum integers 1 to 20 each reach a key.
			return GetErrorString(182, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this INtimeNodeErrorLocation errorLocation)
		{
			// Fixes code 186, which lists locations 1 to 8.
			return GetErrorString(186, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this SignalLogErrorErrorLocation errorLocation)
		{
			// Fixes code 192, which lists four SignalLog locations.
			return GetErrorString(192, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FieldbusErrorErrorLocation errorLocation)
		{
			// Fixes code 196. An enum integer of 9 reads NetworkTimeout.
			return GetErrorString(196, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FieldbusVariablesErrorErrorLocation errorLocation)
		{
			// Fixes code 201, which lists four FieldbusVar locations.
			return GetErrorString(201, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this SafeZoneConfigurationErrorErrorLocation errorLocation)
		{
			// Fixes code 206, which has keys at 1 and 2.
			return GetErrorString(206, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DriveOutputCommandDelayErrorErrorLocation errorLocation)
		{
			// Fixes code 212, which lists locations 1 to 3.
			return GetErrorString(212, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this IncompatibleParameterFileVersionErrorLocation errorLocation)
		{
			// Fixes code 213. Integer 1 reads the OldVersionDetected key and 2 the
			// FutureVersionDetected key.
			return GetErrorString(213, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DistanceLoggingErrorErrorLocation errorLocation)
		{
			// Fixes code 227, which has two DistanceLogging location keys.
			return GetErrorString(227, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this IFOVErrorErrorLocation errorLocation)
		{
			// Fixes code 229. Enum integers 1 to 16 each reach an IFOV key.
			return GetErrorString(229, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this PiezoErrorErrorLocation errorLocation)
		{
			// Fixes code 230. Only an enum integer of 1 has a key.
			return GetErrorString(230, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this LicensingErrorErrorLocation errorLocation)
		{
			// Fixes code 231, which has keys at 1 and 2.
			return GetErrorString(231, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ProgramLoadingErrorErrorLocation errorLocation)
		{
			// Fixes code 232. An enum integer of 9 has no case there and gets "No info".
			return GetErrorString(232, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FlashConfigReadFailedErrorLocation errorLocation)
		{
			// Fixes code 238, which has the Retrieve and Read keys.
			return GetErrorString(238, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FlashConfigWriteFailedErrorLocation errorLocation)
		{
			// Fixes code 239, which has the Commit and Write keys.
			return GetErrorString(239, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this HyperWireCommunicationErrorErrorLocation errorLocation)
		{
			// Fixes code 242, which lists locations 1 to 11.
			return GetErrorString(242, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ThermoCompErrorErrorLocation errorLocation)
		{
			// Fixes code 243, which lists six Thermo locations.
			return GetErrorString(243, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this PsoErrorErrorLocation errorLocation)
		{
			// Fixes code 244. An enum integer of 3 is skipped there and gives "No info".
			return GetErrorString(244, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CardLoadingErrorErrorLocation errorLocation)
		{
			// Fixes code 245, which lists fourteen CardLoader locations.
			return GetErrorString(245, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this HyperWireConfigurationErrorErrorLocation errorLocation)
		{
			// Fixes code 246, which lists locations 1 to 3.
			return GetErrorString(246, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this AuthorizationErrorErrorLocation errorLocation)
		{
			// Fixes code 247, which lists locations 1 to 4.
			return GetErrorString(247, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this PulseCommandErrorErrorLocation errorLocation)
		{
			// Fixes code 249, which has two Pulse location keys.
			return GetErrorString(249, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ParameterErrorErrorLocation errorLocation)
		{
			// Fixes code 251, which lists five Unknown location keys.
			return GetErrorString(251, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ControllerFilesErrorLocation errorLocation)
		{
			// Fixes code 252. Enum integers 1 to 24 each reach a key.
			return GetErrorString(252, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CTransformationConfigurationErrorLocation errorLocation)
		{
			// Fixes code 253, which lists locations 1 to 13.
			return GetErrorString(253, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this TransformationErrorLocation errorLocation)
		{
			// Fixes code 254, which lists locations 1 to 8.
			return GetErrorString(254, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CTransformationErrorLocation errorLocation)
		{
			// Fixes code 255. Enum integers 1 to 24 each reach a key.
			return GetErrorString(255, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this MatrixTransformationErrorLocation errorLocation)
		{
			// Fixes code 256, which lists locations 1 to 6.
			return GetErrorString(256, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CommunicationMemoryErrorLocation errorLocation)
		{
			// Fixes code 257, which has keys at 1 and 2.
			return GetErrorString(257, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this LibraryMemoryErrorLocation errorLocation)
		{
			// Fixes code 258, which lists locations 1 to 6.
			return GetErrorString(258, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this StringErrorErrorLocation errorLocation)
		{
			// Fixes code 259, which lists locations 1 to 5.
			return GetErrorString(259, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ClientServerErrorErrorLocation errorLocation)
		{
			// Fixes code 260. Only an enum integer of 1 has a key.
			return GetErrorString(260, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this DebuggingErrorErrorLocation errorLocation)
		{
			// Fixes code 261. Only an enum integer of 1 has a key.
			return GetErrorString(261, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this HyperWireCommunicationConfigurationErrorLocation errorLocation)
		{
			// Fixes code 262, which lists locations 1 to 3.
			return GetErrorString(262, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this HyperWireCardConfigurationErrorLocation errorLocation)
		{
			// Fixes code 263, which lists locations 1 to 5.
			return GetErrorString(263, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ProgramAutomationConfigurationErrorLocation errorLocation)
		{
			// Fixes code 264, which lists nine ProgramAutomationFile locations.
			return GetErrorString(264, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this InvalidParameterFormatErrorLocation errorLocation)
		{
			// Fixes code 265, which lists fifteen ParameterFormat locations.
			return GetErrorString(265, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this VirtualDriveConfigurationErrorLocation errorLocation)
		{
			// Fixes code 266, which has keys at 1 and 2.
			return GetErrorString(266, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this RequestProcessingErrorLocation errorLocation)
		{
			// Fixes code 267, which lists locations 1 to 7.
			return GetErrorString(267, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this RequestSendingErrorLocation errorLocation)
		{
			// Fixes code 268, which has keys at 1 and 2.
			return GetErrorString(268, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this RequestTranslationErrorLocation errorLocation)
		{
			// Fixes code 269, which lists locations 1 to 6.
			return GetErrorString(269, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this FileErrorLocation errorLocation)
		{
			// Fixes code 271, not 105, so the FileErrorCodeString message and its two keys are
			// used.
			return GetErrorString(271, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CorruptConfigurationErrorLocation errorLocation)
		{
			// Fixes code 272, which lists six Corrupt locations.
			return GetErrorString(272, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this LogInErrorLocation errorLocation)
		{
			// Fixes code 273, which lists locations 1 to 13.
			return GetErrorString(273, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this ControllerStateErrorLocation errorLocation)
		{
			// Fixes code 274, which lists locations 1 to 5.
			return GetErrorString(274, (int)errorLocation);
		}

		/// <summary>
		/// Gets the error string given the error location.
		/// </summary>
		/// <param name="errorLocation">The error code location.</param>
		/// <returns>A string representing the error code location.</returns>
		public static string ToErrorString(this CriticalSectionErrorLocation errorLocation)
		{
			// Fixes code 275. Only an enum integer of 1 reaches MaxCriticalSectionNestDepth, and
			// any other value gets "No info".
			return GetErrorString(275, (int)errorLocation);
		}
	}
}
