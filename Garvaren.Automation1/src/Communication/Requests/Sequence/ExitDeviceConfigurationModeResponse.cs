/*
 * Represents the reply to leaving device configuration mode, routed by opcode 8, subcode 17. It
 * has no fields. CreateFrom validates the codes and requires empty data, and ToMessage writes an
 * empty payload with the given context key.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>Response to <see cref="ExitDeviceConfigurationModeRequest" />.</summary>
	public sealed class ExitDeviceConfigurationModeResponse : IResponse
	{
		#region Fields

        #endregion	
		#region Constructors

		/// <summary>Constructs and instance of <see cref="ExitDeviceConfigurationModeResponse"/></summary>
		public ExitDeviceConfigurationModeResponse()
		{
		}

	    #endregion

		#region Properties


        #endregion

        internal static ExitDeviceConfigurationModeResponse CreateFrom(Message message)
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

			var obj = new ExitDeviceConfigurationModeResponse(); 

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Because nothing is read, only an empty payload gets past this check.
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
			    if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// The routing codes must match those checked in CreateFrom, or a message built here
			// would fail to parse.
			return new Message(new RoutingKey(8, 17, contextKey), data);
		}
		
		private int getMessageDataSize() 
		{
			return 0;
		}

	}
		
}
