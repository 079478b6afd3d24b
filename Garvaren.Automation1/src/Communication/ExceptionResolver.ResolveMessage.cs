/*
 * Turns a numeric error code into a readable English message by matching it against a fixed table
 * of case labels in one static method on a partial class. Most entries run their text through
 * string.Format with the same two extra values: a text containing {0} receives the integer token,
 * a text containing {1} receives the string token, and a text with neither ignores both. Code 0
 * returns its text directly, and any number absent from the table falls to a generic message that
 * embeds the code itself. The method reads and writes no fields, so calls share no state and need
 * no particular order.
 */
namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// ExceptionResolver
	/// </summary>
	public partial class ExceptionResolver
	{
		/// <summary>
		/// ResolveMessage
		/// </summary>
		/// <param name="error">The error code.</param>
		/// <param name="integerToken0">Optional integer token.</param>
		/// <param name="stringToken0">Optional string token.</param>
		/// <returns>string</returns>
		public static string ResolveMessage(int error, int integerToken0, string stringToken0)
		{
			// A single switch over the code picks the message. Every branch returns, so nothing
			// runs after the switch. The order of the case labels has no effect on which one
			// matches. C# rejects two case labels with the same constant, so each number maps to
			// at most one text. To add a code, add a case with a number not yet used and a text
			// whose placeholders stay within {0} and {1}.
			switch (error)
			{
				// Code 0 is the only entry that returns a plain literal without calling
				// string.Format, so neither token is read or formatted for it.
				case 0:
					return "No error.";
				// Codes 1 to 18 describe failures while connecting: the secure handshake, software
				// version checks, start-up waiting and user login. This text has no placeholder,
				// so string.Format returns it unchanged and the two extra arguments are ignored.
				// string.Format still parses every text, though: a literal brace added to any
				// message must be doubled as {{ or }}, and a placeholder such as {2} would throw a
				// FormatException at run time, because only indexes 0 and 1 have arguments.
				case 1:
					return string.Format("Could not connect: could not initialize secure data.", integerToken0, stringToken0);
				// {1} takes the string token, so ResolveMessage(2, 0, "X") yields "...an
				// unexpected handshake step was received (X).". If the string token is null,
				// string.Format inserts an empty string, giving "()" at the end rather than
				// throwing. The integer token is passed but not shown here.
				case 2:
					return string.Format("Could not connect: an unexpected handshake step was received ({1}).", integerToken0, stringToken0);
				case 3:
					return string.Format("Could not connect: the handshake step serialization did not write all expected data.", integerToken0, stringToken0);
				case 4:
					return string.Format("Could not connect: the handshake step deserialization did not read all data.", integerToken0, stringToken0);
				// Codes 5 and 8 both concern software versions but carry different texts: 5 says
				// the controller does not support this version, 8 says the two versions do not
				// match. A caller can tell them apart only by the code, since neither message
				// embeds a version value.
				case 5:
					return string.Format("Cannot connect because the controller does not support this software version.", integerToken0, stringToken0);
				case 6:
					return string.Format("Could not connect: the secure data that was sent could not be understood.", integerToken0, stringToken0);
				case 7:
					return string.Format("Could not connect: the secure key exchange failed.", integerToken0, stringToken0);
				case 8:
					return string.Format("Cannot connect because the controller's software version does not match this software version.", integerToken0, stringToken0);
				// Code 9 is the only connection entry that asks the user to wait before retrying.
				// Its text, like the others in this block, carries no token.
				case 9:
					return string.Format("Cannot connect because the controller is initializing. Please wait before trying to connect.", integerToken0, stringToken0);
				// Codes 10 and 11 are mirror cases of the access control check: 10 is chosen when
				// credentials are required but absent, 11 when credentials are given but access
				// control is off. Neither text embeds the user name, so the string token is not
				// shown even if a caller passes one.
				case 10:
					return string.Format("Cannot connect because access control is enabled but you did not specify a user name and password. You must specify a user name and password to log in.", integerToken0, stringToken0);
				case 11:
					return string.Format("Cannot connect because access control is disabled but you specified a user name and password. Do not specify a user name and password.", integerToken0, stringToken0);
				// Codes 12 to 17 cover steps of user authentication against the user directory and
				// lookup of account and group ids. None of these six texts uses a token, so both
				// arguments are ignored.
				case 12:
					return string.Format("Could not connect: could not authenticate user with the user directory.", integerToken0, stringToken0);
				case 13:
					return string.Format("Cannot connect because the user name or password is incorrect.", integerToken0, stringToken0);
				case 14:
					return string.Format("Cannot connect because the specified user is not permitted to log in.", integerToken0, stringToken0);
				case 15:
					return string.Format("Could not connect: could not get the account id of the user.", integerToken0, stringToken0);
				case 16:
					return string.Format("Could not connect: could not get the groups associated with the user.", integerToken0, stringToken0);
				case 17:
					return string.Format("Could not connect: could not get the id of the user's group.", integerToken0, stringToken0);
				// The only connection entry that shows the integer token: {0} becomes
				// integerToken0, formatted as a decimal through the current culture, as
				// string.Format does without a format provider. With integerToken0 = 42 the result
				// ends in "(socker error 42).". The string token is ignored.
				case 18:
					return string.Format("Cannot connect to the controller because the connection was refused or no controller is present (socker error {0}).", integerToken0, stringToken0);
				// Codes 1000 to 1003 cover permission checks and the Active Directory domain. Only
				// 1002 embeds a value; the other three ignore both tokens.
				case 1000:
					return string.Format("You do not have sufficient permissions to perform this controller operation.", integerToken0, stringToken0);
				case 1001:
					return string.Format("Client is missing from the permission cache.", integerToken0, stringToken0);
				// {0} receives the integer token, so ResolveMessage(1002, 5, null) returns
				// "...domain name or id that it belongs to (5).". The null string token is never
				// read by this text, so passing null here has no effect on the result.
				case 1002:
					return string.Format("The controller failed to get the Active Directory domain name or id that it belongs to ({0}).", integerToken0, stringToken0);
				case 1003:
					return string.Format("The Active Directory domain in the access control configuration does not match iSMC's Active Directory domain.", integerToken0, stringToken0);
				// Codes 2000 to 2018 describe arguments that fail validation: ranges, array
				// lengths, duplicate values, unknown axes, tasks, parameters and status items. Of
				// these, only 2012 embeds a token.
				case 2000:
					return string.Format("The specified argument for this command is outside the range of valid values.", integerToken0, stringToken0);
				case 2001:
					return string.Format("One or more arrays specified for this command must have the same length but do not.", integerToken0, stringToken0);
				case 2002:
					return string.Format("The same value cannot be specified more than once in the same array.", integerToken0, stringToken0);
				case 2003:
					return string.Format("The same axis cannot be specified more than once for this command.", integerToken0, stringToken0);
				// Codes 2004 and 2012 share the same opening text. 2004 returns it with no value,
				// while 2012 appends the integer token in parentheses, so a caller that has an
				// axis number to report chooses 2012.
				case 2004:
					return string.Format("The specified axis is not a valid axis.", integerToken0, stringToken0);
				case 2005:
					return string.Format("The specified value must be 0 or 1.", integerToken0, stringToken0);
				case 2006:
					return string.Format("The specified parameter does not exist.", integerToken0, stringToken0);
				case 2007:
					return string.Format("The specified status item does not exist.", integerToken0, stringToken0);
				case 2008:
					return string.Format("The specified task is not a valid task.", integerToken0, stringToken0);
				case 2009:
					return string.Format("The specified value must be an integer.", integerToken0, stringToken0);
				case 2010:
					return string.Format("The specified index is out of bounds for the array.", integerToken0, stringToken0);
				case 2011:
					return string.Format("The CountsPerUnit parameter value cannot be zero.", integerToken0, stringToken0);
				// 2011 names a specific parameter in its text; the parameter name is fixed in the
				// literal, not taken from the string token.
				case 2012:
					return string.Format("The specified axis is not a valid axis ({0}).", integerToken0, stringToken0);
				// With integerToken0 = 3, this returns "The specified axis is not a valid axis
				// (3).". Any string token passed with this code is ignored.
				case 2013:
					return string.Format("The specified parameter is not a string parameter.", integerToken0, stringToken0);
				// Codes 2013 to 2017 each name the kind of parameter that was expected (string,
				// numeric, task, system or axis). The kind is fixed in each literal rather than
				// inserted from a token, so each kind needs its own code.
				case 2014:
					return string.Format("The specified parameter is not a numeric parameter.", integerToken0, stringToken0);
				case 2015:
					return string.Format("The specified parameter is not a task parameter.", integerToken0, stringToken0);
				case 2016:
					return string.Format("The specified parameter is not a system parameter.", integerToken0, stringToken0);
				case 2017:
					return string.Format("The specified parameter is not an axis parameter.", integerToken0, stringToken0);
				case 2018:
					return string.Format("The specified time zone does not exist in the list of time zones.", integerToken0, stringToken0);
				// 3000 is the only code in its block. Its text is identical to the one for 69000,
				// so the message alone cannot show which of the two codes was raised; the code
				// number is the only distinction.
				case 3000:
					return string.Format("The specified move speed cannot be zero.", integerToken0, stringToken0);
				// 4000, 5000 to 5001 and 6000 are small blocks with one or two entries each,
				// covering autofocus, axis fault conditions and Bezier curve computation. None
				// embeds a token.
				case 4000:
					return string.Format("This command cannot execute because autofocus is not enabled.", integerToken0, stringToken0);
				case 5000:
					return string.Format("This command cannot execute because one or more commanded axes have an axis fault.", integerToken0, stringToken0);
				case 5001:
					return string.Format("An axis fault occurred during execution of this command.", integerToken0, stringToken0);
				case 6000:
					return string.Format("An internal error occurred while computing the Bezier curve.", integerToken0, stringToken0);
				// Codes 7000 to 7011 describe axis calibration tables: invalid row, column, axis,
				// item, mode, point or table numbers, the table limit, rollover continuity,
				// allocation and use. No entry here uses a token.
				case 7000:
					return string.Format("The 2D axis calibration column number is not valid.", integerToken0, stringToken0);
				case 7001:
					return string.Format("The 2D axis calibration row number is not valid.", integerToken0, stringToken0);
				case 7002:
					return string.Format("The axis calibration axis index is not valid.", integerToken0, stringToken0);
				case 7003:
					return string.Format("The axis calibration table item is not valid.", integerToken0, stringToken0);
				case 7004:
					return string.Format("The axis calibration mode is not valid.", integerToken0, stringToken0);
				case 7005:
					return string.Format("The axis calibration table point is not valid.", integerToken0, stringToken0);
				case 7006:
					return string.Format("The axis calibration table number is not valid.", integerToken0, stringToken0);
				case 7007:
					return string.Format("The maximum number of axis calibration tables cannot be exceeded.", integerToken0, stringToken0);
				// The rollover discontinuity in 7008 is reported without the position or table
				// number involved, because the text has no placeholder.
				case 7008:
					return string.Format("A discontinuity of axis calibration at the rollover point was encountered.", integerToken0, stringToken0);
				case 7009:
					return string.Format("Could not allocate the axis calibration table.", integerToken0, stringToken0);
				case 7010:
					return string.Format("The axis calibration table is in use.", integerToken0, stringToken0);
				case 7011:
					return string.Format("The axis calibration table is not allocated.", integerToken0, stringToken0);
				// Codes 8000 to 8045 concern calibration file processing. Most texts begin with
				// the same prefix naming that context, but 8001, 8004 and 8022 do not. 8022
				// returns exactly the same text as 15000, so those two codes are told apart only
				// by number. No entry in this block uses a token.
				case 8000:
					return string.Format("An error occurred while processing a calibration file: The binary calibration file is corrupt.", integerToken0, stringToken0);
				// 8001 carries only the end-of-file statement without the calibration prefix used
				// by its neighbours.
				case 8001:
					return string.Format("The end of file was encountered.", integerToken0, stringToken0);
				case 8002:
					return string.Format("An error occurred while processing a calibration file: An error occurred while reading the file.", integerToken0, stringToken0);
				case 8003:
					return string.Format("An error occurred while processing a calibration file: The Galvo calibration download failed.", integerToken0, stringToken0);
				// 8004 reports a null internal argument without naming it; the string token is not
				// used to carry the argument name.
				case 8004:
					return string.Format("An internal argument is null.", integerToken0, stringToken0);
				case 8005:
					return string.Format("An error occurred while processing a calibration file: An invalid absolute feedback offset was specified.", integerToken0, stringToken0);
				case 8006:
					return string.Format("An error occurred while processing a calibration file: An invalid column absolute feedback offset was specified.", integerToken0, stringToken0);
				case 8007:
					return string.Format("An error occurred while processing a calibration file: An invalid row absolute feedback offset was specified.", integerToken0, stringToken0);
				case 8008:
					return string.Format("An error occurred while processing a calibration file: An invalid analog output channel was specified.", integerToken0, stringToken0);
				case 8009:
					return string.Format("An error occurred while processing a calibration file: An invalid argument was specified.", integerToken0, stringToken0);
				case 8010:
					return string.Format("An error occurred while processing a calibration file: An invalid axis number was specified.", integerToken0, stringToken0);
				case 8011:
					return string.Format("An error occurred while processing a calibration file: The binary calibration file contains an unsupported version.", integerToken0, stringToken0);
				case 8012:
					return string.Format("An error occurred while processing a calibration file: An invalid column offset was specified.", integerToken0, stringToken0);
				case 8013:
					return string.Format("An error occurred while processing a calibration file: A Correction Multiplier is outside the valid range of values.", integerToken0, stringToken0);
				case 8014:
					return string.Format("An error occurred while processing a calibration file: An invalid correction value was specified.", integerToken0, stringToken0);
				case 8015:
					return string.Format("An error occurred while processing a calibration file: An invalid correction unit was specified.", integerToken0, stringToken0);
				case 8016:
					return string.Format("An error occurred while processing a calibration file: An invalid correction scale factor was specified.", integerToken0, stringToken0);
				case 8017:
					return string.Format("An error occurred while processing a calibration file: An invalid expansion coefficient was specified.", integerToken0, stringToken0);
				case 8018:
					return string.Format("An error occurred while processing a calibration file: An invalid full travel was specified.", integerToken0, stringToken0);
				case 8019:
					return string.Format("An error occurred while processing a calibration file: A Galvo calibration table in the file is not formatted correctly.", integerToken0, stringToken0);
				case 8020:
					return string.Format("An error occurred while processing a calibration file: An invalid home direction was specified.", integerToken0, stringToken0);
				case 8021:
					return string.Format("An error occurred while processing a calibration file: An invalid home offset was specified.", integerToken0, stringToken0);
				// 8022 is a general invalid-argument message inside the calibration block and does
				// not carry the calibration prefix.
				case 8022:
					return string.Format("An internal argument is not valid.", integerToken0, stringToken0);
				case 8023:
					return string.Format("An error occurred while processing a calibration file: An invalid material temperature was specified.", integerToken0, stringToken0);
				case 8024:
					return string.Format("An error occurred while processing a calibration file: The number of columns specified is not valid.", integerToken0, stringToken0);
				case 8025:
					return string.Format("An error occurred while processing a calibration file: An invalid number of points was specified in an axis calibration file.", integerToken0, stringToken0);
				case 8026:
					return string.Format("An error occurred while processing a calibration file: An invalid offset was specified.", integerToken0, stringToken0);
				case 8027:
					return string.Format("An error occurred while processing a calibration file: An invalid axis calibration parameter was specified.", integerToken0, stringToken0);
				case 8028:
					return string.Format("An error occurred while processing a calibration file: An invalid position unit was specified.", integerToken0, stringToken0);
				case 8029:
					return string.Format("An error occurred while processing a calibration file: An invalid column rollover value was specified.", integerToken0, stringToken0);
				case 8030:
					return string.Format("An error occurred while processing a calibration file: An offset must be specified for an axis that has rollover enabled.", integerToken0, stringToken0);
				case 8031:
					return string.Format("An error occurred while processing a calibration file: An invalid row rollover value was specified.", integerToken0, stringToken0);
				case 8032:
					return string.Format("An error occurred while processing a calibration file: An invalid rollover value was specified.", integerToken0, stringToken0);
				case 8033:
					return string.Format("An error occurred while processing a calibration file: An invalid row offset was specified.", integerToken0, stringToken0);
				case 8034:
					return string.Format("An error occurred while processing a calibration file: An invalid sample distance was specified.", integerToken0, stringToken0);
				case 8035:
					return string.Format("An error occurred while processing a calibration file: An invalid serial number was specified.", integerToken0, stringToken0);
				case 8036:
					return string.Format("An error occurred while processing a calibration file: A line in the file is too long.", integerToken0, stringToken0);
				case 8037:
					return string.Format("An error occurred while processing a calibration file: There are multiple Power Correction tables for the same axis.", integerToken0, stringToken0);
				case 8038:
					return string.Format("An error occurred while processing a calibration file: An analog output channel was not specified.", integerToken0, stringToken0);
				case 8039:
					return string.Format("An error occurred while processing a calibration file: The number of columns was not specified.", integerToken0, stringToken0);
				case 8040:
					return string.Format("An error occurred while processing a calibration file: There are no axis calibration tables available.", integerToken0, stringToken0);
				case 8041:
					return string.Format("An error occurred while processing a calibration file: No axis calibration points were specified.", integerToken0, stringToken0);
				case 8042:
					return string.Format("An error occurred while processing a calibration file: An out of order position value was detected.", integerToken0, stringToken0);
				case 8043:
					return string.Format("An error occurred while processing a calibration file: The file contains too many calibration tables.", integerToken0, stringToken0);
				case 8044:
					return string.Format("An error occurred while processing a calibration file: An unhandled exception occurred.", integerToken0, stringToken0);
				case 8045:
					return string.Format("An error occurred while processing a calibration file: An exception ocurred while creating the table ID.", integerToken0, stringToken0);
				// The C# escape \" puts literal double quotes around {1}, so ResolveMessage(9000,
				// 0, "bad input") returns "...returned an error ("bad input").". A null string
				// token gives a pair of empty quotes.
				case 9000:
					return string.Format("The application that handled this callback ID returned an error (\"{1}\").", integerToken0, stringToken0);
				// Codes 9001 to 9009 describe callback handling: input and output array sizes for
				// integer, real and string values, a missing handler, and handler registration
				// conflicts. None embeds a token, so the array size or callback id is not shown.
				case 9001:
					return string.Format("The specified array of integer inputs is too large.", integerToken0, stringToken0);
				case 9002:
					return string.Format("The specified array of integer outputs in AeroScript is too small to store the array of integer ouputs returned by the application.", integerToken0, stringToken0);
				case 9003:
					return string.Format("There is no application registered to handle this callback ID.", integerToken0, stringToken0);
				case 9004:
					return string.Format("The specified array of real inputs is too large.", integerToken0, stringToken0);
				case 9005:
					return string.Format("The specified array of real outputs in AeroScriptis too small to store the array of real ouputs returned by the application.", integerToken0, stringToken0);
				case 9006:
					return string.Format("The specified array of string inputs it too large.", integerToken0, stringToken0);
				case 9007:
					return string.Format("The specified array of string outputs in AeroScript is too small to store the array of string ouputs returned by the application.", integerToken0, stringToken0);
				// 9008 and 9009 separate two registration conflicts: 9008 when the same caller
				// registers again, 9009 when a different caller already holds the only handler
				// slot.
				case 9008:
					return string.Format("You already registered a handler for this callback ID. Unregister before registering a different handler.", integerToken0, stringToken0);
				case 9009:
					return string.Format("You cannot register a handler for this callback ID because some one else has already registered their own handler. Only one handler can be registered.", integerToken0, stringToken0);
				// Codes 10000 to 10008 concern cam tables. Most share a prefix, while 10002, about
				// mismatched update rates between leader and follower axes, stands without it. No
				// token is used.
				case 10000:
					return string.Format("An error occurred with a cam table command: The follower axis is currently synchronized to a table.", integerToken0, stringToken0);
				case 10001:
					return string.Format("An error occurred with a cam table command: The controller did not load cam points for this cam table.", integerToken0, stringToken0);
				case 10002:
					return string.Format("Camming or gearing motion cannot be configured if the leader axis and follower axis have different position update rates.", integerToken0, stringToken0);
				case 10003:
					return string.Format("An error occurred with a cam table command: The interpolation type is not valid.", integerToken0, stringToken0);
				case 10004:
					return string.Format("An error occurred with a cam table command: The cam synchronization mode is not valid.", integerToken0, stringToken0);
				case 10005:
					return string.Format("An error occurred with a cam table command: The cam table number is not valid.", integerToken0, stringToken0);
				case 10006:
					return string.Format("An error occurred with a cam table command: The tracking mode is not valid.", integerToken0, stringToken0);
				case 10007:
					return string.Format("An error occurred with a cam table command: The specified follower axis is not configured to a leader axis.", integerToken0, stringToken0);
				case 10008:
					return string.Format("An error occurred with a cam table command: The controller is using the cam table.", integerToken0, stringToken0);
				// Codes 11000 to 11004 describe problems while processing a cam file, such as
				// point counts, point numbers, missing units and out-of-sequence leader positions.
				// None embeds a value.
				case 11000:
					return string.Format("An error occurred while processing a cam file: A number of points that is not valid was specified.", integerToken0, stringToken0);
				case 11001:
					return string.Format("An error occurred while processing a cam file: A point number that is not valid was specified.", integerToken0, stringToken0);
				case 11002:
					return string.Format("An error occurred while processing a cam file: Leader axis position units were not specified.", integerToken0, stringToken0);
				case 11003:
					return string.Format("An error occurred while processing a cam file: Follower axis position units were not specified.", integerToken0, stringToken0);
				case 11004:
					return string.Format("An error occurred while processing a cam file: The controller detected a leader axis position value that is out-of-sequence.", integerToken0, stringToken0);
				// Codes 12000 to 12013 cover loading firmware onto the HyperWire card. Only 12006
				// embeds a token; all others return fixed text.
				case 12000:
					return string.Format("Could not allocate memory to load HyperWire card firmware.", integerToken0, stringToken0);
				case 12001:
					return string.Format("A HyperWire card firmware loading error occurred: The controller was unable to re-establish PCIe configuration after upgrading firmware.", integerToken0, stringToken0);
				case 12002:
					return string.Format("A HyperWire card firmware loading error occurred: One or more firmware images have an incorrect family specified.", integerToken0, stringToken0);
				case 12003:
					return string.Format("A HyperWire card firmware loading error occurred: The load file contains an incorrect CRC.", integerToken0, stringToken0);
				case 12004:
					return string.Format("A HyperWire card firmware loading error occurred: One or more firmware images have an incorrect CRC.", integerToken0, stringToken0);
				case 12005:
					return string.Format("A HyperWire card firmware loading error occurred: One or more firmware images have a size that is not aligned correctly.", integerToken0, stringToken0);
				// {1} is inside parentheses and this text has no closing period, so
				// ResolveMessage(12006, 0, "timeout") returns "...communicate with the HyperWire
				// card: (timeout)". The integer token is ignored.
				case 12006:
					return string.Format("An error occurred while the controller tried to communicate with the HyperWire card: ({1})", integerToken0, stringToken0);
				case 12007:
					return string.Format("A HyperWire card firmware loading error occurred: A CRC checksum error occurred during data transmission.", integerToken0, stringToken0);
				case 12008:
					return string.Format("A HyperWire card firmware loading error occurred: An error occurred while the controller tried to read the load file.", integerToken0, stringToken0);
				case 12009:
					return string.Format("A HyperWire card firmware loading error occurred: The load file has headers that are not formatted correctly.", integerToken0, stringToken0);
				case 12010:
					return string.Format("A HyperWire card firmware loading error occurred: One or more firmware images have a header that is not formatted correctly.", integerToken0, stringToken0);
				case 12011:
					return string.Format("Cannot load firmware because there is no HyperWire card configured.", integerToken0, stringToken0);
				case 12012:
					return string.Format("A HyperWire card firmware loading error occurred: No image was found that matches the HyperWire card revision.", integerToken0, stringToken0);
				case 12013:
					return string.Format("A HyperWire card firmware loading error occurred: One or more firmware images have an unknown field.", integerToken0, stringToken0);
				// Codes 13000 to 13009 describe invalid arguments to circular moves: missing or
				// over-specified centers, plane mismatches, end angles and radius checks. No value
				// is inserted into these texts.
				case 13000:
					return string.Format("You must specify a center point for this circular move command.", integerToken0, stringToken0);
				case 13001:
					return string.Format("The specified center point for this circular command is over-specified.", integerToken0, stringToken0);
				case 13002:
					return string.Format("The circular coordinate plane for this command does not match the cutter radius compensation coordinate plane.", integerToken0, stringToken0);
				case 13003:
					return string.Format("The specified center point for this circular command is incorrect, it is not the center of the arc defined by the start and end positions.", integerToken0, stringToken0);
				case 13004:
					return string.Format("The specified offsets (IJK) for this circular move command are not in the correct coordinate plane.", integerToken0, stringToken0);
				case 13005:
					return string.Format("You must specify an end angle for this circular move command.", integerToken0, stringToken0);
				case 13006:
					return string.Format("The specified axes for this circular move command are not in the correct coordinate plane.", integerToken0, stringToken0);
				case 13007:
					return string.Format("The specified radius for this circular move command is too short.", integerToken0, stringToken0);
				// 13008 differs from 13000 only in the case it names: a circular move whose start
				// and end positions coincide needs an explicit center.
				case 13008:
					return string.Format("You must specify a center point for a circular move command that has the same start and end positions.", integerToken0, stringToken0);
				case 13009:
					return string.Format("The specified radius for this circular move command cannot be zero.", integerToken0, stringToken0);
				// Codes 14000 to 14007 describe message delivery between client and controller.
				// 14000 to 14005 show the string token and 14007 shows the integer token. Here
				// ResolveMessage(14000, 0, "A1") returns "Partial message A1 does not have all
				// chunks required to make a full message", with no closing period.
				case 14000:
					return string.Format("Partial message {1} does not have all chunks required to make a full message", integerToken0, stringToken0);
				// 14001 to 14005 all place the string token in parentheses at the end. With "op"
				// the text for 14003 becomes "The message was rejected by the destination (op).".
				// These codes differ only in the stage that failed: acknowledgement, version,
				// destination, server or reply.
				case 14001:
					return string.Format("The message did not get an acknowledgment from the controller ({1}).", integerToken0, stringToken0);
				case 14002:
					return string.Format("The version of software on the controller does not understand this operation ({1}).", integerToken0, stringToken0);
				case 14003:
					return string.Format("The message was rejected by the destination ({1}).", integerToken0, stringToken0);
				case 14004:
					return string.Format("The message was rejected by the server ({1}).", integerToken0, stringToken0);
				case 14005:
					return string.Format("The message did not get a reply from the controller ({1}).", integerToken0, stringToken0);
				// 14006 returns the same text as 58002, so the two codes cannot be told apart by
				// their messages.
				case 14006:
					return string.Format("You are no longer connected to the controller.", integerToken0, stringToken0);
				// Unlike its neighbours, 14007 shows the integer token: with integerToken0 = 9 the
				// result ends in "understand (9).". The string token passed alongside is ignored.
				case 14007:
					return string.Format("This software version failed to execute this operation due to an error it does not understand ({0}).", integerToken0, stringToken0);
				// Codes 15000 to 15016 concern compiling AeroScript programs and libraries:
				// handles, missing files, axis names, import rules, malformed or undebuggable
				// output, memory and missing parameters. No entry embeds a token.
				case 15000:
					return string.Format("An internal argument is not valid.", integerToken0, stringToken0);
				case 15001:
					return string.Format("The compiler handle is not valid.", integerToken0, stringToken0);
				case 15002:
					return string.Format("Cannot compile the AeroScript program or library, it has one or more errors.", integerToken0, stringToken0);
				case 15003:
					return string.Format("The AeroScript file does not exist.", integerToken0, stringToken0);
				case 15004:
					return string.Format("One or more axis names are not valid axis names.", integerToken0, stringToken0);
				case 15005:
					return string.Format("The specified compiler build result number is invalid.", integerToken0, stringToken0);
				case 15006:
					return string.Format("The AeroScript library cannot be imported statically because the library only supports being imported dynamically.", integerToken0, stringToken0);
				case 15007:
					return string.Format("The AeroScript library file has symbols that have already been imported by another library.", integerToken0, stringToken0);
				case 15008:
					return string.Format("The AeroScript library file is malformed.", integerToken0, stringToken0);
				case 15009:
					return string.Format("The compiled AeroScript file is malformed.", integerToken0, stringToken0);
				case 15010:
					return string.Format("No AeroScript was compiled to get data on.", integerToken0, stringToken0);
				case 15011:
					return string.Format("The compiled AeroScript file does not contain debug information.", integerToken0, stringToken0);
				case 15012:
					return string.Format("The compiled AeroScript file could not be written.", integerToken0, stringToken0);
				case 15013:
					return string.Format("Could not allocate memory to compile.", integerToken0, stringToken0);
				case 15014:
					return string.Format("An unexpected exception occurred during compilation.", integerToken0, stringToken0);
				case 15015:
					return string.Format("You must have controller parameters configured in order to compile AeroScript.", integerToken0, stringToken0);
				case 15016:
					return string.Format("The specified controller file is not an AeroScript source file and cannot be compiled.", integerToken0, stringToken0);
				// Codes 16000 to 16031 describe operations on controller files and directories:
				// open modes, moving, copying, deleting, seeking, reading, writing and path rules.
				// No entry uses a token, so the offending path is never part of the returned text.
				case 16000:
					return string.Format("The controller file cannot be opened because it is already open in read mode and cannot be opened in overwrite mode or append mode.", integerToken0, stringToken0);
				case 16001:
					return string.Format("The controller file cannot be opened because it is already open in overwrite mode or append mode.", integerToken0, stringToken0);
				case 16002:
					return string.Format("The controller directory cannot be deleted because it is not empty.", integerToken0, stringToken0);
				case 16003:
					return string.Format("Cannot move the specified controller directory because a directory at the destination already exists.", integerToken0, stringToken0);
				case 16004:
					return string.Format("Cannot move or copy the specified controller file because a file at the destination already exists.", integerToken0, stringToken0);
				case 16005:
					return string.Format("Cannot upload a machine controller definition because one or more files are currently open by an AeroScript program.", integerToken0, stringToken0);
				case 16006:
					return string.Format("Could not open the controller file unexpectedly.", integerToken0, stringToken0);
				case 16007:
					return string.Format("The specified controller directory does not exist.", integerToken0, stringToken0);
				// 16008, 16010 and 16026 to 16030 each describe a single path rule. The rule is
				// only stated in the text; this method checks nothing about any path.
				case 16008:
					return string.Format("Directory names and files names cannot end in a space or period.", integerToken0, stringToken0);
				case 16009:
					return string.Format("The specified controller directory name cannot be used because a controller file exists with the same name.", integerToken0, stringToken0);
				case 16010:
					return string.Format("The specified path contains an empty directory or consecutive directory separators.", integerToken0, stringToken0);
				case 16011:
					return string.Format("Cannot seek in the controller file because it is open in append mode.", integerToken0, stringToken0);
				case 16012:
					return string.Format("The specified controller file does not exist.", integerToken0, stringToken0);
				case 16013:
					return string.Format("The specified controller file name cannot be used because a controller directory exists with the same name.", integerToken0, stringToken0);
				case 16014:
					return string.Format("The specified controller file name must contain a file extension.", integerToken0, stringToken0);
				case 16015:
					return string.Format("Cannot perform this file operation because the controller file is not open.", integerToken0, stringToken0);
				case 16016:
					return string.Format("Cannot read from the controller file because it is open in write mode.", integerToken0, stringToken0);
				case 16017:
					return string.Format("Cannot write to the controller file because it is open in read mode.", integerToken0, stringToken0);
				case 16018:
					return string.Format("The specified path does not represent a file because it ends in a directory separator.", integerToken0, stringToken0);
				case 16019:
					return string.Format("The controller file is disposed and cannot be used.", integerToken0, stringToken0);
				case 16020:
					return string.Format("The specified controller base file path is not valid.", integerToken0, stringToken0);
				case 16021:
					return string.Format("The specified directory name is not valid.", integerToken0, stringToken0);
				case 16022:
					return string.Format("The specified file mode is not valid.", integerToken0, stringToken0);
				case 16023:
					return string.Format("The specified file start position is not valid.", integerToken0, stringToken0);
				case 16024:
					return string.Format("The specified controller file ID is not valid.", integerToken0, stringToken0);
				case 16025:
					return string.Format("A path was unexpectedly null.", integerToken0, stringToken0);
				// The C# escape \" yields one literal quote in the listed characters. None of the
				// listed characters is a brace, so string.Format copies the text as written;
				// adding { or } to this list would need doubling.
				case 16026:
					return string.Format("The specified path cannot contain the following characters: < > : \" | ? * %.", integerToken0, stringToken0);
				case 16027:
					return string.Format("The specified path cannot leave the root controller directory.", integerToken0, stringToken0);
				// The limit of 200 characters appears only as literal text. This method does not
				// measure any path, and changing the number here changes only the message.
				case 16028:
					return string.Format("The specified path is too long. A path cannot be over 200 characters.", integerToken0, stringToken0);
				case 16029:
					return string.Format("A path was unexpectedly empty.", integerToken0, stringToken0);
				case 16030:
					return string.Format("The specified path cannot contain a directory that is just a space or just a period.", integerToken0, stringToken0);
				case 16031:
					return string.Format("Cannot perform this file operation because the controller file is open by an AeroScript program.", integerToken0, stringToken0);
				// Codes 17000 to 17026 describe failures while starting or stopping the controller
				// and its helper processes, including the CTransformation and EtherCAT processes.
				// Only 17013 embeds a token.
				case 17000:
					return string.Format("The controller cannot start because the SMC shutdown handler cannot be opened.", integerToken0, stringToken0);
				case 17001:
					return string.Format("The CTransformation process errored during initialization.", integerToken0, stringToken0);
				case 17002:
					return string.Format("The CTransformation process timed out during initialization.", integerToken0, stringToken0);
				case 17003:
					return string.Format("An error occurred while starting the CTransformation process.", integerToken0, stringToken0);
				case 17004:
					return string.Format("An error occurred while stopping the CTransformation process.", integerToken0, stringToken0);
				case 17005:
					return string.Format("The CTransformation process exited unexpectedly.", integerToken0, stringToken0);
				case 17006:
					return string.Format("The controller cannot start because one or more controller command line arguments are not valid.", integerToken0, stringToken0);
				case 17007:
					return string.Format("The controller cannot start because the number of devices on the HyperWire motion bus does not match the RequiredAxes parameter value.", integerToken0, stringToken0);
				case 17008:
					return string.Format("The controller could not start because an exception occurred while starting the SMC.", integerToken0, stringToken0);
				case 17009:
					return string.Format("The controller could not start because a timeout occurred while waiting for the controller reset to finish.", integerToken0, stringToken0);
				case 17010:
					return string.Format("The controller could not start because the service failed to create a real-time event.", integerToken0, stringToken0);
				case 17011:
					return string.Format("The controller could not start because the service could not start the SMC.", integerToken0, stringToken0);
				case 17012:
					return string.Format("The controller could not start because the SMC started event could not be set.", integerToken0, stringToken0);
				// {0} sits inside parentheses, so with integerToken0 = 3 the text ends in "exit
				// code (3).". A negative integer token is printed with the current culture's
				// negative sign.
				case 17013:
					return string.Format("The controller could not start because the SMC terminated during startup with exit code ({0}).", integerToken0, stringToken0);
				case 17014:
					return string.Format("The controller could not start because a timeout occurred starting the SMC.", integerToken0, stringToken0);
				case 17015:
					return string.Format("The controller could not start because the service could not open shared memory.", integerToken0, stringToken0);
				case 17016:
					return string.Format("The controller could not start because the -G timer could not be created.", integerToken0, stringToken0);
				case 17017:
					return string.Format("The controller could not start because a task thread could not be created.", integerToken0, stringToken0);
				case 17018:
					return string.Format("The controller could not start because a task thread start event could not be created.", integerToken0, stringToken0);
				case 17019:
					return string.Format("There was an unhandled exception during controller startup or shutdown.", integerToken0, stringToken0);
				// 17020 to 17026 mirror the 17001 to 17005 pattern: initialization errors,
				// timeouts, starting, stopping and unexpected exit, here for the EtherCAT process
				// rather than the CTransformation process.
				case 17020:
					return string.Format("EtherCAT is not supported on the current controller configuration.", integerToken0, stringToken0);
				case 17021:
					return string.Format("The EtherCAT process errored during initialization.", integerToken0, stringToken0);
				case 17022:
					return string.Format("A timeout occurred during EtherCAT process initialization.", integerToken0, stringToken0);
				case 17023:
					return string.Format("An error occurred while starting the EtherCAT process.", integerToken0, stringToken0);
				case 17024:
					return string.Format("An error occurred while stopping the EtherCAT process.", integerToken0, stringToken0);
				case 17025:
					return string.Format("The EtherCAT process exited unexpectedly.", integerToken0, stringToken0);
				case 17026:
					return string.Format("The SMC could not establish communication with the EtherCAT process.", integerToken0, stringToken0);
				// Codes 18000 to 18003 report memory that could not be allocated. 18000 and 18003
				// return the same text, so only the number separates them.
				case 18000:
					return string.Format("Could not allocate memory for this controller operation.", integerToken0, stringToken0);
				case 18001:
					return string.Format("Could not allocate memory for data collection.", integerToken0, stringToken0);
				case 18002:
					return string.Format("Could not allocate memory for lookahead.", integerToken0, stringToken0);
				case 18003:
					return string.Format("Could not allocate memory for this controller operation.", integerToken0, stringToken0);
				// Codes 19000 to 19006 reject an operation because of the controller's current
				// state: shutting down, in or out of device configuration mode, running, not
				// running or resetting. None uses a token.
				case 19000:
					return string.Format("The controller is shutting down.", integerToken0, stringToken0);
				case 19001:
					return string.Format("This operation cannot be performed because the controller is in device configuration mode.", integerToken0, stringToken0);
				case 19002:
					return string.Format("This runtime parameter cannot be changed while the controller is running.", integerToken0, stringToken0);
				case 19003:
					return string.Format("This operation cannot be performed because the controller is running.", integerToken0, stringToken0);
				case 19004:
					return string.Format("This operation cannot be performed because the controller is not in device configuration mode.", integerToken0, stringToken0);
				case 19005:
					return string.Format("This operation cannot be performed because the controller is not running.", integerToken0, stringToken0);
				case 19006:
					return string.Format("This operation cannot be performed because the controller is resetting.", integerToken0, stringToken0);
				// Codes 20000 to 20006 concern dependent and dominant axes and move speeds. Only
				// 20004 embeds a value, the AeroScript line number.
				case 20000:
					return string.Format("This command can only be executed on dependent axes.", integerToken0, stringToken0);
				case 20001:
					return string.Format("This command can only be executed on dominant axes.", integerToken0, stringToken0);
				case 20002:
					return string.Format("Time-based ramping is not supported while velocity profiling occurs.", integerToken0, stringToken0);
				case 20003:
					return string.Format("One or more axes are required but there are no axes specified.", integerToken0, stringToken0);
				// The "#" before {0} is plain text, so with integerToken0 = 120 this returns "Too
				// many subinterval moves were encountered on AeroScript line #120.".
				case 20004:
					return string.Format("Too many subinterval moves were encountered on AeroScript line #{0}.", integerToken0, stringToken0);
				case 20005:
					return string.Format("The dependent move speed cannot be zero.", integerToken0, stringToken0);
				case 20006:
					return string.Format("The dominant move speed cannot be zero.", integerToken0, stringToken0);
				// Codes 21000 to 21023 share a prefix about loading or executing a C
				// transformation. Each names the step or C function that failed, such as
				// OnEnable() or OnSetup(), as fixed text; none takes a token, so the
				// transformation name is not shown.
				case 21000:
					return string.Format("Failed to load or execute a C transformation: A C transformation cannot be configured while it is enabled.", integerToken0, stringToken0);
				case 21001:
					return string.Format("Failed to load or execute a C transformation: The required C function was not implemented in the transformation.", integerToken0, stringToken0);
				case 21002:
					return string.Format("Failed to load or execute a C transformation: Failed to communicate with the CTransformation process.", integerToken0, stringToken0);
				case 21003:
					return string.Format("Failed to load or execute a C transformation: Too many axes were specified for the transformation.", integerToken0, stringToken0);
				case 21004:
					return string.Format("Failed to load or execute a C transformation: A C transformation cannot be enabled when the specified feature is in use.", integerToken0, stringToken0);
				case 21005:
					return string.Format("Failed to load or execute a C transformation: Failed to initialize communication with the CTransformation process.", integerToken0, stringToken0);
				case 21006:
					return string.Format("Failed to load or execute a C transformation: An internal error occurred while executing a C Transformation action.", integerToken0, stringToken0);
				case 21007:
					return string.Format("Failed to load or execute a C transformation: An error occurred while loading a C transformation.", integerToken0, stringToken0);
				case 21008:
					return string.Format("Failed to load or execute a C transformation: The specified name is not valid.", integerToken0, stringToken0);
				case 21009:
					return string.Format("Failed to load or execute a C transformation: The specified property string is an invalid length.", integerToken0, stringToken0);
				case 21010:
					return string.Format("Failed to load or execute a C transformation: A C transformation could not be loaded because loading is already in progress for another transformation.", integerToken0, stringToken0);
				case 21011:
					return string.Format("Failed to load or execute a C transformation: No transformation with the specified name exists.", integerToken0, stringToken0);
				case 21012:
					return string.Format("Failed to load or execute a C transformation: The OnDisable() C function returned an error.", integerToken0, stringToken0);
				case 21013:
					return string.Format("Failed to load or execute a C transformation: The OnEnable() C function returned an error.", integerToken0, stringToken0);
				case 21014:
					return string.Format("Failed to load or execute a C transformation: The OnForward() C function returned an error.", integerToken0, stringToken0);
				case 21015:
					return string.Format("Failed to load or execute a C transformation: The OnGetProperty() C function returned an error.", integerToken0, stringToken0);
				case 21016:
					return string.Format("Failed to load or execute a C transformation: The OnInverse() C function returned an error.", integerToken0, stringToken0);
				// 21017, 21020, 21021 and 21022 describe failures during loading, while 21012 to
				// 21019 describe errors returned by the named C functions during execution.
				case 21017:
					return string.Format("Failed to load or execute a C transformation: A C transformation could not be loaded because the OnInverse() C function was unimplemented.", integerToken0, stringToken0);
				case 21018:
					return string.Format("Failed to load or execute a C transformation: The OnRequest() C function returned an error.", integerToken0, stringToken0);
				case 21019:
					return string.Format("Failed to load or execute a C transformation: The OnSetProperty() C function returned an error.", integerToken0, stringToken0);
				case 21020:
					return string.Format("Failed to load or execute a C transformation: A C transformation could not be loaded because the OnSetProperty() returned an error.", integerToken0, stringToken0);
				case 21021:
					return string.Format("Failed to load or execute a C transformation: A C transformation could not be loaded because its configuration specifies a Property and the OnSetProperty() C function was unimplemented.", integerToken0, stringToken0);
				case 21022:
					return string.Format("Failed to load or execute a C transformation: A C transformation could not be loaded because the OnSetup() returned an error.", integerToken0, stringToken0);
				case 21023:
					return string.Format("Failed to load or execute a C transformation: An error occurred in the CTransformation process while unloading a transformation from memory.", integerToken0, stringToken0);
				// Codes 22000 to 22013 cover parsing or loading the C Transformation
				// configuration. 22002, 22007 and 22010 insert the string token inside '(...)' and
				// 22006 and 22012 insert the integer token inside parentheses as a limit.
				case 22000:
					return string.Format("Failed to parse or load the C Transformation configuration: The configuration file is in an invalid state.", integerToken0, stringToken0);
				case 22001:
					return string.Format("Failed to parse or load the C Transformation configuration: The configuration file is missing an element.", integerToken0, stringToken0);
				// With stringToken0 = "Z" the axis appears as '(Z)', so the result contains "The
				// specified Axis '(Z)' is in an invalid format...". A null string token gives
				// '()'.
				case 22002:
					return string.Format("Failed to parse or load the C Transformation configuration: The specified Axis '({1})' is in an invalid format or the index is out of bounds. An axis must be specified as an integer and be a supported Axis index.", integerToken0, stringToken0);
				case 22003:
					return string.Format("Failed to parse or load the C Transformation configuration: A FileName in the configuration file is not valid.", integerToken0, stringToken0);
				case 22004:
					return string.Format("Failed to parse or load the C Transformation configuration: A ConfigurationName in the configuration file is not valid.", integerToken0, stringToken0);
				case 22005:
					return string.Format("Failed to parse or load the C Transformation configuration: The property name specified in the configuration file is invalid.", integerToken0, stringToken0);
				// The integer token is the limit reported: with integerToken0 = 8 the text ends in
				// "exceeded the limit of (8) configurations.". 22012 follows the same pattern for
				// the property limit.
				case 22006:
					return string.Format("Failed to parse or load the C Transformation configuration: The number of transformation configurations set to load has exceeded the limit of ({0}) configurations.", integerToken0, stringToken0);
				// 22007 and 22010 both report a duplicated name taken from the string token: 22007
				// for transformation configurations and 22010 for properties within one
				// configuration. With "Foo" each shows '(Foo)'.
				case 22007:
					return string.Format("Failed to parse or load the C Transformation configuration: Multiple transformation configurations have the name '({1})'.", integerToken0, stringToken0);
				case 22008:
					return string.Format("Failed to parse or load the C Transformation configuration: A specified ConfigurationName is too long.", integerToken0, stringToken0);
				case 22009:
					return string.Format("Failed to parse or load the C Transformation configuration: No match for the specified FileName was found in the configuration file.", integerToken0, stringToken0);
				case 22010:
					return string.Format("Failed to parse or load the C Transformation configuration: Multiple properties in a transformation configuration have the name '({1})'.", integerToken0, stringToken0);
				case 22011:
					return string.Format("Failed to parse or load the C Transformation configuration: Failure occurred while generating the C Transformation library files.", integerToken0, stringToken0);
				case 22012:
					return string.Format("Failed to parse or load the C Transformation configuration: The number of specified properties for the transformation configuration has exceeded the limit of ({0}) properties.", integerToken0, stringToken0);
				case 22013:
					return string.Format("Failed to parse or load the C Transformation configuration: Failure occurred with the digital signature library.", integerToken0, stringToken0);
				// Codes 23000 to 23008 concern cutter radius compensation. 23000 to 23002 are
				// internal failures, 23003 to 23006 concern axes, state and arc intersection, and
				// 23007 and 23008 show the AeroScript line number.
				case 23000:
					return string.Format("Internal arc intersection failure.", integerToken0, stringToken0);
				case 23001:
					return string.Format("Internal arc readjustment failure.", integerToken0, stringToken0);
				case 23002:
					return string.Format("Internal cutter radius double check failure.", integerToken0, stringToken0);
				case 23003:
					return string.Format("This specified axis is not a valid axis for cutter compensation.", integerToken0, stringToken0);
				case 23004:
					return string.Format("This cutter compensation command is not valid in the current controller state.", integerToken0, stringToken0);
				case 23005:
					return string.Format("Cutter offset compensation is already active.", integerToken0, stringToken0);
				case 23006:
					return string.Format("After cutter radius compensation completed, the arcs do not intersect.", integerToken0, stringToken0);
				// 23007 and 23008 both take the line number as {0}: with integerToken0 = 14 the
				// text ends in "on AeroScript line #14.". They differ only in naming the curve or
				// the shape of the part.
				case 23007:
					return string.Format("The radius of the cutting tool is too large for the curve on AeroScript line #{0}.", integerToken0, stringToken0);
				case 23008:
					return string.Format("The radius of the cutting tool is too large for the shape of the part on AeroScript line #{0}.", integerToken0, stringToken0);
				// Codes 24000 to 24019 concern data collection: conflicts with running collection
				// or DriveArrayReadFast, sample timing, memory, signals, records, samples and
				// trigger settings. No entry here uses a token.
				case 24000:
					return string.Format("This operation cannot be performed while data collection is in progress.", integerToken0, stringToken0);
				case 24001:
					return string.Format("Data collection cannot start while the DriveArrayReadFast command is executing.", integerToken0, stringToken0);
				case 24002:
					return string.Format("Cannot get continuous data points when snapshot data collection is in progress.", integerToken0, stringToken0);
				case 24003:
					return string.Format("Cannot get snapshot data points when continuous data collection is in progress.", integerToken0, stringToken0);
				// The figure 0.050 milliseconds is part of the literal text. The period inside it
				// is not a placeholder, so string.Format leaves it as written.
				case 24004:
					return string.Format("A sample time or period of less than 0.050 milliseconds cannot be used to collect continuous data.", integerToken0, stringToken0);
				case 24005:
					return string.Format("Too many extended axis items are configured for continuous data collection.", integerToken0, stringToken0);
				case 24006:
					return string.Format("Too many data signals and data points are configured and there is not enough memory to collect the data.", integerToken0, stringToken0);
				case 24007:
					return string.Format("This command cannot execute because data collection is already in progress.", integerToken0, stringToken0);
				case 24008:
					return string.Format("The HyperWire device cannot collect the specified number of data signals.", integerToken0, stringToken0);
				case 24009:
					return string.Format("The HyperWire device does not have enough memory to collect the specified number of data signals.", integerToken0, stringToken0);
				case 24010:
					return string.Format("A timeout occurred while retrieving initial data samples from the SMC.", integerToken0, stringToken0);
				case 24011:
					return string.Format("The specified data signal does not exist.", integerToken0, stringToken0);
				case 24012:
					return string.Format("The HyperWire device did not return a valid data collection response.", integerToken0, stringToken0);
				case 24013:
					return string.Format("An invalid number of data collection records was requested.", integerToken0, stringToken0);
				case 24014:
					return string.Format("An invalid number of data collection samples was requested.", integerToken0, stringToken0);
				case 24015:
					return string.Format("The specified number of data collection points to get is greater than the number of points collected.", integerToken0, stringToken0);
				case 24016:
					return string.Format("The specified data collection sample time or period is not a valid value.", integerToken0, stringToken0);
				case 24017:
					return string.Format("The specified data collection trigger type is not valid.", integerToken0, stringToken0);
				case 24018:
					return string.Format("The specified data collection trigger mode is not valid.", integerToken0, stringToken0);
				case 24019:
					return string.Format("Data collection has not been configured.", integerToken0, stringToken0);
				// 25000 and 25001 describe the distance logging file; 26000 to 26018 describe
				// HyperWire devices and the motion bus, covering firmware compatibility, device
				// identity, timeouts and authorization. None of these texts uses a token.
				case 25000:
					return string.Format("The distance logging file is not formatted correctly.", integerToken0, stringToken0);
				case 25001:
					return string.Format("The controller cannot open the distance logging file.", integerToken0, stringToken0);
				case 26000:
					return string.Format("The HyperWire interface has incompatible firmware. You must run Machine Setup to update the HyperWire interface firmware.", integerToken0, stringToken0);
				case 26001:
					return string.Format("One or more HyperWire devices have incompatible firmware. You must run Machine Setup to update the device firmware.", integerToken0, stringToken0);
				case 26002:
					return string.Format("An incorrect device number setting was returned from a HyperWire device.", integerToken0, stringToken0);
				case 26003:
					return string.Format("The controller cannot start because an unknown device is on the HyperWire motion bus.", integerToken0, stringToken0);
				case 26004:
					return string.Format("The controller cannot start because an unidentified device is on the HyperWire motion bus.", integerToken0, stringToken0);
				case 26005:
					return string.Format("One or more HyperWire devices do not have Automation1 firmware.", integerToken0, stringToken0);
				case 26006:
					return string.Format("One or more HyperWire devices are no longer supported by this version of software.", integerToken0, stringToken0);
				case 26007:
					return string.Format("A timeout occurred waiting for data from a HyperWire device.", integerToken0, stringToken0);
				case 26008:
					return string.Format("A timeout occurred waiting for a response from a HyperWire device.", integerToken0, stringToken0);
				case 26009:
					return string.Format("The controller cannot start because one or more HyperWire devices have duplicate channel numbers.", integerToken0, stringToken0);
				// 26010 returns the same text as 99003, so the authorization message alone does
				// not show which of the two codes was raised.
				case 26010:
					return string.Format("You are not authorized to perform this operation.", integerToken0, stringToken0);
				case 26011:
					return string.Format("A timeout occurred while waiting for an isochronous receive event from all devices.", integerToken0, stringToken0);
				case 26012:
					return string.Format("A timeout occurred during the initial isochronous transmit event.", integerToken0, stringToken0);
				case 26013:
					return string.Format("The controller stopped because one or more HyperWire devices stopped communicating.", integerToken0, stringToken0);
				case 26014:
					return string.Format("A HyperWire card was not detected. Only virtual execution is available.", integerToken0, stringToken0);
				case 26015:
					return string.Format("No devices were found on the HyperWire motion bus. Make sure that all devices are powered on. Then make sure the HyperWire cables are connected.", integerToken0, stringToken0);
				case 26016:
					return string.Format("The SMC could not set the isochronous transmit event.", integerToken0, stringToken0);
				case 26017:
					return string.Format("A timeout occurred waiting for the drive to finish programming flash.", integerToken0, stringToken0);
				case 26018:
					return string.Format("The drive-based controller does not support one or more connected GL4 or XL4s HyperWire devices.", integerToken0, stringToken0);
				// 27000 and 27001 concern the execution queue and 28000 to 28002 concern
				// authorization of calibration files and devices for this controller. Neither
				// block embeds a value.
				case 27000:
					return string.Format("An error occurred in the execution queue: The controller is unable to modify the execution queue while profiling.", integerToken0, stringToken0);
				case 27001:
					return string.Format("An error occurred in the execution queue: An execution queue starvation was detected.", integerToken0, stringToken0);
				case 28000:
					return string.Format("This controller is not authorized to use the specified 1D calibration file.", integerToken0, stringToken0);
				case 28001:
					return string.Format("This controller is not authorized to use the specified 2D calibration file.", integerToken0, stringToken0);
				case 28002:
					return string.Format("One or more HyperWire devices are not authorized for this controller.", integerToken0, stringToken0);
				// Codes 29000 to 29018 describe Fieldbus errors. 29000, 29009, 29010 and 29012
				// place the integer token in parentheses; with integerToken0 = 7, 29000 returns
				// "Fieldbus Driver Error Code: (7)", with no closing period.
				case 29000:
					return string.Format("Fieldbus Driver Error Code: ({0})", integerToken0, stringToken0);
				case 29001:
					return string.Format("A Fieldbus error has occurred: An invalid fieldbus handle was used.", integerToken0, stringToken0);
				case 29002:
					return string.Format("A Fieldbus error has occurred: The PCI device reported an invalid base address.", integerToken0, stringToken0);
				case 29003:
					return string.Format("An invalid argument was specified: An invalid type cast was specified.", integerToken0, stringToken0);
				case 29004:
					return string.Format("A Fieldbus error has occurred: Failed to create the fieldbus log file.", integerToken0, stringToken0);
				case 29005:
					return string.Format("A Fieldbus error has occurred: A timeout occurred while waiting for the INtime network stack to be ready.", integerToken0, stringToken0);
				case 29006:
					return string.Format("A Fieldbus error has occurred: The requested data is out of bounds.", integerToken0, stringToken0);
				case 29007:
					return string.Format("A Fieldbus error has occurred: Failed to find the configured Fieldbus PCI device.", integerToken0, stringToken0);
				case 29008:
					return string.Format("A Fieldbus error has occurred: Failed to create the Fieldbus polling thread.", integerToken0, stringToken0);
				case 29009:
					return string.Format("An error has occurred when sending a command to the Fieldbus process: ({0})", integerToken0, stringToken0);
				case 29010:
					return string.Format("An error has occurred when connecting to the Fieldbus process: ({0})", integerToken0, stringToken0);
				case 29011:
					return string.Format("An error has occurred when processing the Fieldbus data on the SMC.", integerToken0, stringToken0);
				// Like 29009 and 29010, this shows only the integer token: ResolveMessage(29012,
				// 11, "x") returns "A Winsock error occurred: (11)" and does not use "x".
				case 29012:
					return string.Format("A Winsock error occurred: ({0})", integerToken0, stringToken0);
				case 29013:
					return string.Format("A Fieldbus error has occurred: An unexpected failure occurred when starting the Fieldbus process.", integerToken0, stringToken0);
				case 29014:
					return string.Format("A Fieldbus error has occurred: The number of fieldbus cards configured has exceeded the maximum.", integerToken0, stringToken0);
				// 29015 to 29018 share a prefix about accessing Fieldbus variables. The texts are
				// returned as written, with no token, whether or not they end in a period.
				case 29015:
					return string.Format("An error has occurred when accessing the Fieldbus variables: The requested Fieldbus data address is out of bounds", integerToken0, stringToken0);
				case 29016:
					return string.Format("An error has occurred when accessing the Fieldbus variables: Fieldbus inputs are read-only.", integerToken0, stringToken0);
				case 29017:
					return string.Format("An error has occurred when accessing the Fieldbus variables: The requested Fieldbus card ID number is invalid", integerToken0, stringToken0);
				case 29018:
					return string.Format("An error has occurred when accessing the Fieldbus variables: The requested Fieldbus data memory has not been allocated", integerToken0, stringToken0);
				// Codes 30000 to 30005 describe file access from AeroScript: handles, denied
				// access, offsets, short reads and commands that only suit binary or text files.
				// None takes a token.
				case 30000:
					return string.Format("The specified file handle is not a valid file.", integerToken0, stringToken0);
				case 30001:
					return string.Format("Access to the file is denied: Unable to access the specified file.", integerToken0, stringToken0);
				case 30002:
					return string.Format("The specified offset is larger than the size of the open file.", integerToken0, stringToken0);
				case 30003:
					return string.Format("The data read from file is too small for the given data type.", integerToken0, stringToken0);
				case 30004:
					return string.Format("This command cannot be used with a file opened with the FileOpenBinary command.", integerToken0, stringToken0);
				case 30005:
					return string.Format("This command cannot be used with a file opened with the FileOpenText command.", integerToken0, stringToken0);
				// Codes 31000 to 31021 cover loading firmware onto HyperWire devices, as opposed
				// to the card itself in 12000 to 12013. Only 31021 embeds the string token.
				case 31000:
					return string.Format("Could not allocate memory to load HyperWire device firmware.", integerToken0, stringToken0);
				case 31001:
					return string.Format("A firmware loading error occurred: One or more firmware images have an incorrect controller family specified.", integerToken0, stringToken0);
				case 31002:
					return string.Format("A firmware loading error occurred: The load file contains an incorrect CRC.", integerToken0, stringToken0);
				case 31003:
					return string.Format("A firmware loading error occurred: One or more firmware images have an incorrect CRC.", integerToken0, stringToken0);
				case 31004:
					return string.Format("A firmware loading error occurred: One or more firmware images have a size that is not aligned correctly.", integerToken0, stringToken0);
				case 31005:
					return string.Format("A firmware loading error occurred: A CRC checksum error occurred during data transmission.", integerToken0, stringToken0);
				case 31006:
					return string.Format("A firmware loading error occurred: An error occurred while the controller tried to read the load file.", integerToken0, stringToken0);
				case 31007:
					return string.Format("A firmware loading error occurred: An error occurred while erasing the flash memory.", integerToken0, stringToken0);
				case 31008:
					return string.Format("A firmware loading error occurred: An error occurred while programming the flash memory.", integerToken0, stringToken0);
				case 31009:
					return string.Format("A firmware loading error occurred: The load file has headers that are not formatted correctly.", integerToken0, stringToken0);
				case 31010:
					return string.Format("A firmware loading error occurred: One or more firmware images have a header that is not formatted correctly.", integerToken0, stringToken0);
				case 31011:
					return string.Format("A firmware loading error occurred: A required firmware image does not exist in the load file.", integerToken0, stringToken0);
				case 31012:
					return string.Format("No HyperWire card is configured to load firmware.", integerToken0, stringToken0);
				case 31013:
					return string.Format("One or more HyperWire devices are not authorized to use this firmware file.", integerToken0, stringToken0);
				case 31014:
					return string.Format("Cannot load firmware because an unknown or unsupported device is on the HyperWire motion bus.", integerToken0, stringToken0);
				case 31015:
					return string.Format("A firmware loading error occurred: One or more devices reported an incorrect controller family.", integerToken0, stringToken0);
				case 31016:
					return string.Format("One or more HyperWire devices do not support this firmware version.", integerToken0, stringToken0);
				case 31017:
					return string.Format("One or more HyperWire devices have an obsolete hardware version.", integerToken0, stringToken0);
				case 31018:
					return string.Format("The firmware file is not compatible with Automation1.", integerToken0, stringToken0);
				case 31019:
					return string.Format("A firmware loading error occurred: Drive-based controller firmware cannot be loaded through this interface.", integerToken0, stringToken0);
				case 31020:
					return string.Format("A firmware loading error occurred: Only a single drive-based controller should be present at once.", integerToken0, stringToken0);
				// {1} follows a colon with no closing period: ResolveMessage(31021, 0, "read
				// failed") returns "A file operation failed while loading drive-based controller
				// firmware: read failed". A null token leaves the text ending in ": ".
				case 31021:
					return string.Format("A file operation failed while loading drive-based controller firmware: {1}", integerToken0, stringToken0);
				// Codes 32000 to 32009 concern galvo axes, laser delays, marking on the fly and
				// wobble, and 33000 to 33003 concern galvo calibration and power correction
				// tables. The trajectory rates in the texts are literal and nothing here checks
				// them.
				case 32000:
					return string.Format("This feature is only available on the GL4 HyperWire device.", integerToken0, stringToken0);
				case 32001:
					return string.Format("A negative delay from GalvoConfigureLaserDelays can only be used at trajectory rates of 1 kHz or greater.", integerToken0, stringToken0);
				case 32002:
					return string.Format("The specified delay from GalvoConfigureLaserDelays can be used only at trajectory rates of 2 kHz or greater.", integerToken0, stringToken0);
				case 32003:
					return string.Format("The specified delay from GalvoConfigureLaserDelays cannot be used when IFOV is enabled.", integerToken0, stringToken0);
				case 32004:
					return string.Format("The specified delay from GalvoConfigureLaserDelays requires you to use the automatic laser mode.", integerToken0, stringToken0);
				case 32005:
					return string.Format("The MotorType parameter is incorrectly configured on one or more galvo axes.", integerToken0, stringToken0);
				case 32006:
					return string.Format("The MotorType parameter is set to Galvo on a device that does not support galvo axes.", integerToken0, stringToken0);
				case 32007:
					return string.Format("This command cannot execute while marking on the fly is active.", integerToken0, stringToken0);
				case 32008:
					return string.Format("A valid galvo axis must be specified.", integerToken0, stringToken0);
				case 32009:
					return string.Format("You must execute the GalvoWobbleSetConfiguration command before you execute the GalvoWobbleOn command.", integerToken0, stringToken0);
				case 33000:
					return string.Format("Could not allocate memory for the Galvo calibration table or power correction table.", integerToken0, stringToken0);
				case 33001:
					return string.Format("The Galvo calibration table or power correction table is too small.", integerToken0, stringToken0);
				case 33002:
					return string.Format("The Galvo calibration table or power correction table is for a different HyperWire device.", integerToken0, stringToken0);
				case 33003:
					return string.Format("The Galvo calibration table or power correction table is not allocated.", integerToken0, stringToken0);
				// Codes 34000 to 34013 state gantry configuration rules, and 35000 a gantry offset
				// rule. Parameter names such as GantryAxisMask are part of the literal text, not
				// inserted tokens, so renaming a parameter means editing these texts.
				case 34000:
					return string.Format("A gantry cannot span across two different HyperWire chains.", integerToken0, stringToken0);
				case 34001:
					return string.Format("A gantry must consist of two HyperWire axes or two virtual axes.", integerToken0, stringToken0);
				case 34002:
					return string.Format("A gantry is using an unsupported drive.", integerToken0, stringToken0);
				case 34003:
					return string.Format("A gantry has an invalid MotorType parameter value.", integerToken0, stringToken0);
				case 34004:
					return string.Format("The GantryAxisMask parameter value must contain exactly two axes.", integerToken0, stringToken0);
				case 34005:
					return string.Format("The GantryAxisMask parameter value must contain only the axes belonging to the gantry.", integerToken0, stringToken0);
				case 34006:
					return string.Format("The GantryAxisMask parameter value must be identical on both gantry axes.", integerToken0, stringToken0);
				case 34007:
					return string.Format("The GantryLogicalType parameter value must be different on each gantry axis.", integerToken0, stringToken0);
				case 34008:
					return string.Format("The GantryMechanicalDesign parameter value must be identical on both gantry axes.", integerToken0, stringToken0);
				case 34009:
					return string.Format("The GantryFeedbackSeparation parameter must be greater than 0 on the gantry R axis and must be 0 on the gantry Theta axis.", integerToken0, stringToken0);
				case 34010:
					return string.Format("The GantryMisalignmentThreshold parameter must be 0 on the gantry R axis.", integerToken0, stringToken0);
				case 34011:
					return string.Format("A theta axis on a rigid gantry cannot be configured with a Trajectory Delay Filter, Trajectory FIR Filter, Trajectory IIR Filter, or Command Shaper active.", integerToken0, stringToken0);
				case 34012:
					return string.Format("The HomeType parameter value must be identical on both gantry axes.", integerToken0, stringToken0);
				case 34013:
					return string.Format("The FaultMask, FaultMaskDecel, FaultMaskDisable, and FaultMaskDisableDelay parameters must be identical on both gantry axes.", integerToken0, stringToken0);
				case 35000:
					return string.Format("The HomeOffset or PrimaryAbsoluteFeedbackOffset configuration violates the GantryMisalignmentThreshold parameter.", integerToken0, stringToken0);
				// 36000 and 36001 concern GCode validity and 37000 to 37004 concern which move
				// commands accept circular offsets. None of these texts carries a value.
				case 36000:
					return string.Format("The specified GCode is not complete.", integerToken0, stringToken0);
				case 36001:
					return string.Format("The specified GCode is not valid.", integerToken0, stringToken0);
				case 37000:
					return string.Format("A MoveLinear or G1 command is required to execute this command.", integerToken0, stringToken0);
				case 37001:
					return string.Format("Modal G1, G2, and G3 is not supported in a multiple move command.", integerToken0, stringToken0);
				case 37002:
					return string.Format("Circular offsets are not allowed when using G1 or MoveLinear commands.", integerToken0, stringToken0);
				case 37003:
					return string.Format("Circular offsets are not allowed when using G0 or MoveRapid commands.", integerToken0, stringToken0);
				case 37004:
					return string.Format("Circular offsets were not specified to a G2 or G3 command.", integerToken0, stringToken0);
				// 38000 and 38001 concern gearing leader axes and 39000 to 39009 concern selecting
				// and configuring the HyperWire card in the PC. No entry takes a token.
				case 38000:
					return string.Format("An axis cannot be configured as its own gearing leader axis.", integerToken0, stringToken0);
				case 38001:
					return string.Format("The specified axis is not a valid gearing leader axis.", integerToken0, stringToken0);
				case 39000:
					return string.Format("More than one HyperWire card was found. A specific HyperWire card must be configured.", integerToken0, stringToken0);
				case 39001:
					return string.Format("A specific HyperWire card must be configured.", integerToken0, stringToken0);
				case 39002:
					return string.Format("A HyperWire card was not found in the PC.", integerToken0, stringToken0);
				case 39003:
					return string.Format("The configured HyperWire card is not set up to be used by Automation1.", integerToken0, stringToken0);
				case 39004:
					return string.Format("The specific card configuration is not valid.", integerToken0, stringToken0);
				case 39005:
					return string.Format("The specific HyperWire card configuration is missing.", integerToken0, stringToken0);
				case 39006:
					return string.Format("The configured HyperWire card was not found in the PC.", integerToken0, stringToken0);
				case 39007:
					return string.Format("The configured HyperWire card was not found in the PC or it is not usable.", integerToken0, stringToken0);
				case 39008:
					return string.Format("The HyperWire card selection mode is invalid.", integerToken0, stringToken0);
				case 39009:
					return string.Format("The HyperWire card selection mode is missing.", integerToken0, stringToken0);
				// Codes 40000 to 40010 share a prefix about HyperWire communication and name the
				// failing step, such as packet size, enumeration or node position. None embeds a
				// token, so packet sizes or node numbers are not shown.
				case 40000:
					return string.Format("An error occurred during HyperWire communication: The controller did not receive an asynchronous response packet.", integerToken0, stringToken0);
				case 40001:
					return string.Format("An error occurred during HyperWire communication: The controller received an asynchronous response packet that is too large.", integerToken0, stringToken0);
				case 40002:
					return string.Format("An error occurred during HyperWire communication: The controller tried to send an asynchronous communication packet that is too large.", integerToken0, stringToken0);
				case 40003:
					return string.Format("An error occurred during HyperWire communication: A timeout occurred while waiting for the network reset to occur.", integerToken0, stringToken0);
				case 40004:
					return string.Format("An error occurred during HyperWire communication: The controller received an asynchronous response packet that is empty.", integerToken0, stringToken0);
				case 40005:
					return string.Format("An error occurred during HyperWire communication: The device cannot identify an asynchronous command.", integerToken0, stringToken0);
				case 40006:
					return string.Format("An error occurred during HyperWire communication: The controller tried to send an asynchronous command to an invalid node.", integerToken0, stringToken0);
				case 40007:
					return string.Format("An error occurred during HyperWire communication: The communication channel of the device is out of bounds.", integerToken0, stringToken0);
				case 40008:
					return string.Format("An error occurred during HyperWire communication: The controller tried to send an asynchronous command during an invalid communication state.", integerToken0, stringToken0);
				case 40009:
					return string.Format("An error occurred during HyperWire communication: The controller did not receive an enumeration response packet.", integerToken0, stringToken0);
				case 40010:
					return string.Format("An error occurred during HyperWire communication: The HyperWire interface detected that it is not the first node on the chain.", integerToken0, stringToken0);
				// 41000 to 41002 concern HyperWire communication configuration and 42000 to 42002
				// concern XR3 backplane and channel configuration and the device count on a port.
				// No token is used.
				case 41000:
					return string.Format("HyperWire communication has not been configured.", integerToken0, stringToken0);
				case 41001:
					return string.Format("Invalid HyperWire communication configuration: The communication mode is not valid.", integerToken0, stringToken0);
				case 41002:
					return string.Format("Invalid HyperWire communication configuration: The communication mode has not been specified.", integerToken0, stringToken0);
				case 42000:
					return string.Format("An XR3 backplane configuration is not valid.", integerToken0, stringToken0);
				case 42001:
					return string.Format("An XR3 channel configuration is not valid.", integerToken0, stringToken0);
				case 42002:
					return string.Format("Too many HyperWire devices are on the same HyperWire interface port.", integerToken0, stringToken0);
				// Codes 43000 to 43023 concern Infinite Field of View. Several pairs return
				// identical texts, namely 43002 and 43012, 43003 and 43013, 43004 and 43015, 43005
				// and 43017, 43006 and 43018, and 43022 and 43023, so within these pairs only the
				// number tells the codes apart.
				case 43000:
					return string.Format("An Infinite Field of View error occurred: The operation cannot be done because IFOV is active.", integerToken0, stringToken0);
				case 43001:
					return string.Format("The configured axes for IFOV are not valid.", integerToken0, stringToken0);
				case 43002:
					return string.Format("An Infinite Field of View error occurred: The IFOV encoder scaling is not valid.", integerToken0, stringToken0);
				case 43003:
					return string.Format("An Infinite Field of View error occurred: The IFOV size must be greater than 0.", integerToken0, stringToken0);
				case 43004:
					return string.Format("An Infinite Field of View error occurred: The search time is not valid.", integerToken0, stringToken0);
				case 43005:
					return string.Format("An Infinite Field of View error occurred: The tracking acceleration must be greater than 0.", integerToken0, stringToken0);
				case 43006:
					return string.Format("An Infinite Field of View error occurred: The tracking speed must be greater than 0.", integerToken0, stringToken0);
				case 43007:
					return string.Format("An Infinite Field of View error occurred: The granularity time is not valid.", integerToken0, stringToken0);
				case 43008:
					return string.Format("An Infinite Field of View error occurred: An internal configuration error occurred.", integerToken0, stringToken0);
				case 43009:
					return string.Format("The specified axis index is not valid for IFOV.", integerToken0, stringToken0);
				case 43010:
					return string.Format("An Infinite Field of View error occurred: The IFOV configuration must have two galvo axes and two servo axes.", integerToken0, stringToken0);
				case 43011:
					return string.Format("An Infinite Field of View error occurred: The IFOV axis pair number must be 0 or 1.", integerToken0, stringToken0);
				case 43012:
					return string.Format("An Infinite Field of View error occurred: The IFOV encoder scaling is not valid.", integerToken0, stringToken0);
				case 43013:
					return string.Format("An Infinite Field of View error occurred: The IFOV size must be greater than 0.", integerToken0, stringToken0);
				case 43014:
					return string.Format("An Infinite Field of View error occurred: A valid galvo axis must be specified.", integerToken0, stringToken0);
				case 43015:
					return string.Format("An Infinite Field of View error occurred: The search time is not valid.", integerToken0, stringToken0);
				case 43016:
					return string.Format("An Infinite Field of View error occurred: A valid servo axis must be specified.", integerToken0, stringToken0);
				case 43017:
					return string.Format("An Infinite Field of View error occurred: The tracking acceleration must be greater than 0.", integerToken0, stringToken0);
				case 43018:
					return string.Format("An Infinite Field of View error occurred: The tracking speed must be greater than 0.", integerToken0, stringToken0);
				case 43019:
					return string.Format("An Infinite Field of View error occurred: The commanded motion exceeds the IFOV tracking speed.", integerToken0, stringToken0);
				case 43020:
					return string.Format("An Infinite Field of View error occurred: The operation cannot be done because no IFOV configurations are available.", integerToken0, stringToken0);
				case 43021:
					return string.Format("An Infinite Field of View error occurred: One or more of the axes in the move cannot be commanded because IFOV is enabled.", integerToken0, stringToken0);
				case 43022:
					return string.Format("An Infinite Field of View error occurred: A maximum of six axes can be commanded with IFOV.", integerToken0, stringToken0);
				case 43023:
					return string.Format("An Infinite Field of View error occurred: A maximum of six axes can be commanded with IFOV.", integerToken0, stringToken0);
				// 44000, 45000 and 46000 are single-entry blocks about immediate commands,
				// internal arguments and return types, and 47000 to 47004 describe I/O numbers,
				// types and values. None uses a token.
				case 44000:
					return string.Format("This command cannot be executed during an immediate command or synchronized function call.", integerToken0, stringToken0);
				case 45000:
					return string.Format("An internal argument was not valid or out of range.", integerToken0, stringToken0);
				case 46000:
					return string.Format("The specified return type is not valid.", integerToken0, stringToken0);
				case 47000:
					return string.Format("The specified I/O input number is not valid.", integerToken0, stringToken0);
				case 47001:
					return string.Format("The specified I/O input type is not valid.", integerToken0, stringToken0);
				case 47002:
					return string.Format("The specified I/O output number is not valid.", integerToken0, stringToken0);
				case 47003:
					return string.Format("The specified value for the I/O is out of range.", integerToken0, stringToken0);
				case 47004:
					return string.Format("You must specify an input or output type.", integerToken0, stringToken0);
				// Codes 48000 to 48003 describe joystick configuration and the interlock input.
				// The axis or group numbers involved are not part of the message.
				case 48000:
					return string.Format("The specified number of joystick motion axes is too many.", integerToken0, stringToken0);
				case 48001:
					return string.Format("The joystick interlock input is open.", integerToken0, stringToken0);
				case 48002:
					return string.Format("The specified joystick axis group is not valid.", integerToken0, stringToken0);
				case 48003:
					return string.Format("No joystick groups have been specified.", integerToken0, stringToken0);
				// 49000 to 49004 all return the same text, also shared by 61002. Because the
				// message is the same for all six, a caller that needs the exact condition must
				// keep the code.
				case 49000:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				case 49001:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				case 49002:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				case 49003:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				case 49004:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				// Codes 50000 to 50004 concern licensing and activation. The five-axis threshold
				// in 50000 is literal text; nothing here counts axes.
				case 50000:
					return string.Format("This controller is not authorized to execute coordinated motion with five or more axes.", integerToken0, stringToken0);
				case 50001:
					return string.Format("Could not determine the license or activation status of Automation1-iSMC.", integerToken0, stringToken0);
				case 50002:
					return string.Format("The controller cannot start because Automation1-iSMC has not been activated. You must activate the software before using.", integerToken0, stringToken0);
				case 50003:
					return string.Format("There are too many HyperWire axes connected to this controller. This controller is not licensed to control this many axes.", integerToken0, stringToken0);
				case 50004:
					return string.Format("The controller failed to perform this controller activation operation.", integerToken0, stringToken0);
				// The "#" is plain text before {0}, so with integerToken0 = 37 this returns
				// "...MaxLookaheadMoves parameter value was exceeded on AeroScript line #37.".
				case 51000:
					return string.Format("Lookahead was aborted because the MaxLookaheadMoves parameter value was exceeded on AeroScript line #{0}.", integerToken0, stringToken0);
				// 52000 to 52003 describe arithmetic errors and 53000 to 53005 describe matrix
				// transformations, including the axis counts required by RotateI, RotateJ, RotateK
				// and Translate, stated as fixed text.
				case 52000:
					return string.Format("Cannot divide by zero.", integerToken0, stringToken0);
				case 52001:
					return string.Format("The specified argument is out of range for this mathmatical operation.", integerToken0, stringToken0);
				case 52002:
					return string.Format("The specified integer is too large for this operation.", integerToken0, stringToken0);
				case 52003:
					return string.Format("An error occurred in a mathematical operation.", integerToken0, stringToken0);
				case 53000:
					return string.Format("A matrix transformation cannot be configured while it is enabled.", integerToken0, stringToken0);
				case 53001:
					return string.Format("The specified matrix handle is not valid.", integerToken0, stringToken0);
				case 53002:
					return string.Format("The specified matrix index does not exist.", integerToken0, stringToken0);
				case 53003:
					return string.Format("Transformations using RotateI and RotateJ require 3 output axes. Transformations using RotateK require at least 2 output axes. Transformations using Translate require input and output axes for each non-zero translate argument.", integerToken0, stringToken0);
				case 53004:
					return string.Format("The number of matrices has exceeded the maximum limit for a single transformation.", integerToken0, stringToken0);
				case 53005:
					return string.Format("This command cannot be execute on a matrix transformation that has not been configured.", integerToken0, stringToken0);
				// 54000 and 54001 report moves that were aborted or could not complete. 55000 to
				// 55015 each reject a command because of one axis or feature state, named in the
				// text, such as homing, feedhold, normalcy or spindle activity.
				case 54000:
					return string.Format("This move command was stopped due to an abort command.", integerToken0, stringToken0);
				case 54001:
					return string.Format("The enable alignment move could not be completed.", integerToken0, stringToken0);
				case 55000:
					return string.Format("This command cannot execute while the axis is performing drive motion.", integerToken0, stringToken0);
				case 55001:
					return string.Format("This command cannot execute while the axis is enabling.", integerToken0, stringToken0);
				case 55002:
					return string.Format("This command cannot execute while the axis is homing.", integerToken0, stringToken0);
				case 55003:
					return string.Format("This command cannot execute while the axis is moving.", integerToken0, stringToken0);
				case 55004:
					return string.Format("This command cannot execute while the axis is profiling.", integerToken0, stringToken0);
				case 55005:
					return string.Format("This command cannot execute while the axis is performing asynchronous motion.", integerToken0, stringToken0);
				case 55006:
					return string.Format("This command cannot execute while the axis is synced to another axis.", integerToken0, stringToken0);
				case 55007:
					return string.Format("This command cannot execute while the axis is in feedhold.", integerToken0, stringToken0);
				case 55008:
					return string.Format("This command cannot execute while corner rounding is active.", integerToken0, stringToken0);
				case 55009:
					return string.Format("This command cannot execute while cutter compensation is active.", integerToken0, stringToken0);
				case 55010:
					return string.Format("The same axis was specified in multiple move commands.", integerToken0, stringToken0);
				case 55011:
					return string.Format("This command cannot execute while normalcy is active.", integerToken0, stringToken0);
				case 55012:
					return string.Format("This command cannot execute while the spindle is active.", integerToken0, stringToken0);
				case 55013:
					return string.Format("This command cannot execute on an output axis that is part of an enabled transformation.", integerToken0, stringToken0);
				case 55014:
					return string.Format("This command cannot execute on the specified gantry axis.", integerToken0, stringToken0);
				case 55015:
					return string.Format("This command cannot execute while the gantry is performing alignment motion.", integerToken0, stringToken0);
				// 56000 to 56003 concern DriveOutputCommandDelay and trajectory delay filters, and
				// 57000 to 57004 concern enable state, MoveDelay rates, sub-millisecond move
				// timing and PT interpolation. No value is inserted.
				case 56000:
					return string.Format("A DriveOutputCommandDelay error has occurred: This action cannot be done while DriveOutputCommandDelay is active.", integerToken0, stringToken0);
				case 56001:
					return string.Format("A DriveOutputCommandDelay error has occurred: This action cannot be done while an output command is being delayed.", integerToken0, stringToken0);
				case 56002:
					return string.Format("A DriveOutputCommandDelay error has occurred: The number of available delay buffers has been exceeded.", integerToken0, stringToken0);
				case 56003:
					return string.Format("The number of available trajectory delay filters has been exceeded.", integerToken0, stringToken0);
				case 57000:
					return string.Format("This command cannot execute because the axis is not enabled.", integerToken0, stringToken0);
				case 57001:
					return string.Format("The MoveDelay command can only be used at trajectory rates of 1kHz or more.", integerToken0, stringToken0);
				case 57002:
					return string.Format("All sub-millisecond moves must use the same time interval.", integerToken0, stringToken0);
				case 57003:
					return string.Format("The PT command does not support the selected interpolation mode.", integerToken0, stringToken0);
				case 57004:
					return string.Format("This command cannot execute because the axis is enabled.", integerToken0, stringToken0);
				// Codes 58000 to 58006 describe TCP connection problems. 58002 has the same text
				// as 14006. 58003 to 58006 put the integer token in parentheses: with
				// integerToken0 = 4 the text for 58005 ends in "connection error (4).".
				case 58000:
					return string.Format("You are no longer connected to the controller, the TCP connection is not valid.", integerToken0, stringToken0);
				case 58001:
					return string.Format("You are no longer connected to the controller, the TCP connection was lost.", integerToken0, stringToken0);
				case 58002:
					return string.Format("You are no longer connected to the controller.", integerToken0, stringToken0);
				case 58003:
					return string.Format("Could not initialize sockets ({0}).", integerToken0, stringToken0);
				case 58004:
					return string.Format("Could not start the listener socket ({0}).", integerToken0, stringToken0);
				case 58005:
					return string.Format("Could not receive data due to a TCP network connection error ({0}).", integerToken0, stringToken0);
				case 58006:
					return string.Format("Could not send data due to a TCP network connection error ({0}).", integerToken0, stringToken0);
				// 59000 to 59002 concern normalcy, and 60000 and 60001 concern the onerror
				// handler. These texts take no token.
				case 59000:
					return string.Format("The circular coordinate plane does not match the normalcy coordinate plane.", integerToken0, stringToken0);
				case 59001:
					return string.Format("The specified normalcy axis is not valid.", integerToken0, stringToken0);
				case 59002:
					return string.Format("A non-zero RolloverCounts parameter value is required for the normalcy axis.", integerToken0, stringToken0);
				case 60000:
					return string.Format("The onerror handler cannot be changed while an onerror handler is executing.", integerToken0, stringToken0);
				case 60001:
					return string.Format("The onerror handler does not exist on the controller.", integerToken0, stringToken0);
				// Codes 61000 to 61003 concern controller parameter configuration. 61002 reuses
				// the general parameter text from 49000 to 49004, and 61003 names a parameter
				// through the string token.
				case 61000:
					return string.Format("The controller cannot start because parameters have not been configured.", integerToken0, stringToken0);
				case 61001:
					return string.Format("The specified parameter cannot be found in configuration.", integerToken0, stringToken0);
				case 61002:
					return string.Format("An error occurred working with a parameter.", integerToken0, stringToken0);
				// {1} names the parameter, so ResolveMessage(61003, 0, "MaxSpeed") returns "The
				// configured value for controller parameter MaxSpeed is outside the range of valid
				// values.". A null string token leaves a double space where the name would be.
				case 61003:
					return string.Format("The configured value for controller parameter {1} is outside the range of valid values.", integerToken0, stringToken0);
				// 62000 and 62001 state the same range problem for a specified value; 62001 adds
				// the parameter name from the string token, like 61003, while 62000 leaves it out.
				case 62000:
					return string.Format("The specified value is outside the range of valid values for this controller parameter.", integerToken0, stringToken0);
				case 62001:
					return string.Format("The specified value is outside the range of valid values for controller parameter {1}.", integerToken0, stringToken0);
				// Codes 63000 to 63016 share a prefix about PC Modbus communication, covering
				// registers, buffers, mutexes, sockets and connection limits. No entry embeds the
				// register address or connection number.
				case 63000:
					return string.Format("An error occurred with PC Modbus communication: The specified Modbus register is read-only.", integerToken0, stringToken0);
				case 63001:
					return string.Format("An error occurred with PC Modbus communication: The provided data buffer is too small for the requested data.", integerToken0, stringToken0);
				case 63002:
					return string.Format("An error occurred with PC Modbus communication: An error occurred creating the Modbus register mutex.", integerToken0, stringToken0);
				case 63003:
					return string.Format("An error occurred with PC Modbus communication: A socket error occurred while receiving data.", integerToken0, stringToken0);
				case 63004:
					return string.Format("An error occurred with PC Modbus communication: The Modbus register address is out of bounds.", integerToken0, stringToken0);
				case 63005:
					return string.Format("An error occurred with PC Modbus communication: The specified Modbus connection number is invalid.", integerToken0, stringToken0);
				case 63006:
					return string.Format("An error occurred with PC Modbus communication: An invalid pointer was passed to a Modbus function.", integerToken0, stringToken0);
				case 63007:
					return string.Format("An error occurred with PC Modbus communication: The specified Modbus register is invalid for the given command.", integerToken0, stringToken0);
				case 63008:
					return string.Format("An error occurred with PC Modbus communication: An error occurred while allocating memory for the Modbus registers.", integerToken0, stringToken0);
				case 63009:
					return string.Format("An error occurred with PC Modbus communication: A timeout occurred while waiting to acquire a mutex.", integerToken0, stringToken0);
				case 63010:
					return string.Format("An error occurred with PC Modbus communication: No Modbus registers are declared.", integerToken0, stringToken0);
				case 63011:
					return string.Format("An error occurred with PC Modbus communication: The specified connection has not been initialized correctly.", integerToken0, stringToken0);
				case 63012:
					return string.Format("An error occurred with PC Modbus communication: An exception occurred while receiving data.", integerToken0, stringToken0);
				case 63013:
					return string.Format("An error occurred with PC Modbus communication: The Modbus register size is invalid.", integerToken0, stringToken0);
				case 63014:
					return string.Format("An error occurred with PC Modbus communication: A socket error occurred while sending data.", integerToken0, stringToken0);
				case 63015:
					return string.Format("An error occurred with PC Modbus communication: The maximum number of configured Modbus client connections has been exceeded.", integerToken0, stringToken0);
				case 63016:
					return string.Format("An error occurred with PC Modbus communication: The maximum number of configured Modbus server connections has been exceeded.", integerToken0, stringToken0);
				// Codes 64000 to 64010 describe the program automation configuration file. The
				// section names in single quotes, such as 'Programs', are literal text, and single
				// quotes need no escaping for string.Format.
				case 64000:
					return string.Format("The format of the program automation configuration file is invalid: The specified automation mode is not supported by the controller.", integerToken0, stringToken0);
				case 64001:
					return string.Format("The format of the program automation configuration file is invalid: The 'Libraries' section is improperly formatted.", integerToken0, stringToken0);
				case 64002:
					return string.Format("The format of the program automation configuration file is invalid: The 'Libraries' section could not be located.", integerToken0, stringToken0);
				case 64003:
					return string.Format("The format of the program automation configuration file is invalid: The file path is improperly configured.", integerToken0, stringToken0);
				case 64004:
					return string.Format("The format of the program automation configuration file is invalid: The 'ProgramAutomation' section could not be located.", integerToken0, stringToken0);
				case 64005:
					return string.Format("The format of the program automation configuration file is invalid: The 'Programs' section is improperly formatted.", integerToken0, stringToken0);
				case 64006:
					return string.Format("The format of the program automation configuration file is invalid: The 'Programs' section could not be located.", integerToken0, stringToken0);
				case 64007:
					return string.Format("The format of the program automation configuration file is invalid: The specified task number has already been used.", integerToken0, stringToken0);
				case 64008:
					return string.Format("The format of the program automation configuration file is invalid: An invalid task number was specified.", integerToken0, stringToken0);
				case 64009:
					return string.Format("The program automation configuration specifies a controller file that does not exist.", integerToken0, stringToken0);
				case 64010:
					return string.Format("The format of the program automation configuration file is invalid: The 'SourceFiles' section is improperly formatted.", integerToken0, stringToken0);
				// 65000 to 65007 describe errors while running AeroScript programs, such as
				// unloaded libraries, stack overflows, pause and stop timeouts and invalid
				// opcodes. None takes a token.
				case 65000:
					return string.Format("The specified function call cannot be made because the library containing the function is not loaded onto the controller.", integerToken0, stringToken0);
				case 65001:
					return string.Format("The specified program is not loaded on to the controller.", integerToken0, stringToken0);
				case 65002:
					return string.Format("The specified AeroScript source line number in not valid.", integerToken0, stringToken0);
				case 65003:
					return string.Format("The AeroScript program caused a stack overflow.", integerToken0, stringToken0);
				case 65004:
					return string.Format("The AeroScript program caused a stack overflow in the string stack.", integerToken0, stringToken0);
				case 65005:
					return string.Format("Waiting for an AeroScript program to pause exceeded the specified timeout.", integerToken0, stringToken0);
				case 65006:
					return string.Format("Waiting for one or more AeroScript programs to stop exceeded the specified timeout.", integerToken0, stringToken0);
				case 65007:
					return string.Format("An error occurred in program execution: An invalid opcode was encountered.", integerToken0, stringToken0);
				// Codes 66000 to 66017 describe loading, unloading and running AeroScript programs
				// and libraries on tasks and immediate commands. No entry embeds a token, so the
				// program name or task number is not included.
				case 66000:
					return string.Format("The AeroScript program cannot be loaded because another program is already loaded on that task.", integerToken0, stringToken0);
				case 66001:
					return string.Format("An AeroScript library cannot be loaded to a task.", integerToken0, stringToken0);
				case 66002:
					return string.Format("The AeroScript library cannot be unloaded.", integerToken0, stringToken0);
				case 66003:
					return string.Format("Cannot start the program because there is no AeroScript program loaded on the specified task.", integerToken0, stringToken0);
				case 66004:
					return string.Format("The AeroScript program or library cannot be debugged because the AeroScript source file has been modified.", integerToken0, stringToken0);
				case 66005:
					return string.Format("Cannot load the AeroScript library because one of its functions duplicate a function from another library.", integerToken0, stringToken0);
				case 66006:
					return string.Format("The immediate command cannot execute because another immediate command is already executing.", integerToken0, stringToken0);
				case 66007:
					return string.Format("The immediate command cannot execute because it contains too many lines.", integerToken0, stringToken0);
				// The limit of 100 appears only in the text; this method does not count loaded
				// programs, and changing the number here changes the message only.
				case 66008:
					return string.Format("Cannot load the AeroScript program or library because the limit is 100.", integerToken0, stringToken0);
				case 66009:
					return string.Format("An AeroScript program with the same name is already loaded on a task.", integerToken0, stringToken0);
				case 66010:
					return string.Format("The name of the AeroScript program or library is too long.", integerToken0, stringToken0);
				case 66011:
					return string.Format("There is no AeroScript program loaded on the specified task.", integerToken0, stringToken0);
				case 66012:
					return string.Format("The specified program number is outside of the valid range of values.", integerToken0, stringToken0);
				case 66013:
					return string.Format("The AeroScript program or library is corrupt or malformed.", integerToken0, stringToken0);
				case 66014:
					return string.Format("The specified program was not allocated.", integerToken0, stringToken0);
				case 66015:
					return string.Format("The AeroScript program cannot be removed because it is loaded on a task.", integerToken0, stringToken0);
				case 66016:
					return string.Format("Too many arguments are specified to the synchronized function call.", integerToken0, stringToken0);
				case 66017:
					return string.Format("The AeroScript program or library does not contain any executable code.", integerToken0, stringToken0);
				// 67000 and 67001 concern DriveArrayReadFast and 67002 to 67007 concern PSO
				// commands. 67004 uses a general invalid-argument prefix that is shared with
				// 29003.
				case 67000:
					return string.Format("Cannot execute multiple DriveArrayReadFast operations on the same axis.", integerToken0, stringToken0);
				case 67001:
					return string.Format("Cannot execute DriveArrayReadFast during data collection.", integerToken0, stringToken0);
				case 67002:
					return string.Format("An error occurred while executing a PSO command: Too many PSO tracking configurations were specified on a multi-axis drive.", integerToken0, stringToken0);
				case 67003:
					return string.Format("An error occurred while executing a PSO command: PSO tracking cannot be configured by multiple tasks at the same time.", integerToken0, stringToken0);
				case 67004:
					return string.Format("An invalid argument was specified: An invalid value was specified for a PSO command.", integerToken0, stringToken0);
				case 67005:
					return string.Format("An error occurred while executing a PSO command: An invalid axis was specified to a PSO command.", integerToken0, stringToken0);
				case 67006:
					return string.Format("An error occurred while executing a PSO command: The controller did not execute a PSO command.", integerToken0, stringToken0);
				case 67007:
					return string.Format("An error occurred while executing a PSO command: The PSO configuration is not valid for the module.", integerToken0, stringToken0);
				// 68000 and 68001 concern the pulse output mode. 69000 returns the same text as
				// 3000, so the two codes share their message.
				case 68000:
					return string.Format("An error occurred while executing a pulse command: The operation cannot be done because the pulse output mode is active.", integerToken0, stringToken0);
				case 68001:
					return string.Format("An error occurred while executing a pulse command: The operation cannot be done because the pulse output mode is not configured.", integerToken0, stringToken0);
				case 69000:
					return string.Format("The specified move speed cannot be zero.", integerToken0, stringToken0);
				// Codes 70000 to 70011 cover request processing and registration. 70005, 70006 and
				// 70007 embed the string token, 70008 carries the fixed text "(SMC)", and the
				// others take no token.
				case 70000:
					return string.Format("The specified opcode is not implemented at the SMC level.", integerToken0, stringToken0);
				case 70001:
					return string.Format("Cannot process a request because no client is registered for it.", integerToken0, stringToken0);
				case 70002:
					return string.Format("Failed to process the request: The incoming request was null.", integerToken0, stringToken0);
				case 70003:
					return string.Format("Failed to process the request: The outgoing response was null.", integerToken0, stringToken0);
				case 70004:
					return string.Format("Cannot register for the specified request because a different client has already registered for it.", integerToken0, stringToken0);
				// {1} is followed by a period: with stringToken0 = "timeout" this returns
				// "Encountered an unexpected exception while processing the request: timeout.". A
				// null token leaves ": ." at the end.
				case 70005:
					return string.Format("Encountered an unexpected exception while processing the request: {1}.", integerToken0, stringToken0);
				// 70006 and 70007 both put the string token in parentheses and differ only in
				// whether the unknown request was to be processed or registered for.
				case 70006:
					return string.Format("Request is not known and cannot be processed ({1}).", integerToken0, stringToken0);
				case 70007:
					return string.Format("Request is not known and cannot be registered for ({1}).", integerToken0, stringToken0);
				// The "(SMC)" here is literal text, not a placeholder, so this entry returns the
				// same string whatever tokens are passed.
				case 70008:
					return string.Format("Request is not known and cannot be processed (SMC).", integerToken0, stringToken0);
				case 70009:
					return string.Format("This software version cannot perform this operation on the controller because the controller's software version does not match.", integerToken0, stringToken0);
				case 70010:
					return string.Format("The SMC cannot perform this operation because the request version is not what the SMC expects.", integerToken0, stringToken0);
				case 70011:
					return string.Format("This software version cannot register for this controller operation because the controller doesn't understand it.", integerToken0, stringToken0);
				// 71000 rejects a second registration. 72000 and 72001 concern responses, and
				// 72001 shows the string token: with "Foo" it ends in "expected type (Foo).".
				case 71000:
					return string.Format("Cannot register to handle a request or event more than once.", integerToken0, stringToken0);
				case 72000:
					return string.Format("The request did not get a response from the controller.", integerToken0, stringToken0);
				case 72001:
					return string.Format("The request's response was not the expected type ({1}).", integerToken0, stringToken0);
				// Codes 73000 to 73005 describe converting between messages and requests or
				// responses. 73000 and 73001 return the same text, and 73002 to 73005 each name
				// which input was null.
				case 73000:
					return string.Format("Message cannot be converted to a request or response because the opcodes is wrong.", integerToken0, stringToken0);
				case 73001:
					return string.Format("Message cannot be converted to a request or response because the opcodes is wrong.", integerToken0, stringToken0);
				case 73002:
					return string.Format("Failed to convert request to message or vice versa: The data length out parameter was null.", integerToken0, stringToken0);
				case 73003:
					return string.Format("Failed to convert request to message or vice versa: The message data to copy to or from was null.", integerToken0, stringToken0);
				case 73004:
					return string.Format("Failed to convert request to message or vice versa: The request to translate to or from a message was null.", integerToken0, stringToken0);
				case 73005:
					return string.Format("Failed to convert request to message or vice versa: The response to translate to or from a message was null.", integerToken0, stringToken0);
				// Codes 74000 to 74004 concern retrace history and retrace mode. No value such as
				// the history size is embedded.
				case 74000:
					return string.Format("The controller reached the end of the retrace history.", integerToken0, stringToken0);
				case 74001:
					return string.Format("The retrace history is not large enough.", integerToken0, stringToken0);
				case 74002:
					return string.Format("The controller cannot retrace through this command.", integerToken0, stringToken0);
				case 74003:
					return string.Format("Cannot retrace because the retrace history size is zero.", integerToken0, stringToken0);
				case 74004:
					return string.Format("The controller cannot enter or exit retrace mode while motion is interrupted.", integerToken0, stringToken0);
				// Codes 75000 to 75005 describe real-time and operating system errors. All except
				// 75002 place the integer token in parentheses; with integerToken0 = 2, 75003
				// returns "The system time could not be successfully retrieved. (2)", where the
				// parentheses follow the period.
				case 75000:
					return string.Format("The controller could not start because of an internal real-time initialization error ({0}).", integerToken0, stringToken0);
				case 75001:
					return string.Format("An OS error occurred: ({0})", integerToken0, stringToken0);
				case 75002:
					return string.Format("The RTOS libraries cannot be found or are not installed.", integerToken0, stringToken0);
				case 75003:
					return string.Format("The system time could not be successfully retrieved. ({0})", integerToken0, stringToken0);
				case 75004:
					return string.Format("The system time could not be successfully updated. ({0})", integerToken0, stringToken0);
				case 75005:
					return string.Format("The provided epoch time was invalid. ({0})", integerToken0, stringToken0);
				// 76000 to 76002 concern command completion, starvation and critical sections, and
				// 77000 to 77003 concern Signal Log state and samples. None takes a token.
				case 76000:
					return string.Format("The previous command is not complete.", integerToken0, stringToken0);
				case 76001:
					return string.Format("The controller stopped because a starvation occurred.", integerToken0, stringToken0);
				case 76002:
					return string.Format("There are too many active critical sections to enter a new critical section.", integerToken0, stringToken0);
				case 77000:
					return string.Format("Data cannot be retrieved from Signal Log because it is not enabled or not ready.", integerToken0, stringToken0);
				case 77001:
					return string.Format("Signal Log cannot be triggered in the current state.", integerToken0, stringToken0);
				case 77002:
					return string.Format("An internal error occurred during Signal Log initialization.", integerToken0, stringToken0);
				case 77003:
					return string.Format("A Signal Log sample that is not valid was requested.", integerToken0, stringToken0);
				// Codes 78000 to 78008 describe communication with the SMC: network errors,
				// memory, shared memory, semaphores, timeouts and response size. Only fixed text
				// is returned.
				case 78000:
					return string.Format("A library communication error has occurred.", integerToken0, stringToken0);
				case 78001:
					return string.Format("A network error occurred while sending a message to the SMC.", integerToken0, stringToken0);
				case 78002:
					return string.Format("Unable to allocate memory for communication: There was not enough memory to send a request.", integerToken0, stringToken0);
				case 78003:
					return string.Format("Unable to allocate memory for communication: There was not enough memory to send a response.", integerToken0, stringToken0);
				case 78004:
					return string.Format("An unexpected error occurred: An error occurred while creating the shared memory for SMC communications.", integerToken0, stringToken0);
				case 78005:
					return string.Format("An unexpected error occurred: An error occurred while creating the SMC command semaphore.", integerToken0, stringToken0);
				// The "(1)" here has no braces, so it is literal text rather than a placeholder;
				// the integer token is not inserted, and the result is the same for any token
				// value.
				case 78006:
					return string.Format("Communication Service communications were interrupted: A timeout occurred while waiting for access to the SMC (1).", integerToken0, stringToken0);
				case 78007:
					return string.Format("An unknown error occurred while sending a message to the SMC.", integerToken0, stringToken0);
				case 78008:
					return string.Format("The SMC response data exceeds the fixed size response memory.", integerToken0, stringToken0);
				// Codes 79000 to 79014 describe internal SMC errors. 79000 and 79006 return the
				// same text, as do 79002 and 79009, so these pairs differ only in their numbers.
				// The trailing number in 79000 and 79006 is literal.
				case 79000:
					return string.Format("An internal SMC error occurred: SMC Internal Error 11", integerToken0, stringToken0);
				case 79001:
					return string.Format("An internal SMC error occurred: MaxLookaheadMoves is set to an invalid value.", integerToken0, stringToken0);
				case 79002:
					return string.Format("An internal SMC error occurred: No info", integerToken0, stringToken0);
				case 79003:
					return string.Format("An internal SMC error occurred: The resume move start position is different than the controller position.", integerToken0, stringToken0);
				case 79004:
					return string.Format("An internal SMC error occurred: The controller attempted to perform an invalid resume move.", integerToken0, stringToken0);
				case 79005:
					return string.Format("An internal SMC error occurred: The controller attempted to perform an invalid return move.", integerToken0, stringToken0);
				case 79006:
					return string.Format("An internal SMC error occurred: SMC Internal Error 11", integerToken0, stringToken0);
				case 79007:
					return string.Format("SMC Main failed.", integerToken0, stringToken0);
				case 79008:
					return string.Format("An internal SMC error occurred: An active move does not exist.", integerToken0, stringToken0);
				case 79009:
					return string.Format("An internal SMC error occurred: No info", integerToken0, stringToken0);
				case 79010:
					return string.Format("An internal SMC error occurred: An error occurred in the trajectory generator.", integerToken0, stringToken0);
				case 79011:
					return string.Format("An internal SMC error occurred: An error occurred during HyperWire communications.", integerToken0, stringToken0);
				case 79012:
					return string.Format("An internal SMC error occurred: An error occurred in the Send thread.", integerToken0, stringToken0);
				case 79013:
					return string.Format("An internal SMC error occurred: An error occurred in the Receive thread.", integerToken0, stringToken0);
				case 79014:
					return string.Format("An internal SMC error occurred: An internal object was null.", integerToken0, stringToken0);
				// 80000 concerns a library command timeout, 81000 and 81001 concern the two
				// software limit directions, and 82000 and 82001 concern spindles. No entry embeds
				// the axis or spindle involved.
				case 80000:
					return string.Format("A timeout occurred attempting to execute a library command.", integerToken0, stringToken0);
				case 81000:
					return string.Format("This move command would violate the CCW software limit.", integerToken0, stringToken0);
				case 81001:
					return string.Format("This move command would violate the CW software limit.", integerToken0, stringToken0);
				case 82000:
					return string.Format("This spindle operation is not valid.", integerToken0, stringToken0);
				case 82001:
					return string.Format("The specified spindle is not assigned to an axis.", integerToken0, stringToken0);
				// 83000 and 83001 concern status items, and 84000 to 84005 concern string indexes,
				// Unicode sequences, conversions, lengths and delimiters. None takes a token.
				case 83000:
					return string.Format("The specified status item does not exist or is not valid for the StatusGetAxisItemFast or StatusGetTaskItemFast command.", integerToken0, stringToken0);
				case 83001:
					return string.Format("The specified status item does not exist or is not valid for this command.", integerToken0, stringToken0);
				case 84000:
					return string.Format("The specified string index is out of range.", integerToken0, stringToken0);
				case 84001:
					return string.Format("The specified Unicode sequence is not valid.", integerToken0, stringToken0);
				case 84002:
					return string.Format("The specified string cannot be converted to the specified data type.", integerToken0, stringToken0);
				case 84003:
					return string.Format("The resulting string exceeded the maximum string length.", integerToken0, stringToken0);
				case 84004:
					return string.Format("The maximum string length was exceeded.", integerToken0, stringToken0);
				case 84005:
					return string.Format("The maximum number of string delimiters was exceeded.", integerToken0, stringToken0);
				// Codes 85000 to 85004 concern tasks. Only 85003 embeds the integer token: with
				// integerToken0 = 6 it returns "An internal task error occurred (6).". The task
				// range in 85002 is literal text.
				case 85000:
					return string.Format("This command cannot execute on a restricted task.", integerToken0, stringToken0);
				case 85001:
					return string.Format("The specified task is not configured and cannot be used.", integerToken0, stringToken0);
				case 85002:
					return string.Format("You must have the Controller Plus option to use tasks 5-31.", integerToken0, stringToken0);
				case 85003:
					return string.Format("An internal task error occurred ({0}).", integerToken0, stringToken0);
				case 85004:
					return string.Format("This operation cannot be completed in the current task state.", integerToken0, stringToken0);
				// Codes 86000 to 86003 cover each combination of tokens. With integerToken0 = 7
				// and stringToken0 = "ab", 86000 returns "Testing a single integer token (7) and a
				// single string token (ab).", 86001 returns "...token (7).", 86002 ignores both,
				// and 86003 returns "...token (ab).".
				case 86000:
					return string.Format("Testing a single integer token ({0}) and a single string token ({1}).", integerToken0, stringToken0);
				case 86001:
					return string.Format("Testing a single integer token ({0}).", integerToken0, stringToken0);
				case 86002:
					return string.Format("Testing no tokens.", integerToken0, stringToken0);
				case 86003:
					return string.Format("Testing a single string token ({1}).", integerToken0, stringToken0);
				// Codes 87000 to 87005 share a prefix about the ThermoComp feature, covering
				// inputs, modes, calibration reset, thermal range and update rules. No value is
				// inserted.
				case 87000:
					return string.Format("An error occurred using the ThermoComp feature: The analog input number is out of range.", integerToken0, stringToken0);
				case 87001:
					return string.Format("An error occurred using the ThermoComp feature: The operation mode is not valid.", integerToken0, stringToken0);
				case 87002:
					return string.Format("An error occurred using the ThermoComp feature: The calibration cannot be reset while ThermoComp is turned on.", integerToken0, stringToken0);
				case 87003:
					return string.Format("An error occurred using the ThermoComp feature: The range of the thermal state of the stage is not valid.", integerToken0, stringToken0);
				case 87004:
					return string.Format("An error occurred using the ThermoComp feature: The update interval is not valid.", integerToken0, stringToken0);
				case 87005:
					return string.Format("An error occurred using the ThermoComp feature: Manual updates are not permitted when the feature is off.", integerToken0, stringToken0);
				// Codes 88000 to 88003 share a prefix about tool tables. The tool number involved
				// is not part of the message.
				case 88000:
					return string.Format("A problem occurred with a tool table: An invalid tool was specified.", integerToken0, stringToken0);
				case 88001:
					return string.Format("A problem occurred with a tool table: The controller is unable to perform the requested operation while the tool is active.", integerToken0, stringToken0);
				case 88002:
					return string.Format("A problem occurred with a tool table: The tool table is already allocated.", integerToken0, stringToken0);
				case 88003:
					return string.Format("A problem occurred with a tool table: The specified tool is not active.", integerToken0, stringToken0);
				// Codes 89000 to 89007 describe aborts and enable failures of transformations.
				// 89006 names TransformationEnableMode as fixed text rather than through a token.
				case 89000:
					return string.Format("Failed to execute a transformation: An abort was triggered due to an abort on an axis that belongs to an enabled transformation or is part of a move commanding a transformation axis.", integerToken0, stringToken0);
				case 89001:
					return string.Format("Failed to execute a transformation: An abort was triggered due to a fault on an axis that belongs to an enabled transformation or is part of a move commanding a transformation axis.", integerToken0, stringToken0);
				case 89002:
					return string.Format("Failed to execute a transformation: An abort was triggered due to disabling an axis that belongs to an enabled transformation.", integerToken0, stringToken0);
				case 89003:
					return string.Format("Failed to execute a transformation: An abort was triggered due to the drive taking control of an axis that belongs to an enabled transformation or is part of a move commanding a transformation axis.", integerToken0, stringToken0);
				case 89004:
					return string.Format("Failed to execute a transformation: An abort was triggered due to an error in the CTransformation process while executing a transformation.", integerToken0, stringToken0);
				case 89005:
					return string.Format("Failed to execute a transformation: The transformation cannot be enabled because one or more axes are aborting.", integerToken0, stringToken0);
				case 89006:
					return string.Format("Failed to execute a transformation: TransformationEnableMode cannot be set while any Matrix transformation or C transformation is enabled.", integerToken0, stringToken0);
				case 89007:
					return string.Format("Failed to execute a transformation: A transformation cannot be enabled if it has an output-only axis that is already an output axis in a currently enabled transformation.", integerToken0, stringToken0);
				// Codes 90000 to 90005 describe unexpected errors in setting up HyperWire events,
				// timers, BAR memory and the SMC thread priority. 91000 and 91001 report a
				// user-defined error and warning without embedding any user text.
				case 90000:
					return string.Format("An unexpected error occurred: An error occurred while creating the isochronous transmit event.", integerToken0, stringToken0);
				case 90001:
					return string.Format("An unexpected error occurred: An error occurred while initializing the HyperWire interrupt polling timer.", integerToken0, stringToken0);
				case 90002:
					return string.Format("An unexpected error occurred: An error occurred while mapping the HyperWire BAR memory.", integerToken0, stringToken0);
				case 90003:
					return string.Format("An unexpected error occurred: An error occurred while retrieving the physical address of the HyperWire interface.", integerToken0, stringToken0);
				case 90004:
					return string.Format("An unexpected error occurred: An error occurred while freeing the HyperWire BAR memory.", integerToken0, stringToken0);
				case 90005:
					return string.Format("An unexpected error occurred: An error occurred while setting the SMC thread priority.", integerToken0, stringToken0);
				case 91000:
					return string.Format("A user-defined error was set.", integerToken0, stringToken0);
				case 91001:
					return string.Format("A user-defined warning was set.", integerToken0, stringToken0);
				// Codes 92000 to 92031 concern stored configurations. For each kind there is
				// usually a corrupt-or-malformed entry that shows the string token in parentheses,
				// plus entries for a newer, an older and a different software version. With "bad"
				// this entry returns "The access control configuration is corrupt or malformed
				// (bad).".
				case 92000:
					return string.Format("The access control configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92001:
					return string.Format("The controller name configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92002:
					return string.Format("The controller name configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92003:
					return string.Format("The configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92004:
					return string.Format("The CTransformation configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				// The newer, older and different-version entries for CTransformation, HyperWire
				// card, HyperWire communication, parameter, program automation and start-up
				// configuration use fixed text, so they report the direction of the version
				// difference but not the version numbers.
				case 92005:
					return string.Format("The CTransformation configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92006:
					return string.Format("The CTransformation configuration was created in an older software version. Upgrade the configuration or your system might not run correctly", integerToken0, stringToken0);
				case 92007:
					return string.Format("The CTransformation configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92008:
					return string.Format("The HyperWire card configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92009:
					return string.Format("The HyperWire card configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92010:
					return string.Format("The HyperWire card configuration was created in an older software version. Upgrade the configuration or your system might not run correctly", integerToken0, stringToken0);
				case 92011:
					return string.Format("The HyperWire card configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92012:
					return string.Format("The HyperWire communication configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92013:
					return string.Format("The HyperWire communication configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92014:
					return string.Format("The HyperWire communication configuration was created in an older software version. Upgrade the configuration or your system might not run correctly", integerToken0, stringToken0);
				case 92015:
					return string.Format("The HyperWire communication configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92016:
					return string.Format("The controller parameter configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92017:
					return string.Format("The controller parameter configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92018:
					return string.Format("The controller parameter configuration was created in an older software version. Upgrade the configuration or your system might not run correctly.", integerToken0, stringToken0);
				case 92019:
					return string.Format("The controller parameter configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92020:
					return string.Format("The program automation configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92021:
					return string.Format("The program automation configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92022:
					return string.Format("The program automation configuration was created in an older software version. Upgrade the configuration or your system might not run correctly", integerToken0, stringToken0);
				case 92023:
					return string.Format("The program automation configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92024:
					return string.Format("The configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92025:
					return string.Format("The start-up configuration is corrupt or malformed ({1}).", integerToken0, stringToken0);
				case 92026:
					return string.Format("The start-up configuration was created in a newer software version. Your system might not run correctly with this configuration.", integerToken0, stringToken0);
				case 92027:
					return string.Format("The start-up configuration was created in an older software version. Upgrade the configuration or your system might not run correctly", integerToken0, stringToken0);
				case 92028:
					return string.Format("The start-up configuration is from a different version of software and this version of software cannot use it.", integerToken0, stringToken0);
				// 92029 to 92031 describe the version of the machine controller definition file: a
				// missing version, an older one or a newer one. None embeds the version found.
				case 92029:
					return string.Format("The machine controller definition file does not say which version it is.", integerToken0, stringToken0);
				case 92030:
					return string.Format("The machine controller definition file is from an older version of software and this version of software cannot use it.", integerToken0, stringToken0);
				case 92031:
					return string.Format("The machine controller definition file is from a newer version of software and this version of software cannot use it.", integerToken0, stringToken0);
				// 93000 to 93002 concern virtual drive configuration, and 95000 to 95002 concern
				// saving the machine controller definition, timeouts and working without a
				// controller. None takes a token.
				case 93000:
					return string.Format("The multi-axis virtual drive configuration is not valid.", integerToken0, stringToken0);
				case 93001:
					return string.Format("The virtual drive type is not valid.", integerToken0, stringToken0);
				case 93002:
					return string.Format("The virtual drive type cannot be configured for galvo on a drive-based controller.", integerToken0, stringToken0);
				// The line number goes into {0} after a literal "#": with integerToken0 = 5 this
				// returns "Changing the controller parameter from an AeroScript program on line #5
				// does not have an effect on the controller.".
				case 94000:
					return string.Format("Changing the controller parameter from an AeroScript program on line #{0} does not have an effect on the controller.", integerToken0, stringToken0);
				case 95000:
					return string.Format("This operation failed to save changes to the machine controller definition file.", integerToken0, stringToken0);
				case 95001:
					return string.Format("This operation timed out.", integerToken0, stringToken0);
				case 95002:
					return string.Format("This operation is not valid when working without a controller. You can only edit configuration and save controller files.", integerToken0, stringToken0);
				// Codes 96000 to 96033 describe client-side argument and state errors. Many embed
				// a token: the string token for names and messages, the integer token for axes,
				// tasks, units and modes. With "Status" this entry returns "Cannot get the Status
				// configuration because it has never been set.".
				case 96000:
					return string.Format("Cannot get the {1} configuration because it has never been set.", integerToken0, stringToken0);
				case 96001:
					return string.Format("The controller did not return the requested number of items ({1}).", integerToken0, stringToken0);
				case 96002:
					return string.Format("Continuous data collection has overflowed the internal buffer.", integerToken0, stringToken0);
				// The escaped quotes surround the string token, so with "Foo" this returns ""Foo"
				// is not a controller parameter.", with the name in literal double quotes.
				case 96003:
					return string.Format("\"{1}\" is not a controller parameter.", integerToken0, stringToken0);
				case 96004:
					return string.Format("You cannot use the Reserved Task (task index 0).", integerToken0, stringToken0);
				case 96005:
					return string.Format("AeroScript libraries cannot be loaded on to or run on a task.", integerToken0, stringToken0);
				case 96006:
					return string.Format("The specified controller file is not an AeroScript source file or a compiled AeroScript file and it cannot be loaded on to or run on a task.", integerToken0, stringToken0);
				// 96007 and 96008 name an argument through {1}: with "count", 96008 returns "The
				// count argument must be greater than zero.". A null token leaves a double space
				// where the name would be.
				case 96007:
					return string.Format("The {1} argument cannot be null.", integerToken0, stringToken0);
				case 96008:
					return string.Format("The {1} argument must be greater than zero.", integerToken0, stringToken0);
				// {1} is wrapped in escaped quotes within parentheses: with "oops" the text ends
				// in "(message: "oops").". 96011, 96012, 96017 and 96020 also quote the string
				// token.
				case 96009:
					return string.Format("An unexpected error occurred trying to perform a controller operation (message: \"{1}\").", integerToken0, stringToken0);
				case 96010:
					return string.Format("This operation failed because the it was unable to allocate memory.", integerToken0, stringToken0);
				case 96011:
					return string.Format("The \"{1}\" argument needs to be connected or has already been disconnected.", integerToken0, stringToken0);
				case 96012:
					return string.Format("The \"{1}\" argument needs to be created or has already been destroyed.", integerToken0, stringToken0);
				// 96013 and 96014 quote the integer token rather than a string: with integerToken0
				// = 4, 96013 returns ""4" is not a valid data collection mode.".
				case 96013:
					return string.Format("\"{0}\" is not a valid data collection mode.", integerToken0, stringToken0);
				case 96014:
					return string.Format("\"{0}\" is not a valid data collection frequency.", integerToken0, stringToken0);
				case 96015:
					return string.Format("The data signal is already configured in the data collection configuration.", integerToken0, stringToken0);
				case 96016:
					return string.Format("The data signal is not configured in the data collection configuration.", integerToken0, stringToken0);
				case 96017:
					return string.Format("The \"{1}\" argument is not divisible by the number of configured signals.", integerToken0, stringToken0);
				case 96018:
					return string.Format("The status item is already configured in the status configuration.", integerToken0, stringToken0);
				case 96019:
					return string.Format("The status item is not configured in the status configuration.", integerToken0, stringToken0);
				case 96020:
					return string.Format("The \"{1}\" argument is less than the number of configured status items.", integerToken0, stringToken0);
				case 96021:
					return string.Format("The specified data signal is not valid.", integerToken0, stringToken0);
				// 96022, 96023, 96025 and 96026 show the offending axis or task number from the
				// integer token in parentheses, and 96027 and 96028 do the same for unsupported
				// units. With 9, 96022 ends in "contains an invalid axis (9).".
				case 96022:
					return string.Format("The specified data collection configuration contains an invalid axis ({0}).", integerToken0, stringToken0);
				case 96023:
					return string.Format("The specified data collection configuration contains an invalid task ({0}).", integerToken0, stringToken0);
				case 96024:
					return string.Format("The specified status item is not valid.", integerToken0, stringToken0);
				case 96025:
					return string.Format("The specified status configuration contains an invalid axis ({0}).", integerToken0, stringToken0);
				case 96026:
					return string.Format("The specified status configuration contains an invalid task ({0}).", integerToken0, stringToken0);
				case 96027:
					return string.Format("The controller distance unit ({0}) is not supported.", integerToken0, stringToken0);
				case 96028:
					return string.Format("The controller time unit ({0}) is not supported.", integerToken0, stringToken0);
				case 96029:
					return string.Format("The combination of arguments is not valid.", integerToken0, stringToken0);
				case 96030:
					return string.Format("The path is not valid.", integerToken0, stringToken0);
				case 96031:
					return string.Format("The command queue has ended and no longer takes commands.", integerToken0, stringToken0);
				// The task number comes from {0}: with integerToken0 = 2 this returns "The command
				// queue on task 2 is full.". 96033 instead names an existing industrial ethernet
				// mapping through {1}.
				case 96032:
					return string.Format("The command queue on task {0} is full.", integerToken0, stringToken0);
				case 96033:
					return string.Format("An industrial ethernet mapping named {1} already exists.", integerToken0, stringToken0);
				// With integerToken0 = 1234 this returns "This operation produced an error that
				// this version of software does not understand (ID 1234).". Unlike the default
				// branch, the number shown is the integer token, not the code passed in.
				case 97000:
					return string.Format("This operation produced an error that this version of software does not understand (ID {0}).", integerToken0, stringToken0);
				// Codes 98000 to 98003 concern software updates: 98000 shows the integer token as
				// an error number, and 98003 shows the string token after a colon, as in "A file
				// error occurred while performing a software update: disk.".
				case 98000:
					return string.Format("A platform error occurred while performing a software update. (Error number {0}).", integerToken0, stringToken0);
				case 98001:
					return string.Format("An unknown error occurred while performing a software update.", integerToken0, stringToken0);
				case 98002:
					return string.Format("A software update failed and the system was rolled back to the previous version.", integerToken0, stringToken0);
				case 98003:
					return string.Format("A file error occurred while performing a software update: {1}.", integerToken0, stringToken0);
				// 99000 to 99003 concern update files and authorization. 99001 appends the string
				// token after a colon with no closing period, and 99003 returns the same text as
				// 26010.
				case 99000:
					return string.Format("The device is unable to be updated because it is not supported by this update file.", integerToken0, stringToken0);
				case 99001:
					return string.Format("The connected controller does not support the specified update operation: {1}", integerToken0, stringToken0);
				case 99002:
					return string.Format("The update file data did not match its signature.", integerToken0, stringToken0);
				case 99003:
					return string.Format("You are not authorized to perform this operation.", integerToken0, stringToken0);
				// Codes 100000 to 100007 describe metadata of software update files and bundles,
				// each with schema, older, newer and corrupt cases. 100003 and 100007 append the
				// string token after a colon, then a period.
				case 100000:
					return string.Format("The software update file metadata uses an incompatible schema.", integerToken0, stringToken0);
				case 100001:
					return string.Format("The software update file metadata is from an older version and may not be compatible.", integerToken0, stringToken0);
				case 100002:
					return string.Format("The software update file metadata is from a newer version and may not be compatible.", integerToken0, stringToken0);
				case 100003:
					return string.Format("The software update file metadata is corrupt or malformed: {1}.", integerToken0, stringToken0);
				case 100004:
					return string.Format("The software update bundle metadata uses an incompatible schema.", integerToken0, stringToken0);
				case 100005:
					return string.Format("The software update bundle metadata is from an older version and may not be compatible.", integerToken0, stringToken0);
				case 100006:
					return string.Format("The software update bundle metadata is from a newer version and may not be compatible.", integerToken0, stringToken0);
				case 100007:
					return string.Format("The software update bundle metadata is corrupt or malformed: {1}.", integerToken0, stringToken0);
				// Codes 101000 to 101003 concern Ethernet configuration. Only 101001 embeds a
				// value: with integerToken0 = 1 it returns "The requested Ethernet interface ID is
				// invalid: (1).".
				case 101000:
					return string.Format("The connected controller does not support Ethernet configurations.", integerToken0, stringToken0);
				case 101001:
					return string.Format("The requested Ethernet interface ID is invalid: ({0}).", integerToken0, stringToken0);
				case 101002:
					return string.Format("The controller failed to update the Ethernet configuration.", integerToken0, stringToken0);
				case 101003:
					return string.Format("The controller failed to retrieve the Ethernet configuration.", integerToken0, stringToken0);
				// 102000 and 102001 describe the start-up configuration file. The node name in
				// single quotes is literal text and takes no token.
				case 102000:
					return string.Format("The format of the start-up configuration file is invalid: The 'AutoStartController' node is missing.", integerToken0, stringToken0);
				case 102001:
					return string.Format("The format of the start-up configuration file is invalid: The specified auto start mode is not supported.", integerToken0, stringToken0);
				// This entry sits after 102001 but belongs with the 86000 to 86003 token cases. A
				// switch matches by value, so its position changes nothing. With 7 and "ab" it
				// returns "Testing a deprecated error with an int token (7) and string token
				// (ab).".
				case 86004:
					return string.Format("Testing a deprecated error with an int token ({0}) and string token ({1}).", integerToken0, stringToken0);
				case 103000:
					return string.Format("The AeroScript mappings configuration file is not valid: {1}.", integerToken0, stringToken0);
				// Any code without a case label lands here, including negative numbers and gaps
				// between blocks. Only the code itself is passed to string.Format, so {0} shows
				// the error value and both tokens are dropped. For example, ResolveMessage(123, 5,
				// "x") returns "Unknown error, no message (ID 123).", and -1 gives "(ID -1).".
				default:
					return string.Format("Unknown error, no message (ID {0}).", error);
			}
		}
	}
}
