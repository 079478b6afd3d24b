/*
 * Carries the restore request for user files and configuration files, each with metadata, and its
 * empty reply, as Messages under opcode 4, subcode 54. The request body is the version, then a
 * counted list of UserFileWithMetadata, then a counted list of ConfigurationFileWithMetadata, each
 * element written and read by its own WriteTo and ReadFrom. The reply body is the version alone.
 * Each ToMessage preallocates the exact byte count from getMessageDataSize and verifies it was
 * filled. Each CreateFrom checks the routing key and version, reads fields in write order and
 * rejects leftover bytes.
 */
using System.IO;
using System.Linq;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
	/// <summary>
	/// Replaces the whole user file system and the configuration with the given files.
	/// </summary>
	public sealed class RestoreFileSystemWithMetadataRequest : IRequest<RestoreFileSystemWithMetadataResponse>
	{
		/// <summary>
		/// Must match RestoreFileSystemWithMetadataResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -2039470182;

		private RestoreFileSystemWithMetadataRequest()
		{
		}

		/// <summary>
		/// Stores both arrays by reference, so their contents at ToMessage time are what gets sent.
		/// </summary>
		public RestoreFileSystemWithMetadataRequest(UserFileWithMetadata[] userFiles, ConfigurationFileWithMetadata[] configurationFiles)
		{
			this.UserFiles = userFiles;
			this.ConfigurationFiles = configurationFiles;
		}

		/// <summary>The user files the file system holds afterwards.</summary>
		public UserFileWithMetadata[] UserFiles { get; internal set; } = new UserFileWithMetadata[0];

		internal int UserFiles_Length
		{
			get { return UserFiles.Length; }
		}

		/// <summary>The configuration files the controller holds afterwards.</summary>
		public ConfigurationFileWithMetadata[] ConfigurationFiles { get; internal set; } = new ConfigurationFileWithMetadata[0];

		internal int ConfigurationFiles_Length
		{
			get { return ConfigurationFiles.Length; }
		}

		/// <summary>
		/// Validation runs in this order: null message, opcode, subcode, version. A message under
		/// opcode 4 with any subcode other than 54 fails on the subcode check before its body is
		/// touched.
		/// </summary>
		internal static RestoreFileSystemWithMetadataRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 4)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 54)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new RestoreFileSystemWithMetadataRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The user file list is read fully before the configuration list, the same order
				// ToMessage writes them. Each element's ReadFrom advances the shared reader.
				request.UserFiles = SerializationHelper.CreateArray(readArrayLength(reader), () => new UserFileWithMetadata());
				foreach (UserFileWithMetadata value in request.UserFiles)
				{
					value.ReadFrom(reader);
				}
				request.ConfigurationFiles = SerializationHelper.CreateArray(readArrayLength(reader), () => new ConfigurationFileWithMetadata());
				foreach (ConfigurationFileWithMetadata value in request.ConfigurationFiles)
				{
					value.ReadFrom(reader);
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		RestoreFileSystemWithMetadataResponse IRequest<RestoreFileSystemWithMetadataResponse>.CreateResponse(Message message)
		{
			return RestoreFileSystemWithMetadataResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return RestoreFileSystemWithMetadataResponse.CreateFrom(message);
		}

		/// <summary>
		/// Counts go before elements so the reader can allocate each array first.
		/// </summary>
		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.UserFiles.Length);
				foreach (UserFileWithMetadata value in this.UserFiles)
				{
					value.WriteTo(writer);
				}
				writer.Write(this.ConfigurationFiles.Length);
				foreach (ConfigurationFileWithMetadata value in this.ConfigurationFiles)
				{
					value.WriteTo(writer);
				}
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(4, 54, contextKey), messageData);
		}

		/// <summary>
		/// With no files at all the body is 12 bytes: the version, a user count of 0 and a
		/// configuration count of 0. Each element adds its own GetDataSize, which must match what
		/// its WriteTo writes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.UserFiles.Sum(value => value.GetDataSize())
				+ sizeof(int) + this.ConfigurationFiles.Sum(value => value.GetDataSize());
		}

		/// <summary>
		/// Rejects a negative count, or one larger than the bytes left, so a corrupt count cannot
		/// allocate more elements than there are bytes remaining.
		/// </summary>
		private static int readArrayLength(BinaryReader reader)
		{
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}

	/// <summary>
	/// Reply to the restore file system request; it carries only the version.
	/// </summary>
	public sealed class RestoreFileSystemWithMetadataResponse : IResponse
	{
		/// <summary>
		/// Must match RestoreFileSystemWithMetadataRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -2039470182;

		public RestoreFileSystemWithMetadataResponse()
		{
		}

		/// <summary>
		/// The reply body is exactly the four version bytes. Anything after them fails the final
		/// position check.
		/// </summary>
		internal static RestoreFileSystemWithMetadataResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 4)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 54)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new RestoreFileSystemWithMetadataResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		/// <summary>
		/// The reply reuses opcode 4, subcode 54 and the caller's context key, which the request's
		/// CreateResponse path checks when parsing it.
		/// </summary>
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

			return new Message(new RoutingKey(4, 54, contextKey), messageData);
		}

		/// <summary>
		/// Four bytes: the version only.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
