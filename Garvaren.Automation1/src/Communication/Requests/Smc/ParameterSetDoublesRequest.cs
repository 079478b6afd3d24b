/*
 * Serializes and parses a request that writes double values to parameters, in a Message routed as
 * SmartMemoryCollection / ParameterSetDoubles. Each entry names a parameter id and a context key.
 * ToMessage builds a payload of the version, the entry count and the entries in an exactly sized
 * buffer. CreateFrom checks routing and version, reads the same layout and requires every byte to
 * be consumed. The reply, parsed through CreateResponse, carries only the version. Each entry uses
 * the same 16-byte layout as ParameterGetDoublesResponse.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterSetDoublesRequest : IRequest<ParameterSetDoublesResponse>
	{
		/// <summary>
		/// First Int32 of the payload. A different value makes CreateFrom throw a version mismatch.
		/// </summary>
		internal static readonly int RequestVersion = -2093400466;

		/// <summary>
		/// Defaults to empty. The public constructor keeps the caller's array reference, so later
		/// changes to that array appear in the next ToMessage.
		/// </summary>
		public ParameterDoubleValue[] Values { get; internal set; } = new ParameterDoubleValue[0];

		private ParameterSetDoublesRequest()
		{
		}

		public ParameterSetDoublesRequest(ParameterDoubleValue[] values)
		{
			this.Values = values;
		}

		internal Int32 Values_Length => this.Values.Length;

		internal static ParameterSetDoublesRequest CreateFrom(Message message)
		{
			// Null and misrouted messages fail before any reading.
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterSetDoubles)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterSetDoublesRequest instance = new ParameterSetDoublesRequest();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterSetDoublesRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The count prefix, as ToMessage writes it.
				instance.Values = SerializationHelper.CreateArray<ParameterDoubleValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new ParameterDoubleValue());
				for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < instance.Values_Length; i_ParameterDoubleValue++)
				{
					instance.Values[i_ParameterDoubleValue].ParameterId = reader.ReadInt32();
					instance.Values[i_ParameterDoubleValue].ContextKey = reader.ReadInt32();
					// Value is the eight-byte double that follows the two Int32 keys.
					instance.Values[i_ParameterDoubleValue].Value = reader.ReadDouble();
				}
				// Trailing bytes reject the message.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		/// <summary>
		/// The reply must be a ParameterSetDoubles message whose payload holds only the version, as
		/// the response's CreateFrom requires.
		/// </summary>
		ParameterSetDoublesResponse IRequest<ParameterSetDoublesResponse>.CreateResponse(Message message)
		{
			return ParameterSetDoublesResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return ParameterSetDoublesResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(Int32 contextKey)
		{
			// The buffer has a fixed size. An undersized count makes a write throw, and an
			// oversized one trips the position check.
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterSetDoublesRequest.RequestVersion);
				writer.Write(this.Values_Length);
				for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < this.Values_Length; ++i_ParameterDoubleValue)
				{
					writer.Write(this.Values[i_ParameterDoubleValue].ParameterId);
					writer.Write(this.Values[i_ParameterDoubleValue].ContextKey);
					writer.Write(this.Values[i_ParameterDoubleValue].Value);
				}
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterSetDoubles, contextKey), data);
		}

		/// <summary>
		/// 8 bytes of header (version and count) plus 16 per entry. Three entries give 8 + 48 = 56
		/// bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 0;
			size += 4;
			size += 4;
			for (Int32 i_ParameterDoubleValue = 0; i_ParameterDoubleValue < this.Values_Length; ++i_ParameterDoubleValue)
			{
				size += 4;
				size += 4;
				size += 8;
			}
			return size;
		}
	}
}
