using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Response for the trasformation get status call.
    /// This class is used internally. Users should interact with the corresponding high-level API calls instead.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("CommandFileCodeGenerator", "")]
    public sealed class TransformationGetStatusResponse : IResponse
    {
        internal static readonly int RequestVersion = 1523431337;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationGetStatusResponse" /> class.
        /// </summary>
        private TransformationGetStatusResponse()
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationGetStatusResponse" /> class.
        /// </summary>
        public TransformationGetStatusResponse(TransformationStatus status)
        {
            this.Status = status;
            return;
        }

        /// <summary>
        /// Gets the status property.
        /// </summary>
        public TransformationStatus Status { get; internal set; } = new TransformationStatus();

        /// <summary>
        /// Creates a request from a given message.
        /// </summary>
        /// <param name="message">The message to build from.</param>
        /// <returns>The request built from the message.</returns>
        internal static TransformationGetStatusResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            else if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 142)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            TransformationGetStatusResponse out_response = new TransformationGetStatusResponse();
            using (BinaryReader deserialize_reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Verify the request version matches
                if (deserialize_reader.ReadInt32() != TransformationGetStatusResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                out_response.Status.CTransformationTimes.InverseAvgNs = deserialize_reader.ReadUInt64();
                out_response.Status.CTransformationTimes.InverseMaxNs = deserialize_reader.ReadUInt64();
                out_response.Status.CTransformationTimes.ForwardAvgNs = deserialize_reader.ReadUInt64();
                out_response.Status.CTransformationTimes.ForwardMaxNs = deserialize_reader.ReadUInt64();
                out_response.Status.MatrixTransformationTimes.InverseAvgNs = deserialize_reader.ReadUInt64();
                out_response.Status.MatrixTransformationTimes.InverseMaxNs = deserialize_reader.ReadUInt64();
                out_response.Status.MatrixTransformationTimes.ForwardAvgNs = deserialize_reader.ReadUInt64();
                out_response.Status.MatrixTransformationTimes.ForwardMaxNs = deserialize_reader.ReadUInt64();
                out_response.Status.CTransformationStateArray = SerializationHelper.CreateArray<CTransformationState>(SerializationHelper.ReadArrayLength(deserialize_reader, 1), create_value: () => { return new CTransformationState(); });
                for (int out_response_Status_CTransformationStateArray_index = 0; out_response_Status_CTransformationStateArray_index < out_response.Status.CTransformationStateArray_Length; out_response_Status_CTransformationStateArray_index++)
                {
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].Name = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(deserialize_reader, 1), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<byte>(out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].Name, deserialize_value: () => { return deserialize_reader.ReadByte(); });
                    if (deserialize_reader.ReadByte() == (byte)0)
                    {
                        out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].IsEnabled = false;
                    }
                    else
                    {
                        out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].IsEnabled = true;
                    }

                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].Rate = deserialize_reader.ReadUInt32();
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].InputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].InputAxisMap, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].OutputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].OutputAxisMap, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].RelatedAxes = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].RelatedAxes, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].ErrorCallbackFunction = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(deserialize_reader, 1), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<byte>(out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].ErrorCallbackFunction, deserialize_value: () => { return deserialize_reader.ReadByte(); });
                    out_response.Status.CTransformationStateArray[out_response_Status_CTransformationStateArray_index].ErrorCallbackReturnValue = deserialize_reader.ReadInt32();
                }

                out_response.Status.MatrixTransformationStateArray = SerializationHelper.CreateArray<MatrixTransformationState>(SerializationHelper.ReadArrayLength(deserialize_reader, 1), create_value: () => { return new MatrixTransformationState(); });
                for (int out_response_Status_MatrixTransformationStateArray_index = 0; out_response_Status_MatrixTransformationStateArray_index < out_response.Status.MatrixTransformationStateArray_Length; out_response_Status_MatrixTransformationStateArray_index++)
                {
                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].Index = deserialize_reader.ReadUInt32();
                    if (deserialize_reader.ReadByte() == (byte)0)
                    {
                        out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].IsEnabled = false;
                    }
                    else
                    {
                        out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].IsEnabled = true;
                    }

                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].Rate = deserialize_reader.ReadUInt32();
                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].ArgumentAxes = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].ArgumentAxes, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].InputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].InputAxisMap, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].OutputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].OutputAxisMap, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                    out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].RelatedAxes = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(deserialize_reader, 4), create_value: () => { return 0; });
                    SerializationHelper.DeserializeArray<uint>(out_response.Status.MatrixTransformationStateArray[out_response_Status_MatrixTransformationStateArray_index].RelatedAxes, deserialize_value: () => { return deserialize_reader.ReadUInt32(); });
                }

                // If we did not read the entire buffer, serialization must have diverged.
                if (deserialize_reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return out_response;
        }

        #region IMessageProvider

        /// <summary>
        /// Converts this to a message that can be sent as a request.
        /// </summary>
        /// <param name="contextKey">Context key of the expected request.</param>
        /// <returns>This converted to a message.</returns>
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            int requestMessageSize = this.getMessageDataSize();
            byte[] requestMessageData = new byte[requestMessageSize];
            using (BinaryWriter serialize_writer = new BinaryWriter(new MemoryStream(requestMessageData)))
            {
                serialize_writer.Write(TransformationGetStatusResponse.RequestVersion);
                serialize_writer.Write(this.Status.CTransformationTimes.InverseAvgNs);
                serialize_writer.Write(this.Status.CTransformationTimes.InverseMaxNs);
                serialize_writer.Write(this.Status.CTransformationTimes.ForwardAvgNs);
                serialize_writer.Write(this.Status.CTransformationTimes.ForwardMaxNs);
                serialize_writer.Write(this.Status.MatrixTransformationTimes.InverseAvgNs);
                serialize_writer.Write(this.Status.MatrixTransformationTimes.InverseMaxNs);
                serialize_writer.Write(this.Status.MatrixTransformationTimes.ForwardAvgNs);
                serialize_writer.Write(this.Status.MatrixTransformationTimes.ForwardMaxNs);
                serialize_writer.Write(this.Status.CTransformationStateArray_Length);
                for (int this_status_c_transformation_state_array_index = 0; this_status_c_transformation_state_array_index < this.Status.CTransformationStateArray_Length; this_status_c_transformation_state_array_index++)
                {
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].Name_Length);
                    SerializationHelper.SerializeArray<byte>(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].Name, serialize_value: (byte serialize_value) => { serialize_writer.Write(serialize_value); });
                    if (this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].IsEnabled)
                    {
                        serialize_writer.Write((byte)255);
                    }
                    else
                    {
                        serialize_writer.Write((byte)0);
                    }

                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].Rate);
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].InputAxisMap_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].InputAxisMap, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].OutputAxisMap_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].OutputAxisMap, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].RelatedAxes_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].RelatedAxes, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].ErrorCallbackFunction_Length);
                    SerializationHelper.SerializeArray<byte>(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].ErrorCallbackFunction, serialize_value: (byte serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.CTransformationStateArray[this_status_c_transformation_state_array_index].ErrorCallbackReturnValue);
                }

                serialize_writer.Write(this.Status.MatrixTransformationStateArray_Length);
                for (int this_status_matrix_transformation_state_array_index = 0; this_status_matrix_transformation_state_array_index < this.Status.MatrixTransformationStateArray_Length; this_status_matrix_transformation_state_array_index++)
                {
                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].Index);
                    if (this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].IsEnabled)
                    {
                        serialize_writer.Write((byte)255);
                    }
                    else
                    {
                        serialize_writer.Write((byte)0);
                    }

                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].Rate);
                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].ArgumentAxes_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].ArgumentAxes, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].InputAxisMap_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].InputAxisMap, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].OutputAxisMap_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].OutputAxisMap, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                    serialize_writer.Write(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].RelatedAxes_Length);
                    SerializationHelper.SerializeArray<uint>(this.Status.MatrixTransformationStateArray[this_status_matrix_transformation_state_array_index].RelatedAxes, serialize_value: (uint serialize_value) => { serialize_writer.Write(serialize_value); });
                }

                // Make sure we filled up the entire expected buffer size
                if (serialize_writer.BaseStream.Position != requestMessageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 142, contextKey), requestMessageData);
        }

        /// <summary>
        /// Gets the size needed for the serialized message.
        /// Used internally.
        /// </summary>
        /// <returns>The size in bytes that is needed for this message.</returns>
        private int getMessageDataSize()
        {
            int msgSize = 0;
            msgSize += 4;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 8;
            msgSize += 4;
            for (int SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX = 0; SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX < this.Status.CTransformationStateArray_Length; SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX++)
            {
                msgSize += 4; // Name length
                msgSize += this.Status.CTransformationStateArray[SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX].Name_Length; // Name
                msgSize++; // IsEnabled
                msgSize += 4; // Rate
                msgSize += 4; // Input axis map
                msgSize += (4 * (this.Status.CTransformationStateArray[SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX].InputAxisMap_Length));
                msgSize += 4; // Output axis map
                msgSize += (4 * (this.Status.CTransformationStateArray[SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX].OutputAxisMap_Length));
                msgSize += 4; // Related axes
                msgSize += (4 * (this.Status.CTransformationStateArray[SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX].RelatedAxes_Length));
                msgSize += 4; // Trafo error callback function length
                msgSize += this.Status.CTransformationStateArray[SERIALIZE_TRANSFORMATION_TIMES_RESULT_VAR_NAME_LOOP_INDEX].ErrorCallbackFunction_Length; // Trafo error callback function
                msgSize += 4; // trafo error callback return value
            }

            msgSize += 4;
            for (int SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX = 0; SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX < this.Status.MatrixTransformationStateArray_Length; SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX++)
            {
                msgSize += 4; // State index
                msgSize++; // Transformation enabled
                msgSize += 4; // Rate
                msgSize += 4; // Argument axes
                msgSize += (4 * (this.Status.MatrixTransformationStateArray[SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX].ArgumentAxes_Length));
                msgSize += 4; // Input axis map
                msgSize += (4 * (this.Status.MatrixTransformationStateArray[SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX].InputAxisMap_Length));
                msgSize += 4; // Output axis map
                msgSize += (4 * (this.Status.MatrixTransformationStateArray[SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX].OutputAxisMap_Length));
                msgSize += 4; // Related axes
                msgSize += (4 * (this.Status.MatrixTransformationStateArray[SERIALIZE_SMC_TRANSFORMATION_GET_STATUS_QUERY_RESULT_VAR_NAME_LOOP_INDEX].RelatedAxes_Length));
            }

            return msgSize;
        }

        #endregion
    }
}
