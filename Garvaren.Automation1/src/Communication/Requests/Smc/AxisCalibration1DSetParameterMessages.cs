/*
 * Serializes the request that sets one parameter of a 1D axis calibration table, together with its
 * empty reply, as protocol messages with opcode 3 and subcode 28. The request payload has a fixed
 * 20-byte layout: Int32 version, UInt32 table number, UInt32 parameter identifier and Double
 * value. BinaryWriter writes these fields in that order and BinaryReader reads them back in the
 * same order. CreateFrom, ToMessage and getMessageDataSize must stay in step, and the position
 * checks after reading and writing turn any disagreement in field order or size into an
 * InvalidDataException. The reply holds only the version, and the request's CreateResponse methods
 * parse it through the response's CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DSetParameterRequest : IRequest<AxisCalibration1DSetParameterResponse>
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 1493161690;

      // This class is intended to be created by the translation layer only.
      private AxisCalibration1DSetParameterRequest() { }

      /// <summary>
      /// Constructor for the class.
      /// </summary>
      public AxisCalibration1DSetParameterRequest( UInt32 tableNumber, UInt32 parameterId, Double parameterValue )
      {
         // Values are stored without range checks. Any UInt32, and any Double including NaN or
         // infinity, is accepted and sent as given.
         TableNumber = tableNumber;
         ParameterId = parameterId;
         ParameterValue = parameterValue;
      }

      ///<summary>Table number.</summary>
      public UInt32 TableNumber { get; internal set; }
      ///<summary>Parameter identifier.</summary>
      public UInt32 ParameterId { get; internal set; }
      ///<summary>Parameter value.</summary>
      public Double ParameterValue { get; internal set; }

      /// <summary>
      /// Uses the private constructor and then fills the properties through their internal setters
      /// from the payload. Routing and version checks come before any field is read.
      /// </summary>
      internal static AxisCalibration1DSetParameterRequest CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 28)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         // The properties stay zero until the reads below assign them, and an exception from any
         // read discards the partly filled object.
         AxisCalibration1DSetParameterRequest returnRequest = new AxisCalibration1DSetParameterRequest();

         using (var inputStream = new BinaryReader(new MemoryStream(message.Data)) )
         {
            var version = inputStream.ReadInt32();
            if ( version != RequestVersion )
            {
               throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

             // Fields are read in exactly the order ToMessage writes them. TableNumber and
             // ParameterId are both UInt32, so swapping these two reads would exchange the values
             // silently with no error.
             returnRequest.TableNumber = inputStream.ReadUInt32();
             returnRequest.ParameterId = inputStream.ReadUInt32();
             // ReadDouble consumes eight bytes, so a well-formed payload ends at position 4 + 4 +
             // 4 + 8 = 20.
             returnRequest.ParameterValue = inputStream.ReadDouble();

             // A payload longer than 20 bytes fails here. A shorter one has already failed with
             // EndOfStreamException in one of the reads.
             if (inputStream.BaseStream.Position != message.Data.Length)
             {
                 throw new InvalidDataException("Deserialization did not read the entire buffer.");
             }
         }

         return returnRequest;
      }

      /// <summary>
      /// Both CreateResponse variants use the response parser, so the reply is checked against
      /// subcode 28 and its own version stamp.
      /// </summary>
      AxisCalibration1DSetParameterResponse IRequest<AxisCalibration1DSetParameterResponse>.CreateResponse(Message message)
      {
         return AxisCalibration1DSetParameterResponse.CreateFrom(message);
      }

      Communication.IResponse IRequest.CreateResponse(Message message)
      {
         return AxisCalibration1DSetParameterResponse.CreateFrom(message);
      }

      Message IRequest.ToMessage(Int32 contextKey)
      {
         // The buffer is 20 bytes, fixed in advance by getMessageDataSize.
         var messageData = new Byte[getMessageDataSize()];

         using (var outputStream = new BinaryWriter(new MemoryStream(messageData)))
         {
            // BinaryWriter writes each value little-endian, and the Double goes out as its 8-byte
            // IEEE 754 bit pattern.
            outputStream.Write(RequestVersion);
            outputStream.Write(this.TableNumber);
            outputStream.Write(this.ParameterId);
            outputStream.Write(this.ParameterValue);

            // Throws if the writes fell short of the planned 20 bytes. Writing past the end has
            // already thrown from the non-expandable stream.
            if (outputStream.BaseStream.Position != messageData.Length)
            {
               throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
         }

         // Subcode 28 must match the checks in both CreateFrom methods.
         return new Message(new RoutingKey(3, 28, contextKey), messageData);
      }

      private Int32 getMessageDataSize()
      {
         // The size is 4 + 4 + 4 + 8 = 20 bytes. Any field added to the write sequence needs a
         // matching term here, or the position check throws.
         return sizeof(Int32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(Double);
      }
   }

   /// <summary>
   /// Helper class to configure the API on how to parse and send Automation1 protocol messages.
   /// </summary>
   public sealed class AxisCalibration1DSetParameterResponse : IResponse
   {
      // This Request/Response format is based on the protocol version.
      internal static readonly Int32 RequestVersion = 1493161690;

      public AxisCalibration1DSetParameterResponse()
      {
      }

      /// <summary>
      /// The reply carries no data beyond the version, so parsing only validates routing, the
      /// version and the exact four-byte length.
      /// </summary>
      internal static AxisCalibration1DSetParameterResponse CreateFrom(Message message)
      {
         if (message == null)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
         }

         if (message.RoutingKey.Opcode != 3)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
         }

         if (message.RoutingKey.Subcode != 28)
         {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
         }

         AxisCalibration1DSetParameterResponse returnResponse = new AxisCalibration1DSetParameterResponse();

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

         return new Message( new RoutingKey(3, 28, contextKey), messageData );
      }

      private Int32 getMessageDataSize()
      {
         // The size is four bytes for the version stamp alone.
         return sizeof(Int32);
      }
   }
}
