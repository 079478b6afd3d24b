/*
 * Asks the controller to advance toward a run level, sent as opcode 8, subcode 1. The body is the
 * version integer followed by the run level as a 4-byte integer. CreateFrom reads the same two
 * values back and rejects any other length. CreateResponse decodes the reply as a
 * StartAndInitializeResponse.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>
	/// Requests the controller to advance as far as possible to the desired run level.
	/// </summary>
	public sealed class StartAndInitializeRequest : IRequest<StartAndInitializeResponse>
	{
		/// <summary>A4B protocol version number for this request.</summary>
		internal static readonly int RequestVersion = -2108615186;

		/// <summary />
		private StartAndInitializeRequest() { }

		/// <summary />
		/// <param name="runLevel"></param>
		public StartAndInitializeRequest(ControllerRunLevel runLevel)
		{
			// Outside the assembly this constructor is the only way to set RunLevel, because its
			// setter is internal.
			RunLevel = runLevel;
		}

		/// <summary>
		/// The maximum desired run level.
		/// </summary>
		public ControllerRunLevel RunLevel { get; internal set; }

		/// <summary />
		internal static StartAndInitializeRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 8) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 1) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new StartAndInitializeRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// The cast accepts any integer, including values that match no named
				// ControllerRunLevel member. No range check happens here.
				result.RunLevel = (ControllerRunLevel)reader.ReadInt32();

				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		StartAndInitializeResponse IRequest<StartAndInitializeResponse>.CreateResponse(ClientServer.Message message)
		{
			return StartAndInitializeResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return StartAndInitializeResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				// The enum is written through its int value, which keeps the field at the 4 bytes
				// that getMessageDataSize counts.
				writer.Write((int)RunLevel);

				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(8, 1, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// The body is always 8 bytes.
			return sizeof(int)  // Request version
				+ sizeof(int);  // Run level
		}
	}
}
