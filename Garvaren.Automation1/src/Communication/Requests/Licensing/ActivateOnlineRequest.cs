/*
 * Sends a product key to the controller for online activation, as a binary message routed by
 * opcode 9, subcode 2. The key is stored as UTF-8 bytes. ToMessage writes a 4-byte byte count
 * followed by those bytes, into a buffer sized by getMessageDataSize. CreateFrom parses the same
 * layout and fails on any leftover data. Both CreateResponse methods hand the reply to
 * ActivateOnlineResponse.CreateFrom.
 */
using System;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>Activates this controller online. This requires a network connection.</summary>
	public sealed class ActivateOnlineRequest : IRequest<ActivateOnlineResponse>
	{
		#region Fields

		/// <summary>
		/// Starts empty, so a deserialized instance never holds a null array before CreateFrom
		/// assigns it.
		/// </summary>
		internal byte[] ProductKey { get; set; } = new byte[0];

        #endregion
		
		#region Constructors

		/// <summary>
		/// Reached only from CreateFrom, which bypasses the string setter and fills the bytes
		/// directly.
		/// </summary>
		private ActivateOnlineRequest()
		{
		}

		/// <summary>Activates this controller online. This requires an Internet connection.</summary>
		/// <param name="productKey">License granted with paperwork or in email</param>
		public ActivateOnlineRequest(string productKey)
		{
			ProductKey_String = productKey;
		}

		#endregion

		#region Properties

		#region ProductKey

		/// <summary>
		/// Counts encoded bytes. "AB-12" gives 5, and a non-ASCII character can add more than one
		/// byte.
		/// </summary>
		internal int ProductKey_Length => ProductKey.Length;

		/// <summary>
		/// Gets or sets the product key.
		/// </summary>
		public string ProductKey_String {
			get { return Encoding.UTF8.GetString(ProductKey); }
			internal set { ProductKey = Encoding.UTF8.GetBytes(value); }
		}

	    #endregion
	
        #endregion

        internal static ActivateOnlineRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			// The subcode 2 separates this request from the offline one, which shares opcode 9.
			if (message.RoutingKey.Opcode != 9)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 2)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new ActivateOnlineRequest(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// A truncated payload makes ReadInt32 or ReadByte throw EndOfStreamException
				// before the length check is reached.
				obj.ProductKey = SerializationHelper.CreateArray(reader.ReadInt32(), () => default(byte));
				SerializationHelper.DeserializeArray(obj.ProductKey, () => reader.ReadByte());
				
				// Extra bytes after the key mean the payload belongs to a different layout, so it
				// is rejected.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        ActivateOnlineResponse IRequest<ActivateOnlineResponse>.CreateResponse(Message message)
        {
            return ActivateOnlineResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return ActivateOnlineResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
		{
			// For a 5-byte key the buffer is 4 + 5 = 9 bytes.
			var data = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ProductKey_Length);
				SerializationHelper.SerializeArray(ProductKey, serialize_value => writer.Write(serialize_value));
				
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// The context key passes through unchanged into the routing key, next to this type's
			// fixed codes.
			return new Message(new RoutingKey(9, 2, contextKey), data);
		}
		
		/// <summary>
		/// The size is a 4-byte int length prefix plus the key's UTF-8 byte count.
		/// </summary>
		private int getMessageDataSize() 
		{
			var size = 0;
			size += 4;
			size += ProductKey_Length;
			return size;
		}

	}
		
}
