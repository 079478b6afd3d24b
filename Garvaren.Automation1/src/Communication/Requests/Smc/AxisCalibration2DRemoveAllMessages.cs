/*
 * Converts the 2D axis calibration "remove all" request and its reply to and from protocol Message
 * objects, which are routed by opcode 3 and subcode 33. Neither payload has any fields, only the
 * four-byte Int32 version stamp. ToMessage writes that stamp into a buffer of exactly four bytes.
 * CreateFrom checks the message for null, opcode and subcode, reads the stamp, compares it with
 * RequestVersion and rejects any trailing bytes. The request's CreateResponse methods delegate to
 * the response's CreateFrom to turn a reply message into the typed response.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration2DRemoveAllRequest : IRequest<AxisCalibration2DRemoveAllResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 43078419;

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration2DRemoveAllRequest()
      {
      }

      /// <summary>
      /// Checks run from null through routing to version, so a message with the wrong opcode or
      /// subcode is rejected without touching its payload.
      /// </summary>
      internal static AxisCalibration2DRemoveAllRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         // Opcode 3 and subcode 33 are the same pair that ToMessage writes, so these checks and
         // the writer must change together.
         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 33)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration2DRemoveAllRequest returnRequest = new AxisCalibration2DRemoveAllRequest();

         // A payload shorter than four bytes makes ReadInt32 throw EndOfStreamException before the
         // version is compared.
         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // Only the four version bytes are valid, so for example a 5-byte payload stops at
             // position 4 and fails here.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// Both CreateResponse variants use the same parser, so the reply is checked identically
      /// through either interface.
      /// </summary>
      AxisCalibration2DRemoveAllResponse IRequest<AxisCalibration2DRemoveAllResponse>.CreateResponse(Message message)
      {
         return AxisCalibration2DRemoveAllResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration2DRemoveAllResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The buffer is fixed at four bytes, and the MemoryStream over it cannot grow.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);

            // Throws if the version write did not fill the buffer exactly.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // contextKey is carried into the routing key unchanged.
         return new Message(new RoutingKey(3, 33, contextKey), messageData);
      }

      private Int32 getMessageDataSize()
      {
         // The size is four bytes for the version stamp only.
         return sizeof(Int32);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration2DRemoveAllResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 43078419;

      public AxisCalibration2DRemoveAllResponse()
      {
      }

      /// <summary>
      /// The reply carries no result, so a successful parse confirms only routing, version and a
      /// four-byte length.
      /// </summary>
      internal static AxisCalibration2DRemoveAllResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 33)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration2DRemoveAllResponse returnResponse = new AxisCalibration2DRemoveAllResponse();

         // An empty reply payload fails in ReadInt32 with EndOfStreamException.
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
      /// Writes the same four-byte layout that CreateFrom accepts.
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

         // Subcode 33 must match both CreateFrom checks for a round trip to succeed.
         return new Message( new RoutingKey(3, 33, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         // The size is four bytes, holding the Int32 version alone.
         return sizeof(Int32);
      }
   }
}
