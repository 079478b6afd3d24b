/*
 * Builds and parses the request that starts drive and controller identification, routed by opcode
 * 8, subcode 19. It has no fields, so its payload is always empty. CreateFrom checks the routing
 * codes and rejects any data bytes. ToMessage sends an empty buffer with the given context key.
 * The reply is parsed by AsyncIdentifyDrivesAndCardResponse.CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>Asynchronously identify the drives and controller. This command is non-blocking and requires monitoring IsIdentifyingDrivesAndCard.</summary>
	public sealed class AsyncIdentifyDrivesAndCardRequest : IRequest<AsyncIdentifyDrivesAndCardResponse>
	{
		#region Fields

        #endregion	
		#region Constructors

		/// <summary>
		/// Constructs an instance of <see cref="AsyncIdentifyDrivesAndCardRequest" />
		/// </summary>
		public AsyncIdentifyDrivesAndCardRequest()
		{
		}

	    #endregion

		#region Properties


        #endregion

        internal static AsyncIdentifyDrivesAndCardRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 19)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new AsyncIdentifyDrivesAndCardRequest(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// With no fields read, the position is 0, so this passes only when the data is
				// empty.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        /// <summary>
        /// The generic and non-generic CreateResponse methods both delegate to the same parser, so
        /// they return the same result for a given message.
        /// </summary>
        AsyncIdentifyDrivesAndCardResponse IRequest<AsyncIdentifyDrivesAndCardResponse>.CreateResponse(Message message)
        {
            return AsyncIdentifyDrivesAndCardResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncIdentifyDrivesAndCardResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
			    if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// Opcode 8 is shared with the device configuration mode requests; the subcode 19
			// distinguishes this one.
			return new Message(new RoutingKey(8, 19, contextKey), data);
		}
		
		/// <summary>
		/// Returns zero because the request carries no fields.
		/// </summary>
		private int getMessageDataSize() 
		{
			return 0;
		}

	}
		
}
