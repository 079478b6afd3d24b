/*
 * Carries a request to set a task's manual feedrate override, and its empty reply, as binary
 * messages with opcode 3 and subcode 150. The request is 16 bytes: the 4-byte version, the 4-byte
 * task index and Percent as an 8-byte double. The reply is just the version. ToMessage and
 * CreateFrom mirror each other in each class. The request's CreateResponse hands the reply to
 * MfoValueSetResponse.CreateFrom, which checks the same routing and version.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Sets the manual feedrate override (MFO) of a task.
	/// </summary>
	public sealed class MfoValueSetRequest : IRequest<MfoValueSetResponse>
	{
		/// <summary>
		/// Must match MfoValueSetResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1908459856;

		/// <summary>
		/// Used only by CreateFrom, which fills both properties.
		/// </summary>
		private MfoValueSetRequest()
		{
		}

		public MfoValueSetRequest(uint taskIndex, double percent)
		{
			this.TaskIndex = taskIndex;
			// Percent is stored and sent as given; nothing here checks its range, so a negative
			// value or NaN is written unchanged.
			this.Percent = percent;
		}

		/// <summary>The task to set the override on.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>The manual feedrate override in percent.</summary>
		public double Percent { get; internal set; }

		internal static MfoValueSetRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// 150 must match ToMessage and the response class, or a round trip fails.
			if (message.RoutingKey.Subcode != 150)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new MfoValueSetRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				// ReadDouble takes the 8 bytes at offsets 8 to 15, in the order ToMessage wrote
				// them.
				request.Percent = reader.ReadDouble();

				// A well-formed request ends at position 16.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both interface forms use the same reply parser.
		/// </summary>
		MfoValueSetResponse IRequest<MfoValueSetResponse>.CreateResponse(Message message)
		{
			return MfoValueSetResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return MfoValueSetResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				// BinaryWriter writes the double as its 8-byte IEEE 754 form, which ReadDouble
				// restores exactly.
				writer.Write(this.Percent);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 150, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// 4 + 4 + 8 = 16 bytes.
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(double);
		}
	}

	/// <summary>
	/// Reply to the MFO set request; it carries only the version.
	/// </summary>
	public sealed class MfoValueSetResponse : IResponse
	{
		/// <summary>
		/// Must match MfoValueSetRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1908459856;

		/// <summary>
		/// Public because the reply has no fields; CreateFrom uses it too.
		/// </summary>
		public MfoValueSetResponse()
		{
		}

		internal static MfoValueSetResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 150)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new MfoValueSetResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Any reply longer than the 4-byte version fails here.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// The reply keeps the request's opcode and subcode, which its CreateFrom requires.
			return new Message(new RoutingKey(3, 150, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
