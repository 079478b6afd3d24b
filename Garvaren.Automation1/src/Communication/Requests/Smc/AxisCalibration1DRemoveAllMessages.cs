/*
 * Converts the 1D axis calibration "remove all" request and its reply to and from protocol Message
 * objects, which are routed by opcode 3 and subcode 31. Neither payload carries any fields, only a
 * four-byte Int32 version stamp. Serializing writes that stamp into a buffer sized exactly for it.
 * Deserializing checks the routing key, reads the stamp, compares it with RequestVersion and
 * rejects any bytes left over. The request's CreateResponse methods pass the reply message to the
 * response's CreateFrom, so a caller holding only the request can turn the returned message into
 * the matching typed response.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DRemoveAllRequest : IRequest<AxisCalibration1DRemoveAllResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -1099336396;

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration1DRemoveAllRequest()
      {
      }

      /// <summary>
      /// Rebuilds a request from a received message. The checks run in a fixed order (null, opcode,
      /// subcode, version, length), so a misrouted message is rejected before any payload byte is
      /// read.
      /// </summary>
      internal static AxisCalibration1DRemoveAllRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         // Opcode 3 with subcode 31 identifies this message pair. ToMessage writes the same pair,
         // so the check and the writer must change together.
         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 31)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration1DRemoveAllRequest returnRequest = new AxisCalibration1DRemoveAllRequest();

         // The reader works directly over the message bytes. If the payload is shorter than four
         // bytes, ReadInt32 throws EndOfStreamException before the version comparison is reached.
         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // After the version is read the position is 4. A 6-byte payload therefore stops here
             // at position 4 of 6 and is rejected as having trailing data.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// The typed and untyped CreateResponse both use the same parser, so a reply is validated the
      /// same way through either interface.
      /// </summary>
      AxisCalibration1DRemoveAllResponse IRequest<AxisCalibration1DRemoveAllResponse>.CreateResponse(Message message)
      {
         return AxisCalibration1DRemoveAllResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration1DRemoveAllResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The MemoryStream wraps a fixed array and cannot grow. Writing more bytes than
         // getMessageDataSize planned throws instead of extending the buffer.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);

            // Catches a writer that produced fewer bytes than planned, which would otherwise leave
            // zero bytes at the end of the payload.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // contextKey is passed unchanged into the routing key, next to the fixed opcode and
         // subcode.
         return new Message(new RoutingKey(3, 31, contextKey), messageData);
      }

      /// <summary>
      /// The size is four bytes, holding the Int32 version only.
      /// </summary>
      private Int32 getMessageDataSize()
      {
         return sizeof(Int32);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DRemoveAllResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -1099336396;

      public AxisCalibration1DRemoveAllResponse()
      {
      }

      /// <summary>
      /// Parses the reply with the same checks as the request. The reply has no result field, so a
      /// successful parse only confirms the routing codes, the version and the exact length.
      /// </summary>
      internal static AxisCalibration1DRemoveAllResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 31)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration1DRemoveAllResponse returnResponse = new AxisCalibration1DRemoveAllResponse();

         // A reply whose payload is empty or shorter than four bytes fails inside ReadInt32 with
         // EndOfStreamException.
         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnResponse;
      }

      /// <summary>
      /// Builds the reply message with the same four-byte layout that CreateFrom expects.
      /// </summary>
      Message IResponse.ToMessage( Int32 contextKey )
      {
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter( new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);

            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // The subcode here must match the one checked in both CreateFrom methods, or a round trip
         // is rejected.
         return new Message( new RoutingKey(3, 31, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         return sizeof(Int32);
      }
   }
}
