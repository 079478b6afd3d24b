/*
 * Represents an event with no payload, routed by opcode 10, subcode 3. CreateFrom checks the
 * routing codes and accepts only empty data. ToMessage produces an empty payload carrying the
 * caller's context key.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Mock
{
	/// <summary>Info: Test event.</summary>
	public sealed class EventEvent : IEvent
	{
		/// <summary>Constructs an instance of <see cref="EventEvent" />.</summary>
		public EventEvent()
		{
		}

		internal static EventEvent CreateFrom(Message message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			if (message.RoutingKey.Opcode != 10)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
			}

			if (message.RoutingKey.Subcode != 3)
			{
				throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
			}

			var obj = new EventEvent();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Nothing is read, so the position stays 0 and any message with non-empty data is
				// rejected.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return obj;			
		}

		Message IEvent.ToMessage(int contextKey)
		{
			var data = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
			    if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(10, 3, contextKey), data);
		}
		
		private int getMessageDataSize() 
		{
			// The size is zero because the event carries no fields.
			return 0;
		}

	}
		
}
