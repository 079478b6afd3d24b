/*
 * Converts the reply to the parameter-values request to and from bytes under opcode 8 and subcode
 * 43, the same codes the request uses. The payload holds the version and an entry count. Each
 * entry then holds ParameterId, ContextKey, a length-prefixed Value byte array and two flag bytes.
 * Because entries vary in length, reading and writing must follow the same field order. CreateFrom
 * and ToMessage each check the buffer boundary at the end.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class ParameterConfigGetValuesResponse : IResponse
	{
		public ParameterConfigurationValue[] Values { get; internal set; } = new ParameterConfigurationValue[0];
		private ParameterConfigGetValuesResponse() { }
		public ParameterConfigGetValuesResponse( ParameterConfigurationValue[] values ) 
		{
			this.Values = values;
		}
		internal int Values_Length => this.Values.Length;
		/// <summary>
		/// Same number as ParameterConfigGetValuesRequest.RequestVersion, so a reply carries the
		/// version of the request it answers.
		/// </summary>
		internal static readonly int RequestVersion = -1177963726;
		internal static ParameterConfigGetValuesResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 43)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterConfigGetValuesResponse response = new ParameterConfigGetValuesResponse();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != ParameterConfigGetValuesResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// Allocates one entry per counted value. The loop below then reads each entry's
				// fields in wire order.
				response.Values = SerializationHelper.CreateArray<ParameterConfigurationValue>( SerializationHelper.ReadArrayLength(reader, 1), () => 
					{ return new ParameterConfigurationValue(); } );
				for (int i_Values = 0; i_Values < response.Values_Length; i_Values++)
				{
					response.Values[i_Values].ParameterId = reader.ReadInt32();
					response.Values[i_Values].ContextKey = reader.ReadInt32();
					// Each Value array has its own count prefix, so the next entry's position
					// depends on this length. A wrong count misaligns every field after it.
					response.Values[i_Values].Value = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => 
						{ return (byte)0x0; } );
					SerializationHelper.DeserializeArray( response.Values[i_Values].Value, () =>
						{ return reader.ReadByte(); } );
					// Any nonzero byte reads as true. ToMessage writes 0xff for true, so both
					// flags survive a round trip.
					if ( reader.ReadByte() == 0  )
						response.Values[i_Values].UseDefaultValue =	false;
					else
						response.Values[i_Values].UseDefaultValue =	true;
					if ( reader.ReadByte() == 0  )
						response.Values[i_Values].ClearValue = false;
					else
						response.Values[i_Values].ClearValue = true;
				}
				// Catches trailing bytes left after the last entry. A short payload fails earlier,
				// with an end-of-stream error from the reader.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return response;
		}
		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ParameterConfigGetValuesResponse.RequestVersion);
				writer.Write(this.Values_Length);
				for (int i_Values = 0; i_Values < this.Values_Length; i_Values++)
				{
					writer.Write(this.Values[i_Values].ParameterId);
					writer.Write(this.Values[i_Values].ContextKey);
					// The byte count is written just before the bytes, matching the read of the
					// Value array in CreateFrom.
					writer.Write(this.Values[i_Values].Value_Length);
					SerializationHelper.SerializeArray( this.Values[i_Values].Value,  (byte serialize_value) => { writer.Write(serialize_value); });
					// Flags are written as 0x00 or 0xff, one byte each, after the value bytes.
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
			return new Message(new RoutingKey(8, 43, contextKey), data);
		}
		/// <summary>
		/// 8 header bytes, plus 14 fixed bytes per entry (three Int32s and two flags), plus each
		/// value's length. For example, entries with 4-byte and empty values give 8 + 18 + 14 = 40.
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
