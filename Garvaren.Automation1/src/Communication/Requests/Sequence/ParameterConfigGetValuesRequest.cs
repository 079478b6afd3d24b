/*
 * Converts a request holding a list of parameter id and context key pairs to and from a byte
 * payload sent with opcode 8 and subcode 43. The payload is the version stamp, an Int32 pair
 * count, then 8 bytes per pair in array order. ToMessage allocates exactly getMessageDataSize
 * bytes before writing. CreateFrom reads fields in the same order and checks routing codes,
 * version and full consumption of the buffer. Replies are parsed by
 * ParameterConfigGetValuesResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class ParameterConfigGetValuesRequest : IRequest<ParameterConfigGetValuesResponse>
	{
		/// <summary>
		/// Starts as an empty array, so an instance built by the private constructor reports a
		/// length of zero.
		/// </summary>
		public ParameterIdContextPair[] IdContextPairs { get; internal set; } = new ParameterIdContextPair[0];
		private ParameterConfigGetValuesRequest() { }
		public ParameterConfigGetValuesRequest( ParameterIdContextPair[] idContextPairs ) 
		{
			this.IdContextPairs = idContextPairs;
		}
		/// <summary>
		/// Read from IdContextPairs on every use, so it follows any array assigned later, including
		/// the one CreateFrom replaces.
		/// </summary>
		internal int IdContextPairs_Length => this.IdContextPairs.Length;
		internal static readonly int RequestVersion = -1177963726;
		internal static ParameterConfigGetValuesRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 43)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterConfigGetValuesRequest request = new ParameterConfigGetValuesRequest();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != ParameterConfigGetValuesRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The count prefix is read first. The loop then fills exactly that many entries,
				// in the order ToMessage wrote them.
				request.IdContextPairs = SerializationHelper.CreateArray<ParameterIdContextPair>( SerializationHelper.ReadArrayLength(reader, 1), () => 
					{ return new ParameterIdContextPair(); } );
				for (int i_IdContextPairs = 0; i_IdContextPairs < request.IdContextPairs_Length; i_IdContextPairs++)
				{
					// ParameterId must be read before ContextKey. Swapping these two reads would
					// silently exchange the values, because both are Int32.
					request.IdContextPairs[i_IdContextPairs].ParameterId = reader.ReadInt32();
					request.IdContextPairs[i_IdContextPairs].ContextKey = reader.ReadInt32();
				}
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return request;
		}
		ParameterConfigGetValuesResponse IRequest<ParameterConfigGetValuesResponse>.CreateResponse(ClientServer.Message message)
		{
			return ParameterConfigGetValuesResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return ParameterConfigGetValuesResponse.CreateFrom(message);
		}
		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterConfigGetValuesRequest.RequestVersion);
				// The count goes before the pairs so the reader knows how many 8-byte entries
				// follow. An empty array writes only the version and a zero count.
				writer.Write(this.IdContextPairs_Length);
				for (int i_IdContextPairs = 0; i_IdContextPairs < this.IdContextPairs_Length; i_IdContextPairs++)
				{
					writer.Write(this.IdContextPairs[i_IdContextPairs].ParameterId);
					writer.Write(this.IdContextPairs[i_IdContextPairs].ContextKey);
				}
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 43, contextKey), data);
		}
		/// <summary>
		/// 8 header bytes (version and count) plus 8 per pair. For example, 3 pairs give 8 + 3 × 8
		/// = 32 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			size += 4;
			for (int i_IdContextPairs = 0; i_IdContextPairs < this.IdContextPairs_Length; i_IdContextPairs++)
			{
				size += 4;
				size += 4;
			}
			return size;
		}
	}
}
