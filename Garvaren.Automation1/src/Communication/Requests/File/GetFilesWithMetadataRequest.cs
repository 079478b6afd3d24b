/*
 * Encodes and decodes a request for user files by rooted path and configuration files by type, and
 * its reply carrying those files with metadata, as Messages under opcode 4, subcode 52. Both
 * directions share one version integer. Each list goes on the wire as an int count followed by its
 * elements. Paths are length-prefixed byte strings and configuration types are ints, while reply
 * elements use their own WriteTo, ReadFrom and GetDataSize. Serialization preallocates the exact
 * buffer size and checks it was filled. Deserialization reads in the same order, bounds each count
 * by the bytes left and rejects trailing bytes.
 */
using System.IO;
using System.Linq;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
	/// <summary>
	/// Gets user and configuration files together with their modified times.
	/// </summary>
	public sealed class GetFilesWithMetadataRequest : IRequest<GetFilesWithMetadataResponse>
	{
		/// <summary>
		/// Must match GetFilesWithMetadataResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1221182792;

		private GetFilesWithMetadataRequest()
		{
		}

		/// <summary>
		/// Stores both arrays by reference. ToMessage reads their contents when it runs, so later
		/// changes to the arrays show up in the message.
		/// </summary>
		public GetFilesWithMetadataRequest(StringValue[] rootedUserFilePaths, ConfigurationFileTypeValue[] configurationFileTypes)
		{
			this.RootedUserFilePaths = rootedUserFilePaths;
			this.ConfigurationFileTypes = configurationFileTypes;
		}

		/// <summary>The rooted paths of the user files to get.</summary>
		public StringValue[] RootedUserFilePaths { get; internal set; } = new StringValue[0];

		internal int RootedUserFilePaths_Length
		{
			get { return RootedUserFilePaths.Length; }
		}

		/// <summary>The configuration files to get.</summary>
		public ConfigurationFileTypeValue[] ConfigurationFileTypes { get; internal set; } = new ConfigurationFileTypeValue[0];

		internal int ConfigurationFileTypes_Length
		{
			get { return ConfigurationFileTypes.Length; }
		}

		internal static GetFilesWithMetadataRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 4)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 52)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new GetFilesWithMetadataRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Each path is a StringValue holding raw bytes: its own length prefix, then that
				// many bytes. The outer count is checked against the remaining byte total, and
				// each path's length is checked again as it is read.
				request.RootedUserFilePaths = SerializationHelper.CreateArray(readArrayLength(reader), () => new StringValue());
				foreach (StringValue value in request.RootedUserFilePaths)
				{
					value.Value = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
					SerializationHelper.DeserializeArray(value.Value, () => reader.ReadByte());
				}
				request.ConfigurationFileTypes = SerializationHelper.CreateArray(readArrayLength(reader), () => new ConfigurationFileTypeValue());
				foreach (ConfigurationFileTypeValue value in request.ConfigurationFileTypes)
				{
					// The int is cast straight to ConfigurationFileType. C# enum casts accept any
					// int, so the value is kept even when no member has it.
					value.Value = (ConfigurationFileType)reader.ReadInt32();
				}

				// Reading must end exactly at the buffer end; trailing bytes throw.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both CreateResponse forms parse with GetFilesWithMetadataResponse.CreateFrom.
		/// </summary>
		GetFilesWithMetadataResponse IRequest<GetFilesWithMetadataResponse>.CreateResponse(Message message)
		{
			return GetFilesWithMetadataResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return GetFilesWithMetadataResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// Counts come before elements so CreateFrom can size each array before reading its
				// members.
				writer.Write(this.RootedUserFilePaths.Length);
				foreach (StringValue value in this.RootedUserFilePaths)
				{
					writer.Write(value.Value_Length);
					SerializationHelper.SerializeArray(value.Value, (serialize_value) => writer.Write(serialize_value));
				}
				writer.Write(this.ConfigurationFileTypes.Length);
				foreach (ConfigurationFileTypeValue value in this.ConfigurationFileTypes)
				{
					writer.Write((int)value.Value);
				}
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(4, 52, contextKey), messageData);
		}

		/// <summary>
		/// Version, path count, each path's 4-byte prefix plus its bytes, the type count, then 4
		/// bytes per type. Two paths of 5 and 7 bytes and one type give 4 + 4 + 9 + 11 + 4 + 4 = 36
		/// bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.RootedUserFilePaths.Sum(value => sizeof(int) + value.Value_Length)
				+ sizeof(int) + (sizeof(int) * this.ConfigurationFileTypes.Length);
		}

		/// <summary>
		/// Reads a count or length prefix and rejects it when it is negative or larger than the
		/// remaining byte total. This caps any allocation at the amount of data still left.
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
	/// Reply to the get files with metadata request: the files.
	/// </summary>
	public sealed class GetFilesWithMetadataResponse : IResponse
	{
		/// <summary>
		/// Must match GetFilesWithMetadataRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1221182792;

		private GetFilesWithMetadataResponse()
		{
		}

		public GetFilesWithMetadataResponse(UserFileWithMetadata[] userFiles, ConfigurationFileWithMetadata[] configurationFiles)
		{
			this.UserFiles = userFiles;
			this.ConfigurationFiles = configurationFiles;
		}

		/// <summary>The user files with their modified times.</summary>
		public UserFileWithMetadata[] UserFiles { get; internal set; } = new UserFileWithMetadata[0];

		internal int UserFiles_Length
		{
			get { return UserFiles.Length; }
		}

		/// <summary>The configuration files with their modified times.</summary>
		public ConfigurationFileWithMetadata[] ConfigurationFiles { get; internal set; } = new ConfigurationFileWithMetadata[0];

		internal int ConfigurationFiles_Length
		{
			get { return ConfigurationFiles.Length; }
		}

		internal static GetFilesWithMetadataResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 4)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 52)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new GetFilesWithMetadataResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Each UserFileWithMetadata and ConfigurationFileWithMetadata reads its own fields
				// from the shared reader. Its ReadFrom must consume exactly what its WriteTo
				// wrote, or every later element and the final length check go wrong.
				response.UserFiles = SerializationHelper.CreateArray(readArrayLength(reader), () => new UserFileWithMetadata());
				foreach (UserFileWithMetadata value in response.UserFiles)
				{
					value.ReadFrom(reader);
				}
				response.ConfigurationFiles = SerializationHelper.CreateArray(readArrayLength(reader), () => new ConfigurationFileWithMetadata());
				foreach (ConfigurationFileWithMetadata value in response.ConfigurationFiles)
				{
					value.ReadFrom(reader);
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		/// <summary>
		/// Writes user files, then configuration files, each list preceded by its count, matching
		/// the read order in CreateFrom.
		/// </summary>
		Message IResponse.ToMessage(int contextKey)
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

			return new Message(new RoutingKey(4, 52, contextKey), messageData);
		}

		/// <summary>
		/// Element sizes come from each element's GetDataSize, which must agree with what its
		/// WriteTo emits for the fill check in ToMessage to pass.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.UserFiles.Sum(value => value.GetDataSize())
				+ sizeof(int) + this.ConfigurationFiles.Sum(value => value.GetDataSize());
		}

		/// <summary>
		/// The same prefix check as in the request: a negative or oversized count fails before any
		/// array is created.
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
}
