using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>Requests the controller to enter device configuration mode. 
	/// This includes freezing the other processes, and enabling some commands like motor identification.
	/// The controller must be in this mode to identify the configuration of the attached devices.
	/// Device configuration mode must be started from the Spec tree before the drives can be identified.</summary>
	public sealed class EnterDeviceConfigurationModeRequest : IRequest<EnterDeviceConfigurationModeResponse>
	{
		#region Fields

        #endregion	
		#region Constructors

		/// <summary>
		/// Constructs an instance of <see cref="EnterDeviceConfigurationModeRequest" />
		/// </summary>
		public EnterDeviceConfigurationModeRequest()
		{
		}

	    #endregion

		#region Properties


        #endregion

        /// <summary>
        /// Routing key 8/16 is shared with the response; the Exit pair uses 8/17.
        /// </summary>
        internal static EnterDeviceConfigurationModeRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 16)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new EnterDeviceConfigurationModeRequest(); 

			// The request carries no payload, so any data at all fails the full-buffer check.
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        /// <summary>
        /// The reply must carry the same 8/16 key, or CreateFrom throws.
        /// </summary>
        EnterDeviceConfigurationModeResponse IRequest<EnterDeviceConfigurationModeResponse>.CreateResponse(Message message)
        {
            return EnterDeviceConfigurationModeResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return EnterDeviceConfigurationModeResponse.CreateFrom(message);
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

			// This key must stay equal to the values checked in CreateFrom.
			return new Message(new RoutingKey(8, 16, contextKey), data);
		}
		
		/// <summary>
		/// There are no fields, so the body is always empty.
		/// </summary>
		private int getMessageDataSize() 
		{
			return 0;
		}

	}
		
}
