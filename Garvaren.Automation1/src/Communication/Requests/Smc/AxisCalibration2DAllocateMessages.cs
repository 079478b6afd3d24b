/*
 * Serializes the request that allocates a 2D axis calibration table with given row and column
 * counts, together with its reply, as protocol messages with opcode 3 and subcode 32. The request
 * payload is 12 bytes: Int32 version, Int32 row count and Int32 column count. Unlike the
 * version-only replies, this reply carries data: the version followed by a UInt32 table number,
 * eight bytes in all. Each side writes into an exactly sized buffer and reads with matching field
 * order, then checks the stream position against the expected length. The request's CreateResponse
 * methods parse the reply so the caller gets the TableNumber back.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration2DAllocateRequest : IRequest<AxisCalibration2DAllocateResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 979869559;

      // This class is intended to be created by the translation layer only.
      private AxisCalibration2DAllocateRequest() { }

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration2DAllocateRequest( Int32 numberOfRows, Int32 numberOfColumns )
      {
         // The counts are signed and unchecked. Zero or negative values are stored and sent
         // unchanged, and no product of rows and columns is computed here.
         NumberOfRows = numberOfRows;
         NumberOfColumns = numberOfColumns;
      }

      ///<summary>Number of rows.</summary>
      public Int32 NumberOfRows { get; internal set; }
      ///<summary>Number of columns.</summary>
      public Int32 NumberOfColumns { get; internal set; }

      /// <summary>
      /// Validates null, opcode, subcode and version in order, then reads the two counts into a
      /// privately constructed instance.
      /// </summary>
      internal static AxisCalibration2DAllocateRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 32)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration2DAllocateRequest returnRequest = new AxisCalibration2DAllocateRequest();

         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // Rows are read before columns, mirroring ToMessage. Both are Int32, so swapping the
             // reads would transpose the table dimensions without any error.
             returnRequest.NumberOfRows = inputStream.ReadInt32();
             returnRequest.NumberOfColumns = inputStream.ReadInt32();

             // A well-formed payload ends at 4 + 4 + 4 = 12. Extra bytes fail here, and missing
             // bytes fail earlier in a read.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// Both CreateResponse variants return the parsed reply, whose TableNumber is the value read
      /// from the reply payload.
      /// </summary>
      AxisCalibration2DAllocateResponse IRequest<AxisCalibration2DAllocateResponse>.CreateResponse(Message message)
      {
         return AxisCalibration2DAllocateResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration2DAllocateResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The buffer is 12 bytes, and the non-expandable stream throws if more is written.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);
            // The counts are written little-endian in the same order that CreateFrom reads them.
            outputStream.Write(this.NumberOfRows);
            outputStream.Write(this.NumberOfColumns);

            // Throws when fewer than 12 bytes were written.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // Subcode 32 must match both CreateFrom checks.
         return new Message(new RoutingKey(3, 32, contextKey), messageData);
      }

      private Int32 getMessageDataSize()
      {
         // The size is 4 + 4 + 4 = 12 bytes: the version, rows and columns.
         return sizeof(Int32) + sizeof(Int32) + sizeof(Int32);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration2DAllocateResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 979869559;

      // This class is intended to be created by the translation layer only.
      private AxisCalibration2DAllocateResponse() { }

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration2DAllocateResponse( UInt32 tableNumber )
      {
         // The table number is stored as given, with no range check.
         TableNumber = tableNumber;
      }

      ///<summary>Table number.</summary>
      public UInt32 TableNumber { get; internal set; }

      /// <summary>
      /// Parses the reply with the same ordered checks as the request, then reads the table number.
      /// </summary>
      internal static AxisCalibration2DAllocateResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 32)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         // TableNumber stays zero until the read below assigns it.
         AxisCalibration2DAllocateResponse returnResponse = new AxisCalibration2DAllocateResponse();

         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // Four bytes follow the version, so a well-formed reply ends at position 8. A reply
             // holding only the version fails here with EndOfStreamException.
             returnResponse.TableNumber = inputStream.ReadUInt32();

             // More than eight bytes fail this check.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnResponse;
      }

      Message IResponse.ToMessage( Int32 contextKey )
      {
         // The buffer is eight bytes: the version and the table number.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter( new MemoryStream(messageData)))
         {
            outputStream.Write(RequestVersion);
            // The table number is written little-endian directly after the version, the same order
            // CreateFrom reads.
            outputStream.Write(this.TableNumber);

            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // Subcode 32 must match both CreateFrom checks.
         return new Message( new RoutingKey(3, 32, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         // The size is 4 + 4 = 8 bytes; a field added to the writes needs a matching term here.
         return sizeof(Int32) + sizeof(UInt32);
      }
   }
}
