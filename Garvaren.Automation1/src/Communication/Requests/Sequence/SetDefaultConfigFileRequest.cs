/*
 * Converts a request naming a ConfigurationFileType to and from an 8-byte payload sent with opcode
 * 8 and subcode 42. The payload holds the version stamp followed by the enum as an Int32.
 * ToMessage fills a buffer sized by getMessageDataSize and checks it was filled exactly.
 * CreateFrom checks routing codes, version and full consumption before returning. Replies are
 * parsed by SetDefaultConfigFileResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class SetDefaultConfigFileRequest : IRequest<SetDefaultConfigFileResponse>
	{
		/// <summary>
		/// Used only by CreateFrom, which sets FileType from the payload.
		/// </summary>
		private SetDefaultConfigFileRequest() { }
		public SetDefaultConfigFileRequest( ConfigurationFileType fileType ) 
		{
			this.FileType = fileType;
		}
		public ConfigurationFileType FileType { get; internal set; }
		/// <summary>
		/// Written first and compared first on read. SetDefaultConfigFileResponse uses the same
		/// number.
		/// </summary>
		internal static readonly int RequestVersion = 511780644;
		internal static SetDefaultConfigFileRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 42)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			SetDefaultConfigFileRequest request = new SetDefaultConfigFileRequest();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != SetDefaultConfigFileRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The enum travels as its underlying int. A C# cast keeps whatever number arrives,
				// whether or not it names a member.
				request.FileType = (ConfigurationFileType)( reader.ReadInt32() );
				// Rejects anything after the 8 expected bytes.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return request;
		}
		SetDefaultConfigFileResponse IRequest<SetDefaultConfigFileResponse>.CreateResponse(ClientServer.Message message)
		{
			return SetDefaultConfigFileResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return SetDefaultConfigFileResponse.CreateFrom(message);
		}
		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(SetDefaultConfigFileRequest.RequestVersion);
				// Cast to int so exactly 4 bytes are written, matching the 4 bytes counted in
				// getMessageDataSize.
				writer.Write((int)this.FileType);
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 42, contextKey), data);
		}
		/// <summary>
		/// 4 bytes for the version plus 4 for the enum, giving 8.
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
