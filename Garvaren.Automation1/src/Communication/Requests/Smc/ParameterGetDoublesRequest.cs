/*
 * Converts a request carrying a drive-query flag and a list of parameter id and context key pairs
 * to and from a Message routed as SmartMemoryCollection / ParameterGetDoubles. ToMessage sizes a
 * byte array with getMessageDataSize, fills it with a BinaryWriter in a fixed order and checks
 * that the array was filled exactly. CreateFrom checks the routing key, reads the same fields back
 * in the same order and checks that the whole payload was consumed. CreateResponse builds the
 * paired response type from a reply. The layout in ToMessage, CreateFrom and getMessageDataSize
 * must therefore change together.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterGetDoublesRequest : IRequest<ParameterGetDoublesResponse>
	{
		/// <summary>
		/// Written first in every payload and compared on read. A payload carrying any other value
		/// is rejected with a version mismatch before any field is read.
		/// </summary>
		internal static readonly int RequestVersion = -1158824614;

		public Boolean QueryDrives { get; internal set; }
		/// <summary>
		/// Starts as an empty array, so an instance built by the private constructor holds a count
		/// of zero until CreateFrom replaces the array.
		/// </summary>
		public ParameterIdContextPair[] IdContextPairs { get; internal set; } = new ParameterIdContextPair[0];

		/// <summary>
		/// Only CreateFrom calls this, and it then fills the properties from the payload.
		/// </summary>
		private ParameterGetDoublesRequest()
		{
		}

		public ParameterGetDoublesRequest(Boolean queryDrives, ParameterIdContextPair[] idContextPairs)
		{
			this.QueryDrives = queryDrives;
			this.IdContextPairs = idContextPairs;
		}

		internal Int32 IdContextPairs_Length => this.IdContextPairs.Length;

		internal static ParameterGetDoublesRequest CreateFrom(Message message)
		{
			// Rejects a null message, or one routed to another opcode or subcode, before the
			// payload is touched.
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterGetDoubles)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterGetDoublesRequest instance = new ParameterGetDoublesRequest();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterGetDoublesRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// Any nonzero byte reads as true, while ToMessage writes only 0 or 255.
				if (reader.ReadByte() == 0)
					instance.QueryDrives = false;
				else
					instance.QueryDrives = true;
				// The element count comes before the pairs; ToMessage writes it as a four-byte
				// Int32.
				instance.IdContextPairs = SerializationHelper.CreateArray<ParameterIdContextPair>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterIdContextPair());
				for (Int32 i_ParameterIdContextPair = 0; i_ParameterIdContextPair < instance.IdContextPairs_Length; i_ParameterIdContextPair++)
				{
					// Each pair is a ParameterId and then a ContextKey, both four-byte Int32
					// values, in the order ToMessage writes them.
					instance.IdContextPairs[i_ParameterIdContextPair].ParameterId = reader.ReadInt32();
					instance.IdContextPairs[i_ParameterIdContextPair].ContextKey = reader.ReadInt32();
				}
				// Bytes left after the last pair make the payload invalid. A payload that is too
				// short fails earlier, when the reader runs out of data.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		/// <summary>
		/// Both CreateResponse forms parse the reply with the response type's CreateFrom, which
		/// requires the ParameterGetDoubles subcode.
		/// </summary>
		ParameterGetDoublesResponse IRequest<ParameterGetDoublesResponse>.CreateResponse(Message message)
		{
			return ParameterGetDoublesResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return ParameterGetDoublesResponse.CreateFrom(message);
		}

		/// <summary>
		/// The contextKey argument goes only into the routing key. The ContextKey of each pair is
		/// written in the payload.
		/// </summary>
		Message IRequest.ToMessage(Int32 contextKey)
		{
			// The MemoryStream wraps this fixed-size array and cannot grow. An undersized estimate
			// makes a write throw, and an oversized one trips the position check below.
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterGetDoublesRequest.RequestVersion);
				// The flag is encoded as one byte: 0 for false and 255 for true.
				if (this.QueryDrives == false)
				{
					writer.Write((byte)0);
				}
				else
				{
					writer.Write((byte)255);
				}
				writer.Write(this.IdContextPairs_Length);
				for (Int32 i_ParameterIdContextPair = 0; i_ParameterIdContextPair < this.IdContextPairs_Length; ++i_ParameterIdContextPair)
				{
					writer.Write(this.IdContextPairs[i_ParameterIdContextPair].ParameterId);
					writer.Write(this.IdContextPairs[i_ParameterIdContextPair].ContextKey);
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterGetDoubles, contextKey), data);
		}

		/// <summary>
		/// Mirrors ToMessage field by field: 4 bytes for the version, 1 for the flag byte, 4 for
		/// the count and 8 per pair. With three pairs: 4 + 1 + 4 + 3 * 8 = 33 bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
			size++;
			size += 4;
			for (Int32 i_ParameterIdContextPair = 0; i_ParameterIdContextPair < this.IdContextPairs_Length; ++i_ParameterIdContextPair)
			{
				size += 4;
				size += 4;
			}
			return size;
		}
	}
}
