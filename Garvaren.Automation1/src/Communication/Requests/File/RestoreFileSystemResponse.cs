/*
 * Parses and builds the empty reply to a restore request, opcode 0x04 subcode 0x02, whose payload
 * is only the version constant shared with RestoreFileSystemRequest. CreateFrom checks the
 * routing, the version and that exactly four bytes were sent. ToMessage writes those four bytes
 * into an exactly sized buffer.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class RestoreFileSystemResponse: IResponse {
    /// <summary>
    /// Must equal RestoreFileSystemRequest.RequestVersion, since a reply whose first Int32 differs
    /// is rejected.
    /// </summary>
    internal static readonly int RequestVersion = -1657275739;

    public RestoreFileSystemResponse() { }

internal static RestoreFileSystemResponse CreateFrom(Message message) {
if (message == null) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
} else if (message.RoutingKey.Opcode != 0x04) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
} else if (message.RoutingKey.Subcode != 0x02) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
}

RestoreFileSystemResponse value = new RestoreFileSystemResponse();

using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
	 if (reader.ReadInt32() != RequestVersion) {
	 	throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
	 }

     // A payload longer than the four version bytes throws here, and a shorter one fails earlier
     // in ReadInt32.
     if (reader.BaseStream.Position != message.Data.Length) {
		 throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
     }
}

      return value;
}

    Message IResponse.ToMessage(int contextKey) {
        byte[] dataBytes = new byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
            writer.Write(RequestVersion);

            if (writer.BaseStream.Position != dataBytes.Length) {
                throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }
        return new Message(new RoutingKey(0x04, 0x02, contextKey), dataBytes);
    }

    /// <summary>
    /// Always 4, because the version constant is the only field.
    /// </summary>
    private int getMessageDataSize() {
        int bytes = 0;
        bytes += 4; // RequestVersion
        return bytes;
    }
}
}
