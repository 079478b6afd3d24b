/*
 * Converts a request to write parameter configuration values to and from a byte payload sent with
 * opcode 8 and subcode 44. Its entry layout matches the get-values reply: ParameterId, ContextKey,
 * a length-prefixed Value byte array, and two flag bytes for UseDefaultValue and ClearValue.
 * Entries follow a version stamp and an Int32 entry count. ToMessage relies on getMessageDataSize
 * to size the buffer exactly, and CreateFrom checks routing codes, version and that no bytes
 * remain. Replies are parsed by ParameterConfigSetValuesResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class ParameterConfigSetValuesRequest : IRequest<ParameterConfigSetValuesResponse>
	{
		/// <summary>
		/// Starts as an empty array, so a request built by the private constructor serialises as a
		/// zero count.
		/// </summary>
		public ParameterConfigurationValue[] Values { get; internal set; } = new ParameterConfigurationValue[0];
		private ParameterConfigSetValuesRequest() { }
		public ParameterConfigSetValuesRequest( ParameterConfigurationValue[] values ) 
		{
			this.Values = values;
		}
		internal int Values_Length => this.Values.Length;
		/// <summary>
		/// Written first and compared first on read. ParameterConfigSetValuesResponse uses the same
		/// number.
		/// </summary>
		internal static readonly int RequestVersion = -1043110781;
		internal static ParameterConfigSetValuesRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 44)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterConfigSetValuesRequest request = new ParameterConfigSetValuesRequest();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != ParameterConfigSetValuesRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// After the version, the entry count decides how many variable-length entries the
				// loop reads.
				request.Values = SerializationHelper.CreateArray<ParameterConfigurationValue>( SerializationHelper.ReadArrayLength(reader, 1), () => 
					{ return new ParameterConfigurationValue(); } );
				for (int i_Values = 0; i_Values < request.Values_Length; i_Values++)
				{
					request.Values[i_Values].ParameterId = reader.ReadInt32();
					request.Values[i_Values].ContextKey = reader.ReadInt32();
					// The Value length prefix is read before its bytes. Both must come before the
					// two flag bytes, because fields after them shift with the length.
					request.Values[i_Values].Value = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => 
						{ return (byte)0x0; } );
					SerializationHelper.DeserializeArray( request.Values[i_Values].Value, () =>
						{ return reader.ReadByte(); } );
					// Any nonzero flag byte becomes true. Only 0x00 is false.
					if ( reader.ReadByte() == 0  )
						request.Values[i_Values].UseDefaultValue =	false;
					else
						request.Values[i_Values].UseDefaultValue =	true;
					if ( reader.ReadByte() == 0  )
						request.Values[i_Values].ClearValue = false;
					else
						request.Values[i_Values].ClearValue = true;
				}
				// Confirms the last entry ended exactly at the end of the payload.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return request;
		}
		/// <summary>
		/// Both CreateResponse methods use the same parser, so typed and untyped callers get the
		/// same result.
		/// </summary>
		ParameterConfigSetValuesResponse IRequest<ParameterConfigSetValuesResponse>.CreateResponse(ClientServer.Message message)
		{
			return ParameterConfigSetValuesResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return ParameterConfigSetValuesResponse.CreateFrom(message);
		}
		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterConfigSetValuesRequest.RequestVersion);
				// The entry count is written as an Int32 right after the version, which is where
				// CreateFrom expects it.
				writer.Write(this.Values_Length);
				for (int i_Values = 0; i_Values < this.Values_Length; i_Values++)
				{
					writer.Write(this.Values[i_Values].ParameterId);
					writer.Write(this.Values[i_Values].ContextKey);
					// Each value's byte count goes before its bytes, so the reader can find where
					// the flags begin.
					writer.Write(this.Values[i_Values].Value_Length);
					SerializationHelper.SerializeArray( this.Values[i_Values].Value,  (byte serialize_value) => { writer.Write(serialize_value); });
					// True is written as 0xff and false as 0x00, each as one byte.
					if ( this.Values[i_Values].UseDefaultValue	==	false)
						writer.Write((byte)(0x00));
					else
						writer.Write((byte)(0xff));
					if ( this.Values[i_Values].ClearValue	==	false)
						writer.Write((byte)(0x00));
					else
						writer.Write((byte)(0xff));
				}
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			// Uses subcode 44, which CreateFrom in this class and in the response both require.
			return new Message(new RoutingKey(8, 44, contextKey), data);
		}
		/// <summary>
		/// 8 bytes of version and count, then 14 fixed bytes per entry plus its value length. For
		/// example, one entry with a 2-byte value gives 8 + 16 = 24.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			size += 4;
			for (int i_Values = 0; i_Values < this.Values_Length; i_Values++)
			{
				size += 4;
				size += 4;
				size += 4;
				size += this.Values[i_Values].Value_Length;
				size += 1;
				size += 1;
			}
			return size;
		}
	}
}
