/*
 * Converts a request carrying one interface id to and from an 8-byte payload sent with opcode 8
 * and subcode 45. The payload is a 4-byte version stamp followed by the 4-byte id. ToMessage sizes
 * a buffer with getMessageDataSize, fills it with a BinaryWriter and confirms it was filled
 * exactly. CreateFrom reverses this: it checks the routing codes, then the version, then that
 * every byte was consumed. Either CreateResponse method parses the reply with
 * EthernetGetConfigurationResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class EthernetGetConfigurationRequest : IRequest<EthernetGetConfigurationResponse>
	{
		/// <summary>
		/// Used only by CreateFrom, which sets InterfaceId after reading it from the payload.
		/// </summary>
		private EthernetGetConfigurationRequest() { }
		public EthernetGetConfigurationRequest( uint interfaceId ) 
		{
			this.InterfaceId = interfaceId;
		}
		public uint InterfaceId { get; internal set; }
		/// <summary>
		/// Written as the first four bytes of every payload and checked before any field is read,
		/// so both ends must hold the same value.
		/// </summary>
		internal static readonly int RequestVersion = -830694736;
		internal static EthernetGetConfigurationRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			// The routing codes are checked before the payload is touched, so a message meant for
			// another handler fails with a mismatch error instead of being misread.
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 45)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			EthernetGetConfigurationRequest request = new EthernetGetConfigurationRequest();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != EthernetGetConfigurationRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				request.InterfaceId = reader.ReadUInt32();
				// Rejects payloads longer than the 8 bytes read here. A shorter payload already
				// fails inside ReadUInt32, which throws at end of stream.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return request;
		}
		/// <summary>
		/// Both CreateResponse methods use the same parser, so typed and untyped callers get the
		/// same result.
		/// </summary>
		EthernetGetConfigurationResponse IRequest<EthernetGetConfigurationResponse>.CreateResponse(ClientServer.Message message)
		{
			return EthernetGetConfigurationResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return EthernetGetConfigurationResponse.CreateFrom(message);
		}
		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(EthernetGetConfigurationRequest.RequestVersion);
				writer.Write(this.InterfaceId);
				// Fails if the size calculation and the writes fall out of step. Writing past the
				// end of a MemoryStream built over a fixed array throws on its own.
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			// Uses the same opcode and subcode that CreateFrom requires, and passes contextKey
			// through unchanged.
			return new Message(new RoutingKey(8, 45, contextKey), data);
		}
		/// <summary>
		/// 4 bytes for the version plus 4 for the uint id, giving 8.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			size += 4;
			return size;
		}
	}
}
