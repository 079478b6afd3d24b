/*
 * Converts a drive port number query to and from a binary message. ToMessage fills an 8-byte
 * buffer with the version and NodeId, and routes it with opcode 3, subcode 109 and the caller's
 * context key. CreateFrom reverses this and rejects a null message, a wrong opcode, subcode or
 * version, or leftover bytes. The reply message is passed on to
 * AsyncGetDrivePortNumberResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Asks for the port number of one drive. Layout: version, then the node id of the drive. The reply is AsyncGetDrivePortNumberResponse.
	/// </summary>
	public sealed class AsyncGetDrivePortNumberRequest : IRequest<AsyncGetDrivePortNumberResponse>
	{
		/// <summary>
		/// Must match AsyncGetDrivePortNumberResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1087349886;

		/// <summary>
		/// Used only by CreateFrom, which sets NodeId after the routing and version checks pass.
		/// </summary>
		private AsyncGetDrivePortNumberRequest()
		{
		}

		public AsyncGetDrivePortNumberRequest(uint nodeId)
		{
			this.NodeId = nodeId;
		}

		/// <summary>The node id of the drive.</summary>
		public uint NodeId { get; internal set; }

		internal static AsyncGetDrivePortNumberRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			// Opcode and subcode are checked before any byte is read, so a message meant for
			// another request is refused without touching its data.
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 109)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new AsyncGetDrivePortNumberRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// A buffer shorter than four bytes makes ReadInt32 throw EndOfStreamException
				// instead of reaching the version check.
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.NodeId = reader.ReadUInt32();

				// A well-formed payload ends at position 8. A 12-byte payload stops at 8 and is
				// rejected, so trailing bytes are never ignored.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both interface forms hand the reply to the same parser, so it is read the same way
		/// whichever interface the caller holds.
		/// </summary>
		AsyncGetDrivePortNumberResponse IRequest<AsyncGetDrivePortNumberResponse>.CreateResponse(Message message)
		{
			return AsyncGetDrivePortNumberResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return AsyncGetDrivePortNumberResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.NodeId);
				// The MemoryStream wraps a fixed array and cannot grow, so writing past its end
				// throws during the writes. This check catches the other case, a buffer left
				// partly unfilled.
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 109, contextKey), messageData);
		}

		/// <summary>
		/// 4 bytes of version plus 4 of node id gives 8. This must change along with the writes in
		/// ToMessage.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int) + sizeof(uint);
		}
	}
}
