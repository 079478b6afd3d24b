/*
 * Sets the controller time zone through a request that carries the zone name as UTF-8 bytes and a
 * reply that carries only the version, both on routing key opcode 2, subcode 12. The client builds
 * SetTimeZoneRequest from a string. ToMessage writes the version, byte count and bytes into an
 * exactly sized buffer. The server's CreateFrom reads them back in that order and bounds the count
 * against what is left in the buffer. The reply goes through the same version and routing checks
 * and is parsed on the client by the request's CreateResponse.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
	/// <summary>
	/// Sets the time zone of the controller. Layout: version, then the length-prefixed UTF-8 time zone name.
	/// </summary>
	public sealed class SetTimeZoneRequest : IRequest<SetTimeZoneResponse>
	{
		/// <summary>
		/// Must match SetTimeZoneResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1482561261;

		/// <summary>
		/// Private so that CreateFrom can assign the decoded bytes directly instead of going
		/// through the string setter.
		/// </summary>
		private SetTimeZoneRequest()
		{
		}

		public SetTimeZoneRequest(string timeZone)
		{
			// Encoding.UTF8.GetBytes throws ArgumentNullException for a null string, so a null
			// time zone fails here rather than at send time.
			this.TimeZone_String = timeZone;
		}

		/// <summary>
		/// Starts empty, so TimeZone_Length and the string property are valid before anything is
		/// assigned.
		/// </summary>
		internal byte[] TimeZone { get; set; } = new byte[0];

		internal int TimeZone_Length
		{
			get { return TimeZone.Length; }
		}

		/// <summary>The name of the time zone to set on the controller.</summary>
		public string TimeZone_String
		{
			// Decoding is repeated on every get. Invalid UTF-8 received on the wire becomes
			// replacement characters rather than an error.
			get { return Encoding.UTF8.GetString(TimeZone); }
			internal set { TimeZone = Encoding.UTF8.GetBytes(value); }
		}

		internal static SetTimeZoneRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 12)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new SetTimeZoneRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// readArrayLength bounds the count before CreateArray allocates, then the lambda
				// reads one byte per element. Example: for the name "UTC" the data is the version,
				// 3, then three bytes, and reading ends at position 11, which equals the buffer
				// length.
				request.TimeZone = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(request.TimeZone, () => reader.ReadByte());

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		SetTimeZoneResponse IRequest<SetTimeZoneResponse>.CreateResponse(Message message)
		{
			return SetTimeZoneResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return SetTimeZoneResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// The prefix counts UTF-8 bytes, so a name with non-ASCII characters has a prefix
				// larger than its character count.
				writer.Write(this.TimeZone_Length);
				SerializationHelper.SerializeArray(this.TimeZone, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(2, 12, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// Version, length prefix and name bytes. "UTC" gives 4 + 4 + 3 = 11 bytes, which must
			// equal where the writer stops.
			return sizeof(int) + sizeof(int) + this.TimeZone_Length;
		}

		private static int readArrayLength(BinaryReader reader)
		{
			// A negative count, or one larger than the bytes after the prefix, throws
			// InvalidDataException. A count of zero is allowed and yields an empty name.
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}

	/// <summary>
	/// Reply to the set time zone request; it carries only the version.
	/// </summary>
	public sealed class SetTimeZoneResponse : IResponse
	{
		/// <summary>
		/// Must match SetTimeZoneRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1482561261;

		public SetTimeZoneResponse()
		{
		}

		/// <summary>
		/// The reply has no payload, so any byte after the version makes the position check throw.
		/// </summary>
		internal static SetTimeZoneResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 12)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new SetTimeZoneResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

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
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(2, 12, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
