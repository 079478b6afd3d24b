/*
 * Converts the reply to a ParameterSetStrings request to and from a Message with the
 * SmartMemoryCollection opcode and the ParameterSetStrings subcode. The payload is the four-byte
 * version alone. CreateFrom checks routing, version and that nothing follows the version, and
 * ToMessage writes only that version.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterSetStringsResponse : IResponse
	{
		/// <summary>
		/// Same value as the request's constant. This copy is the one written and checked.
		/// </summary>
		internal static readonly int RequestVersion = 1172140657;

		/// <summary>
		/// Has no fields, so every instance produces the same payload.
		/// </summary>
		public ParameterSetStringsResponse()
		{
		}

		internal static ParameterSetStringsResponse CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterSetStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterSetStringsResponse instance = new ParameterSetStringsResponse();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterSetStringsResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// A reply with extra bytes after the version is rejected.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
			}
			return instance;
		}

		Message IResponse.ToMessage(Int32 contextKey)
		{
			Byte[] data = new Byte[this.getMessageDataSize()];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterSetStringsResponse.RequestVersion);
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterSetStrings, contextKey), data);
		}

		/// <summary>
		/// The version Int32 is the whole payload, so the size is always 4.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 4;
			return size;
		}
	}
}
