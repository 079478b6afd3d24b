/*
 * Holds the controller's reply text to an online activation. It converts that text to and from a
 * binary message routed by opcode 9, subcode 2, the same codes as its request. The text is stored
 * as UTF-8 bytes and serialized as a 4-byte length followed by the bytes. CreateFrom validates the
 * routing codes and checks that the whole payload was consumed. ToMessage writes into an exactly
 * sized buffer.
 */
using System;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>Response to <see cref="ActivateOnlineRequest" />.</summary>
	public sealed class ActivateOnlineResponse : IResponse
	{
		#region Fields

		internal byte[] Message { get; set; } = new byte[0];

        #endregion	
		#region Constructors

		/// <summary>
		/// CreateFrom uses this constructor and then assigns the received bytes directly.
		/// </summary>
		private ActivateOnlineResponse()
		{
		}

	    /// <summary>
	    /// Constructs an instance of <see cref="ActivateOnlineResponse"/>
	    /// </summary>
		/// <param name="message"><paramref name="message" /></param>
		public ActivateOnlineResponse(string message)
		{
			Message_String = message;
		}

		#endregion

		#region Properties

		#region Message

		internal int Message_Length => Message.Length;

		/// <summary>
		/// Message string
		/// </summary>
		public string Message_String {
			// Decodes on every access, so repeated reads create new strings from the same bytes.
			get { return Encoding.UTF8.GetString(Message); }
			internal set { Message = Encoding.UTF8.GetBytes(value); }
		}

	    #endregion
	
        #endregion

        internal static ActivateOnlineResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			if (message.RoutingKey.Opcode != 9)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			// A reply to the offline request carries subcode 1 and is rejected here.
			if (message.RoutingKey.Subcode != 2)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new ActivateOnlineResponse(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// For a payload of 4 length bytes holding 3, followed by 3 text bytes, this reads
				// a 3-byte array and ends at position 7, which equals the data length.
				obj.Message = SerializationHelper.CreateArray(reader.ReadInt32(), () => default(byte));
				SerializationHelper.DeserializeArray(obj.Message, () => reader.ReadByte());
				
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(Message_Length);
				SerializationHelper.SerializeArray(Message, serialize_value => writer.Write(serialize_value));
				
				// The check passes only when exactly 4 + Message_Length bytes were written.
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(9, 2, contextKey), data);
		}
		
		/// <summary>
		/// The size is a 4-byte prefix plus the text's UTF-8 byte count, so an empty reply gives 4.
		/// </summary>
		private int getMessageDataSize() 
		{
			var size = 0;
			size += 4;
			size += Message_Length;
			return size;
		}
	}
		
}
