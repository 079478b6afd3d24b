/*
 * Carries a product key and the text of an activation file to the controller. It converts them to
 * and from a binary message routed by opcode 9, subcode 1. Both strings are held as UTF-8 byte
 * arrays, and the public string properties encode or decode them on each access. ToMessage sizes a
 * buffer with getMessageDataSize, then writes each array as a 4-byte length followed by its bytes;
 * CreateFrom reads the same layout back. The reply is parsed by
 * ActivateOfflineResponse.CreateFrom.
 */
using System;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>Activates this controller offline. This requires an activation file to have been requested
	/// beforehand.</summary>
	public sealed class ActivateOfflineRequest : IRequest<ActivateOfflineResponse>
	{
		#region Fields

		/// <summary>
		/// Stored as raw UTF-8 bytes so that the serialized length prefix counts bytes, not
		/// characters.
		/// </summary>
		internal byte[] ProductKey { get; set; } = new byte[0];
		internal byte[] ActivationFileContent { get; set; } = new byte[0];

        #endregion
		
		#region Constructors

		/// <summary>
		/// Called only by CreateFrom, which fills both arrays from the received data.
		/// </summary>
		private ActivateOfflineRequest()
		{
		}

		/// <summary>Activates this controller offline. This requires an activation file to have been requested
		/// beforehand.</summary>
		/// <param name="productKey">License granted with paperwork or in email</param>
		/// <param name="activationFileContent">The content of the activation file.</param>

		public ActivateOfflineRequest(string productKey, string activationFileContent)
		{
			// These setters encode to UTF-8; a null argument makes Encoding.UTF8.GetBytes throw
			// ArgumentNullException.
			ProductKey_String = productKey;
			ActivationFileContent_String = activationFileContent;
		}

		#endregion

		#region Properties

		#region ProductKey

		/// <summary>
		/// This is a byte count, not a character count: a key containing "é" adds two bytes for
		/// that character.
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
	
	    #region ActivationFileContent

		internal int ActivationFileContent_Length => ActivationFileContent.Length;

		/// <summary>
		/// Gets or sets the activation file content.
		/// </summary>
		public string ActivationFileContent_String {
			get { return Encoding.UTF8.GetString(ActivationFileContent); }
			internal set { ActivationFileContent = Encoding.UTF8.GetBytes(value); }
		}

	    #endregion
	
        #endregion

        internal static ActivateOfflineRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			// Both codes must match what ToMessage writes, so a message meant for another type is
			// rejected before its data is read.
			if (message.RoutingKey.Opcode != 9)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 1)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new ActivateOfflineRequest(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Reads must follow the order ToMessage writes: a length prefix, the key bytes,
				// then a length prefix and the file bytes. Reading past the end of the data makes
				// BinaryReader throw EndOfStreamException.
				obj.ProductKey = SerializationHelper.CreateArray(reader.ReadInt32(), () => default(byte));
				SerializationHelper.DeserializeArray(obj.ProductKey, () => reader.ReadByte());
				obj.ActivationFileContent = SerializationHelper.CreateArray(reader.ReadInt32(), () => default(byte));
				SerializationHelper.DeserializeArray(obj.ActivationFileContent, () => reader.ReadByte());
				
				// Rejects data that has bytes left over after the second array.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        ActivateOfflineResponse IRequest<ActivateOfflineResponse>.CreateResponse(Message message)
        {
            return ActivateOfflineResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return ActivateOfflineResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
		{
			// The buffer is sized exactly, so the position check below catches any mismatch
			// between getMessageDataSize and the fields actually written.
			var data = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(ProductKey_Length);
				SerializationHelper.SerializeArray(ProductKey, serialize_value => writer.Write(serialize_value));
				writer.Write(ActivationFileContent_Length);
				SerializationHelper.SerializeArray(ActivationFileContent, serialize_value => writer.Write(serialize_value));
				
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(9, 1, contextKey), data);
		}
		
		/// <summary>
		/// The size is two 4-byte int prefixes plus both byte counts. For a 5-byte key and a
		/// 100-byte file: 4 + 5 + 4 + 100 = 113 bytes.
		/// </summary>
		private int getMessageDataSize() 
		{
			var size = 0;
			size += 4;
			size += ProductKey_Length;
			size += 4;
			size += ActivationFileContent_Length;
			return size;
		}

	}
		
}
