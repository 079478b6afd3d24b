/*
 * Converts the reply to a ParameterSetDoubles request to and from a Message routed as
 * SmartMemoryCollection / ParameterSetDoubles. The payload carries no fields besides the four-byte
 * version. CreateFrom therefore validates only routing, version and length, and ToMessage writes
 * just the version.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Constants;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	public sealed class ParameterSetDoublesResponse : IResponse
	{
		/// <summary>
		/// Equals the request's constant. ToMessage writes it and CreateFrom checks it.
		/// </summary>
		internal static readonly int RequestVersion = -2093400466;

		/// <summary>
		/// Public and without fields, so every instance serializes to the same four bytes.
		/// </summary>
		public ParameterSetDoublesResponse()
		{
		}

		internal static ParameterSetDoublesResponse CreateFrom(Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != MessageOpcode.SmartMemoryCollection)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != MessageSubcode.SmartMemoryCollection_ParameterSetDoubles)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterSetDoublesResponse instance = new ParameterSetDoublesResponse();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				Int32 Requestversion;
				Requestversion = reader.ReadInt32();
				if (Requestversion != ParameterSetDoublesResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// Any byte after the version makes the reply invalid.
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
				writer.Write(ParameterSetDoublesResponse.RequestVersion);
				if (writer.BaseStream.Position != data.Length)
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(MessageOpcode.SmartMemoryCollection, MessageSubcode.SmartMemoryCollection_ParameterSetDoubles, contextKey), data);
		}

		/// <summary>
		/// Only the Int32 version: 4 bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			Int32 size = 4;
			return size;
		}
	}
}
