/*
 * Carries a command that sets one node channel, and its empty reply, as binary messages routed
 * with opcode 3 and subcode 106. The request is 13 bytes: version, node number, channel number,
 * then one byte for the value. The reply is just the 4-byte version. In each class, ToMessage and
 * CreateFrom mirror each other. The request's CreateResponse hands the reply message to
 * AsyncSetNodeChannelsResponse.CreateFrom, which accepts it only when the subcode and the shared
 * version match.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Sets a digital output channel of a node high or low. Layout: version, node, channel, then one byte for the value.
	/// </summary>
	public sealed class AsyncSetNodeChannelsRequest : IRequest<AsyncSetNodeChannelsResponse>
	{
		/// <summary>
		/// Must match AsyncSetNodeChannelsResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 187941471;

		/// <summary>
		/// Used only by CreateFrom, which fills the three properties from the buffer.
		/// </summary>
		private AsyncSetNodeChannelsRequest()
		{
		}

		public AsyncSetNodeChannelsRequest(uint nodeNumber, uint channelNumber, bool value)
		{
			this.NodeNumber = nodeNumber;
			this.ChannelNumber = channelNumber;
			this.Value = value;
		}

		/// <summary>The node that holds the channel.</summary>
		public uint NodeNumber { get; internal set; }

		/// <summary>The digital output channel to set.</summary>
		public uint ChannelNumber { get; internal set; }

		/// <summary>True to set the channel high, false to set it low.</summary>
		public bool Value { get; internal set; }

		internal static AsyncSetNodeChannelsRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// 106 must equal the subcode written by ToMessage and checked by the response class;
			// otherwise a message this class writes could not be read back.
			if (message.RoutingKey.Subcode != 106)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new AsyncSetNodeChannelsRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Fields are read in write order: node at byte 4, channel at byte 8, value at byte
				// 12.
				request.NodeNumber = reader.ReadUInt32();
				request.ChannelNumber = reader.ReadUInt32();
				// Any nonzero byte counts as true, so 1 and 255 both read as true; only 0 reads as
				// false.
				request.Value = reader.ReadByte() != 0;

				// The value takes one byte, so a well-formed request ends at position 13.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both interface forms use the same reply parser.
		/// </summary>
		AsyncSetNodeChannelsResponse IRequest<AsyncSetNodeChannelsResponse>.CreateResponse(Message message)
		{
			return AsyncSetNodeChannelsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return AsyncSetNodeChannelsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.NodeNumber);
				writer.Write(this.ChannelNumber);
				// An explicit byte makes true go out as 255 rather than the 1 that Write(bool)
				// would produce; CreateFrom accepts either.
				writer.Write(this.Value ? (byte)255 : (byte)0);
				// The stream over the fixed array cannot grow, so this check only has to catch a
				// buffer that was not filled.
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 106, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// 4 + 4 + 4 + 1 = 13 bytes, matching the four writes in ToMessage.
			return sizeof(int) + sizeof(uint) + sizeof(uint) + sizeof(byte);
		}
	}

	/// <summary>
	/// Reply to the set node channels request; it carries only the version.
	/// </summary>
	public sealed class AsyncSetNodeChannelsResponse : IResponse
	{
		/// <summary>
		/// Must match AsyncSetNodeChannelsRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 187941471;

		/// <summary>
		/// Public because there are no fields to set; CreateFrom uses it too.
		/// </summary>
		public AsyncSetNodeChannelsResponse()
		{
		}

		internal static AsyncSetNodeChannelsResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 106)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new AsyncSetNodeChannelsResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// With nothing after the version, any reply longer than 4 bytes fails here.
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

			// The reply carries the request's opcode and subcode, which is what this class's
			// CreateFrom checks when the reply is read.
			return new Message(new RoutingKey(3, 106, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
