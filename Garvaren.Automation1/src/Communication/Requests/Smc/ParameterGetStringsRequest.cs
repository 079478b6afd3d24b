/*
 * Serializes and parses a request for string parameter values, carried in a Message routed as
 * SmartMemoryCollection / ParameterGetStrings. The values are identified by an array of parameter
 * id and context key pairs. ToMessage writes the version, the pair count and the pairs into a
 * buffer sized in advance by getMessageDataSize, then checks that the buffer is full. CreateFrom
 * validates routing and version, reads the same sequence and checks that nothing is left over.
 * CreateResponse parses replies with ParameterGetStringsResponse.CreateFrom. The layout matches
 * the doubles request except that it has no flag byte.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterGetStringsRequest : IRequest<ParameterGetStringsResponse>
	{
		/// <summary>
		/// Leads the payload. CreateFrom rejects any payload whose first Int32 differs.
		/// </summary>
		internal static readonly int RequestVersion = -223289714;

		/// <summary>
		/// Empty by default, so a fresh instance carries no pairs. The public constructor stores
		/// the reference to the given array.
		/// </summary>
		public ParameterIdContextPair[] IdContextPairs { get; internal set; } = new ParameterIdContextPair[0];

		private ParameterGetStringsRequest()
		{
		}

		public ParameterGetStringsRequest(ParameterIdContextPair[] idContextPairs)
		{
			this.IdContextPairs = idContextPairs;
		}

		internal Int32 IdContextPairs_Length => this.IdContextPairs.Length;

		internal static ParameterGetStringsRequest CreateFrom(Message message)
		{
			// Routing is checked before the payload, so a message for another operation never
			// reaches the reader.
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterGetStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterGetStringsRequest instance = new ParameterGetStringsRequest();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterGetStringsRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The pair count comes first, as the Int32 that ToMessage writes.
				instance.IdContextPairs = SerializationHelper.CreateArray<ParameterIdContextPair>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterIdContextPair());
				for (Int32 i_ParameterIdContextPair = 0; i_ParameterIdContextPair < instance.IdContextPairs_Length; i_ParameterIdContextPair++)
				{
					// Fields are read in write order. Swapping ParameterId and ContextKey here or
					// in ToMessage alone would silently pair the wrong values.
					instance.IdContextPairs[i_ParameterIdContextPair].ParameterId = reader.ReadInt32();
					instance.IdContextPairs[i_ParameterIdContextPair].ContextKey = reader.ReadInt32();
				}
				// Bytes left after the last pair reject the message.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		/// <summary>
		/// The reply must carry the ParameterGetStrings subcode, which the response's CreateFrom
		/// checks.
		/// </summary>
		ParameterGetStringsResponse IRequest<ParameterGetStringsResponse>.CreateResponse(Message message)
		{
			return ParameterGetStringsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return ParameterGetStringsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(Int32 contextKey)
		{
			// The stream over this array has a fixed capacity, so getMessageDataSize must equal
			// exactly the number of bytes written below.
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterGetStringsRequest.RequestVersion);
				writer.Write(this.IdContextPairs_Length);
				for (Int32 i_ParameterIdContextPair = 0; i_ParameterIdContextPair < this.IdContextPairs_Length; ++i_ParameterIdContextPair)
				{
					writer.Write(this.IdContextPairs[i_ParameterIdContextPair].ParameterId);
					writer.Write(this.IdContextPairs[i_ParameterIdContextPair].ContextKey);
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			// contextKey goes into the routing key, separate from the ContextKey of each pair.
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterGetStrings, contextKey), data);
		}

		/// <summary>
		/// Four bytes for the version, four for the count and eight per pair. Five pairs give 8 +
		/// 40 = 48 bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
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
