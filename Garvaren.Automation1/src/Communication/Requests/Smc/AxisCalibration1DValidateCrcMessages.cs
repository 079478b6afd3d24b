/*
 * Serializes the request that passes a calculated CRC value for 1D axis calibration, together with
 * its empty reply, as protocol messages with opcode 3 and subcode 30. The request payload is eight
 * bytes: the Int32 version stamp followed by the UInt32 CalculatedCrc. The code itself computes no
 * CRC and only carries the value it was given. CreateFrom checks routing and version, reads the
 * value and rejects leftover bytes. ToMessage writes into an exactly sized buffer and verifies
 * that it was filled. The reply holds only the version stamp.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DValidateCrcRequest : IRequest<AxisCalibration1DValidateCrcResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -1390425874;

      // This class is intended to be created by the translation layer only.
      private AxisCalibration1DValidateCrcRequest() { }

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration1DValidateCrcRequest( UInt32 calculatedCrc )
      {
         // Any UInt32 is accepted and sent as given, including zero.
         CalculatedCrc = calculatedCrc;
      }

      ///<summary>Calculated CRC.</summary>
      public UInt32 CalculatedCrc { get; internal set; }

      /// <summary>
      /// Checks the message in the order null, opcode, subcode, version, and only then reads the
      /// CRC into a privately constructed instance.
      /// </summary>
      internal static AxisCalibration1DValidateCrcRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 30)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         // CalculatedCrc stays zero until the read below assigns it.
         AxisCalibration1DValidateCrcRequest returnRequest = new AxisCalibration1DValidateCrcRequest();

         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // Reads four bytes, so a well-formed payload ends at position 4 + 4 = 8.
             returnRequest.CalculatedCrc = inputStream.ReadUInt32();

             // A payload longer than eight bytes fails here. One of four to seven bytes fails in
             // ReadUInt32 with EndOfStreamException.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// Both CreateResponse variants use the response parser, which checks subcode 30 and the
      /// version.
      /// </summary>
      AxisCalibration1DValidateCrcResponse IRequest<AxisCalibration1DValidateCrcResponse>.CreateResponse(Message message)
      {
         return AxisCalibration1DValidateCrcResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration1DValidateCrcResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The buffer is eight bytes, fixed by getMessageDataSize.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);
            // BinaryWriter writes the CRC little-endian, directly after the version.
            outputStream.Write(this.CalculatedCrc);

            // Throws if the writes left part of the eight-byte buffer unfilled.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // Subcode 30 must match both CreateFrom checks.
         return new Message(new RoutingKey(3, 30, contextKey), messageData);
      }

      private Int32 getMessageDataSize()
      {
         // The size is 4 + 4 = 8 bytes: the version, then the CRC.
         return sizeof(Int32) + sizeof(UInt32);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DValidateCrcResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -1390425874;

      public AxisCalibration1DValidateCrcResponse()
      {
      }

      /// <summary>
      /// The reply has no result field, so a successful parse reports nothing beyond matching
      /// routing, version and a four-byte length.
      /// </summary>
      internal static AxisCalibration1DValidateCrcResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 30)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration1DValidateCrcResponse returnResponse = new AxisCalibration1DValidateCrcResponse();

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
      /// Writes the four-byte version-only reply that CreateFrom expects.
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

         return new Message( new RoutingKey(3, 30, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         // The size is four bytes for the version alone.
         return sizeof(Int32);
      }
   }
}
