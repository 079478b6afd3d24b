/*
 * Serializes and parses a request that writes a run of byte-array values starting at
 * StartingIndex, carried in a Message routed as SmartMemoryCollection / VariableSetGlobalStrings.
 * The payload holds the version, the starting index and a value count. Each value then follows as
 * its own Int32 byte count and those bytes. getMessageDataSize sums these so ToMessage can fill an
 * exactly sized buffer. CreateFrom reads the same sequence and rejects a wrong version or leftover
 * bytes. CreateResponse parses replies with VariableSetGlobalStringsResponse.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class VariableSetGlobalStringsRequest : IRequest<VariableSetGlobalStringsResponse>
	{
		/// <summary>
		/// Written first. CreateFrom rejects a payload carrying any other value.
		/// </summary>
		internal static readonly int RequestVersion = 799628091;

		/// <summary>
		/// Sent as a plain Int32 between the version and the count. Nothing in this class checks
		/// its range.
		/// </summary>
		public int StartingIndex { get; internal set; }
		/// <summary>
		/// Empty by default. The public constructor keeps the caller's array reference.
		/// </summary>
		public StringValue[] Values { get; internal set; } = new StringValue[0];

		private VariableSetGlobalStringsRequest()
		{
		}

		public VariableSetGlobalStringsRequest(Int32 startingIndex, StringValue[] values)
		{
			this.StartingIndex = startingIndex;
			this.Values = values;
		}

		internal Int32 Values_Length => this.Values.Length;

		internal static VariableSetGlobalStringsRequest CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_VariableSetGlobalStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			VariableSetGlobalStringsRequest instance = new VariableSetGlobalStringsRequest();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != VariableSetGlobalStringsRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The index comes before the count, so reading it after the array would misalign
				// every later field.
				instance.StartingIndex = reader.ReadInt32();
				instance.Values = SerializationHelper.CreateArray<StringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new StringValue());
				for (Int32 i_StringValue = 0; i_StringValue < instance.Values_Length; i_StringValue++)
				{
					// Each value has its own length prefix, which is read before its array is
					// created.
					instance.Values[i_StringValue].Value = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new Byte());
					SerializationHelper.DeserializeArray(instance.Values[i_StringValue].Value, () => reader.ReadByte());
				}
				// Bytes beyond the last value reject the message.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		/// <summary>
		/// The reply must carry the VariableSetGlobalStrings subcode and only a version.
		/// </summary>
		VariableSetGlobalStringsResponse IRequest<VariableSetGlobalStringsResponse>.CreateResponse(Message message)
		{
			return VariableSetGlobalStringsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return VariableSetGlobalStringsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(Int32 contextKey)
		{
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(VariableSetGlobalStringsRequest.RequestVersion);
				// The order must match CreateFrom: index, then count, then values.
				writer.Write(this.StartingIndex);
				writer.Write(this.Values_Length);
				for (Int32 i_StringValue = 0; i_StringValue < this.Values_Length; ++i_StringValue)
				{
					writer.Write(this.Values[i_StringValue].Value_Length);
					// Writes one byte per element of Value, after the count written above.
					SerializationHelper.SerializeArray(this.Values[i_StringValue].Value, serialize_value => { writer.Write(serialize_value); });
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_VariableSetGlobalStrings, contextKey), data);
		}

		/// <summary>
		/// 12 bytes for the version, index and count, then 4 plus the byte length for each value.
		/// Values of 3 and 4 bytes give 12 + 7 + 8 = 27 bytes; an empty array gives 12.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
			size += 4;
			size += 4;
			for (Int32 i_StringValue = 0; i_StringValue < this.Values_Length; ++i_StringValue)
			{
				size += 4;
				size += this.Values[i_StringValue].Value_Length;
			}
			return size;
		}
	}
}
