/*
 * Asks the controller for its name and carries the answer back as a pair of binary messages. The
 * request payload is only the version constant, 4 bytes, under routing key (2, 15, contextKey).
 * The reply writes the same version, an Int32 byte count and the name as UTF-8 bytes.
 * ControllerName_String converts between those bytes and a string on each access. Both CreateFrom
 * methods check the key and version and reject unread bytes, and the request's CreateResponse
 * parses the reply with the response class.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
	/// <summary>
	/// Asks for the name of the controller. Its only payload is the version.
	/// </summary>
	public sealed class GetControllerNameRequest : IRequest<GetControllerNameResponse>
	{
		/// <summary>
		/// Must match GetControllerNameResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 982820607;

		/// <summary>
		/// Public and parameterless, since the request has no fields beyond the version.
		/// </summary>
		public GetControllerNameRequest()
		{
		}

		internal static GetControllerNameRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 15)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new GetControllerNameRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Any byte after the 4-byte version fails this check.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		GetControllerNameResponse IRequest<GetControllerNameResponse>.CreateResponse(Message message)
		{
			return GetControllerNameResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return GetControllerNameResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// Opcode 2 and subcode 15 must match the checks in both CreateFrom methods.
			return new Message(new RoutingKey(2, 15, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the controller name request: the length-prefixed UTF-8 name.
	/// </summary>
	public sealed class GetControllerNameResponse : IResponse
	{
		/// <summary>
		/// Must match GetControllerNameRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 982820607;

		/// <summary>
		/// Used by CreateFrom, which sets the name bytes directly instead of going through the
		/// string setter.
		/// </summary>
		private GetControllerNameResponse()
		{
		}

		public GetControllerNameResponse(string controllerName)
		{
			// Encodes the name to UTF-8 through the setter; a null name makes
			// Encoding.UTF8.GetBytes throw ArgumentNullException.
			this.ControllerName_String = controllerName;
		}

		internal byte[] ControllerName { get; set; } = new byte[0];

		internal int ControllerName_Length
		{
			get { return ControllerName.Length; }
		}

		/// <summary>The name of the controller.</summary>
		public string ControllerName_String
		{
			// Decodes afresh on each get; invalid UTF-8 bytes become U+FFFD replacement
			// characters.
			get { return Encoding.UTF8.GetString(ControllerName); }
			internal set { ControllerName = Encoding.UTF8.GetBytes(value); }
		}

		internal static GetControllerNameResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 15)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			// Starts with an empty name array, which the payload then replaces.
			var response = new GetControllerNameResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The prefix is a byte count and is bounded by the bytes left, so an oversized
				// prefix throws before any allocation.
				response.ControllerName = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(response.ControllerName, () => reader.ReadByte());

				// A 5-byte name must end at 4 + 4 + 5 = 13.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// Writes the byte length, not the string length, so multi-byte characters are
				// counted correctly.
				writer.Write(this.ControllerName.Length);
				SerializationHelper.SerializeArray(this.ControllerName, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(2, 15, contextKey), messageData);
		}

		/// <summary>
		/// Example: a name encoded to 6 bytes gives 4 + 4 + 6 = 14 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.ControllerName.Length;
		}

		/// <summary>
		/// Throws InvalidDataException for a negative count or one above the unread bytes.
		/// </summary>
		private static int readArrayLength(BinaryReader reader)
		{
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}
}
