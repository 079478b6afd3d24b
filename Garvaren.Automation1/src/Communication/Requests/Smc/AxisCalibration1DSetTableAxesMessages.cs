/*
 * Serializes the request that assigns the master and corrected axes of a 1D axis calibration
 * table, together with its empty reply, as protocol messages with opcode 3 and subcode 29. The
 * request payload is 16 bytes: Int32 version, UInt32 table number, Int32 master axis and Int32
 * corrected axis. ToMessage writes these fields in that order and CreateFrom reads them back in
 * the same order. Both methods compare the stream position against the expected length to catch
 * layout drift. The reply holds only the version stamp and is parsed through the request's
 * CreateResponse methods.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DSetTableAxesRequest : IRequest<AxisCalibration1DSetTableAxesResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -415866160;

      // This class is intended to be created by the translation layer only.
      private AxisCalibration1DSetTableAxesRequest() { }

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration1DSetTableAxesRequest( UInt32 tableNumber, Int32 masterAxis, Int32 correctedAxis )
      {
         // The axis values are signed and unchecked, so negative numbers or two equal axes are
         // stored and sent unchanged.
         TableNumber = tableNumber;
         MasterAxis = masterAxis;
         CorrectedAxis = correctedAxis;
      }

      ///<summary>Table number.</summary>
      public UInt32 TableNumber { get; internal set; }
      ///<summary>Master axis.</summary>
      public Int32 MasterAxis { get; internal set; }
      ///<summary>Corrected axis.</summary>
      public Int32 CorrectedAxis { get; internal set; }

      /// <summary>
      /// Validates null, opcode, subcode and version in that order before filling the properties of
      /// a privately constructed instance.
      /// </summary>
      internal static AxisCalibration1DSetTableAxesRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 29)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         // The properties remain zero until the reads below assign them.
         AxisCalibration1DSetTableAxesRequest returnRequest = new AxisCalibration1DSetTableAxesRequest();

         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // The read order must mirror the write order in ToMessage. The three fields are all
             // four bytes wide, so a reordering would not change the length and would pass the
             // final check while mixing up the values.
             returnRequest.TableNumber = inputStream.ReadUInt32();
             returnRequest.MasterAxis = inputStream.ReadInt32();
             // After this read a well-formed payload sits at position 4 + 4 + 4 + 4 = 16.
             returnRequest.CorrectedAxis = inputStream.ReadInt32();

             // Extra bytes after the 16 fail here. A payload that is too short fails earlier in a
             // read with EndOfStreamException.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// Both CreateResponse variants delegate to the response parser, which checks subcode 29 and
      /// the version.
      /// </summary>
      AxisCalibration1DSetTableAxesResponse IRequest<AxisCalibration1DSetTableAxesResponse>.CreateResponse(Message message)
      {
         return AxisCalibration1DSetTableAxesResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration1DSetTableAxesResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The buffer is exactly 16 bytes, and the fixed MemoryStream refuses to write past it.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);
            // The fields are written little-endian in the same order that CreateFrom reads them.
            outputStream.Write(this.TableNumber);
            outputStream.Write(this.MasterAxis);
            outputStream.Write(this.CorrectedAxis);

            // Throws when fewer than 16 bytes were written, so a payload is never sent with
            // trailing zero bytes.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // Subcode 29 must match both CreateFrom checks.
         return new Message(new RoutingKey(3, 29, contextKey), messageData);
      }

      private Int32 getMessageDataSize()
      {
         // The size is 4 + 4 + 4 + 4 = 16 bytes, one term per value written.
         return sizeof(Int32) + sizeof(UInt32) + sizeof(Int32) + sizeof(Int32);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DSetTableAxesResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = -415866160;

      public AxisCalibration1DSetTableAxesResponse()
      {
      }

      /// <summary>
      /// The reply has no fields, so a successful parse confirms only the routing, the version and
      /// a payload of exactly four bytes.
      /// </summary>
      internal static AxisCalibration1DSetTableAxesResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 29)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration1DSetTableAxesResponse returnResponse = new AxisCalibration1DSetTableAxesResponse();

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
      /// Produces the four-byte version-only reply.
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

         return new Message( new RoutingKey(3, 29, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         // The size is four bytes for the Int32 version.
         return sizeof(Int32);
      }
   }
}
