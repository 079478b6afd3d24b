/*
 * Builds and parses the request that leaves device configuration mode, routed by opcode 8, subcode
 * 17. It has no fields, so serialization produces an empty payload, and CreateFrom rejects
 * non-empty data or wrong codes. Both CreateResponse methods parse the reply with
 * ExitDeviceConfigurationModeResponse.CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>Requests the controller exit the device configuration mode, allowing the other processes to resume.</summary>
	public sealed class ExitDeviceConfigurationModeRequest : IRequest<ExitDeviceConfigurationModeResponse>
	{
		#region Fields

        #endregion	
		#region Constructors

		/// <summary>
		/// Constructs an instance of <see cref="ExitDeviceConfigurationModeRequest" />
		/// </summary>
		public ExitDeviceConfigurationModeRequest()
		{
		}

	    #endregion

		#region Properties


        #endregion

        internal static ExitDeviceConfigurationModeRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 17)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new ExitDeviceConfigurationModeRequest(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// The position is still 0 here, so any data byte causes InvalidDataException.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;
		}

        /// <summary>
        /// The generic and non-generic versions share one parser, so a caller gets the same reply
        /// type either way.
        /// </summary>
        ExitDeviceConfigurationModeResponse IRequest<ExitDeviceConfigurationModeResponse>.CreateResponse(Message message)
        {
            return ExitDeviceConfigurationModeResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return ExitDeviceConfigurationModeResponse.CreateFrom(message);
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

			// Subcode 17 distinguishes this request from entering the mode, which uses 16 under
			// the same opcode.
			return new Message(new RoutingKey(8, 17, contextKey), data);
		}
		
		private int getMessageDataSize() 
		{
			return 0;
		}

	}
		
}
