using System.IO;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// A user file together with the time it was last modified. In a message: the length-prefixed
	/// UTF-8 rooted path, the length-prefixed content, then the seven timestamp fields.
	/// </summary>
	public class UserFileWithMetadata
	{
		internal UserFileWithMetadata() { }

		public UserFileWithMetadata(UserFile file, FileDateTime modifiedTimestamp)
		{
			File = file;
			ModifiedTimestamp = modifiedTimestamp;
		}

		public UserFile File { get; internal set; } = new UserFile();
		public FileDateTime ModifiedTimestamp { get; internal set; } = new FileDateTime();

		internal void ReadFrom(BinaryReader reader)
		{
			File.RootedPath = reader.ReadBytes(SerializationHelper.ReadArrayLength(reader, 1));
			File.Content = reader.ReadBytes(SerializationHelper.ReadArrayLength(reader, 1));
			FileDateTimeSerialization.Read(ModifiedTimestamp, reader);
		}

		internal void WriteTo(BinaryWriter writer)
		{
			writer.Write(File.RootedPath_Length);
			writer.Write(File.RootedPath);
			writer.Write(File.Content.Length);
			writer.Write(File.Content);
			FileDateTimeSerialization.Write(ModifiedTimestamp, writer);
		}

		internal int GetDataSize()
		{
			return sizeof(int) + File.RootedPath_Length + sizeof(int) + File.Content.Length + FileDateTimeSerialization.Size;
		}
	}

	/// <summary>
	/// A configuration file together with the time it was last modified. In a message: the file
	/// type, one byte for IsSet, the length-prefixed content, then the seven timestamp fields.
	/// </summary>
	public class ConfigurationFileWithMetadata
	{
		internal ConfigurationFileWithMetadata() { }

		public ConfigurationFileWithMetadata(ConfigurationFile file, FileDateTime modifiedTimestamp)
		{
			File = file;
			ModifiedTimestamp = modifiedTimestamp;
		}

		public ConfigurationFile File { get; internal set; } = new ConfigurationFile();
		public FileDateTime ModifiedTimestamp { get; internal set; } = new FileDateTime();

		internal void ReadFrom(BinaryReader reader)
		{
			File.FileType = (ConfigurationFileType)reader.ReadInt32();
			File.IsSet = reader.ReadByte() != 0;
			File.Content = reader.ReadBytes(SerializationHelper.ReadArrayLength(reader, 1));
			FileDateTimeSerialization.Read(ModifiedTimestamp, reader);
		}

		internal void WriteTo(BinaryWriter writer)
		{
			writer.Write((int)File.FileType);
			writer.Write(File.IsSet ? (byte)255 : (byte)0);
			writer.Write(File.Content.Length);
			writer.Write(File.Content);
			FileDateTimeSerialization.Write(ModifiedTimestamp, writer);
		}

		internal int GetDataSize()
		{
			return sizeof(int) + sizeof(byte) + sizeof(int) + File.Content.Length + FileDateTimeSerialization.Size;
		}
	}

	/// <summary>Reads and writes the seven int fields of a <see cref="FileDateTime"/>, year first.</summary>
	internal static class FileDateTimeSerialization
	{
		internal const int Size = 7 * sizeof(int);

		internal static void Read(FileDateTime value, BinaryReader reader)
		{
			value.Year = reader.ReadInt32();
			value.Month = reader.ReadInt32();
			value.Day = reader.ReadInt32();
			value.Hour = reader.ReadInt32();
			value.Minute = reader.ReadInt32();
			value.Second = reader.ReadInt32();
			value.Millisecond = reader.ReadInt32();
		}

		internal static void Write(FileDateTime value, BinaryWriter writer)
		{
			writer.Write(value.Year);
			writer.Write(value.Month);
			writer.Write(value.Day);
			writer.Write(value.Hour);
			writer.Write(value.Minute);
			writer.Write(value.Second);
			writer.Write(value.Millisecond);
		}
	}
}
