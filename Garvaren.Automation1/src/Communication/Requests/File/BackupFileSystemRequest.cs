/*
 * Builds and parses the parameterless request that starts a file-system backup, routed with opcode
 * 0x04 and subcode 0x01. The payload is only the four-byte version constant. ToMessage writes that
 * constant into an exactly sized buffer. CreateFrom checks the routing key, the constant and that
 * nothing follows it. Replies are parsed through BackupFileSystemResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class BackupFileSystemRequest: IRequest<BackupFileSystemResponse> {
    /// <summary>
    /// Written first in the payload and compared on read. BackupFileSystemResponse carries the same
    /// value, so a change here must be matched there.
    /// </summary>
    internal static readonly int RequestVersion = 698509424;

    public BackupFileSystemRequest() { }

internal static BackupFileSystemRequest CreateFrom(Message message) {
if (message == null) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
} else if (message.RoutingKey.Opcode != 0x04) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
} else if (message.RoutingKey.Subcode != 0x01) {
    throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
}

BackupFileSystemRequest value = new BackupFileSystemRequest();

using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
	 if (reader.ReadInt32() != RequestVersion) {
	 	throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
	 }

     // Any byte after the version makes the message invalid, so a payload longer than four bytes
     // is rejected.
     if (reader.BaseStream.Position != message.Data.Length) {
		 throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
     }
}

      return value;
}


    BackupFileSystemResponse IRequest<BackupFileSystemResponse>.CreateResponse(Message message) {
        return BackupFileSystemResponse.CreateFrom(message);
    }
    
    IResponse IRequest.CreateResponse(Message message) {
        return BackupFileSystemResponse.CreateFrom(message);
    }
    
    Message IRequest.ToMessage(int contextKey)  {
        byte[] dataBytes = new byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
            writer.Write(RequestVersion);

            if (writer.BaseStream.Position != dataBytes.Length) {
                throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }
        return new Message(new RoutingKey(0x04, 0x01, contextKey), dataBytes);
    }

    private int getMessageDataSize() {
        int bytes = 0;
        bytes += 4; // RequestVersion
        return bytes;
    }
}
}
