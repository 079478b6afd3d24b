/*
 * Converts the reply to a VariableSetGlobalStrings request to and from a Message routed as
 * SmartMemoryCollection / VariableSetGlobalStrings. Its payload holds nothing but the four-byte
 * version. ToMessage writes that version, and CreateFrom checks it together with the routing key
 * and the absence of trailing bytes.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class VariableSetGlobalStringsResponse : IResponse
	{
		/// <summary>
		/// Same value as the request's constant. This copy is what the reply is written and checked
		/// with.
		/// </summary>
		internal static readonly int RequestVersion = 799628091;

		/// <summary>
		/// Has no fields, so every instance serializes identically.
		/// </summary>
		public VariableSetGlobalStringsResponse()
		{
		}

		internal static VariableSetGlobalStringsResponse CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_VariableSetGlobalStrings)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			VariableSetGlobalStringsResponse instance = new VariableSetGlobalStringsResponse();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != VariableSetGlobalStringsResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// A payload longer than the version is rejected.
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
				writer.Write(VariableSetGlobalStringsResponse.RequestVersion);
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_VariableSetGlobalStrings, contextKey), data);
		}

		/// <summary>
		/// Always 4: the version Int32 alone.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 4;
			return size;
		}
	}
}
