/*
 * Parses the variable debug data embedded in a compiled AeroScript file and reads live variable
 * values from a controller. Load opens the compiled bytes through the native compiler interface
 * and copies out a binary block. That block holds a hash, three section offsets, a variable table,
 * a struct table, an enum table and a string table of null-terminated UTF-8 names, and it is
 * decoded into metadata lists. GetVariablesInScope then matches the hash against the object files
 * loaded on the controller to find a handle. It selects the scalar variables visible at a program
 * counter and reads their memory in chunks, turning strings into their raw character bytes.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptProgramVariableDebugData
    {
        /// <summary>
        /// Width in bytes of one controller memory word. Memory offsets sent to the controller are
        /// counted in these words, and the string layout in GetVariablesInScope uses it to locate
        /// the length and the character data.
        /// </summary>
        internal static int ControllerMemoryWordSize = 8;

        /// <summary>
        /// First 8 bytes of the variable debug block. It identifies which loaded object file on the
        /// controller these variables belong to.
        /// </summary>
        public long ObjectFileHash { get; }

        public IEnumerable<AeroScriptProgramVariableMetadata> Variables { get; }
        public IEnumerable<AeroScriptStructMetadata> Structs { get; }
        public IEnumerable<AeroScriptEnumMetadata> Enums { get; }

        /// <summary>
        /// Only Load calls this constructor, and it always passes non-null lists, even if they are
        /// empty.
        /// </summary>
        private AeroScriptProgramVariableDebugData(long objectFileHash, IEnumerable<AeroScriptProgramVariableMetadata> variables, IEnumerable<AeroScriptStructMetadata> structs, IEnumerable<AeroScriptEnumMetadata> enums)
        {
            ObjectFileHash = objectFileHash;
            Variables = variables ?? throw new ArgumentNullException(nameof(variables));
            Structs = structs ?? throw new ArgumentNullException(nameof(structs));
            Enums = enums ?? throw new ArgumentNullException(nameof(enums));
        }

        /// <summary>
        /// Returns a name, type, memory section and raw value for each readable scalar variable in
        /// scope on the given task. Variables whose read returns no bytes are left out, so the
        /// result can be shorter than the filtered list, or empty.
        /// </summary>
        public IReadOnlyList<AeroScriptProgramVariable> GetVariablesInScope(Controller controller, int taskIndex, double programCounter)
        {
            if (controller == null)
            {
                throw new ArgumentNullException(nameof(controller));
            }

            // This throws if the matching object file is not loaded exactly once, or if a program
            // is not associated with the task, so no memory is read in those cases.
            string objectFileHandle = getObjectFileHandleFromController(controller, ObjectFileHash, taskIndex);

            List<AeroScriptProgramVariableMetadata> variablesInScope = new List<AeroScriptProgramVariableMetadata>();

            // filter to non-struct variables w/o array dimensions
            // (this won't filter out structs which are arrays -- apparently they are treated as arrays of bytes).
            foreach (AeroScriptProgramVariableMetadata variableData in Variables)
            {
                // Only non-struct variables with no array dimensions and a nonzero size are kept.
                // Zero-size entries would otherwise produce a memory request with nothing to read.
                if (variableData.Type != AeroScriptVariableType.Struct && variableData.ArrayDimensions.Count() <= 0 && variableData.SizeInBytes != 0)
                {
                    // Program globals are always in scope. Any other variable is kept only when
                    // the program counter lies in the half-open range [CodeOffsetStart,
                    // CodeOffsetEnd); for example, with the range 100 to 180, the counter 179.5 is
                    // inside and 180 is not. The memory section is cast to the controller's
                    // object-file variable type, so both enums must share the same numeric values.
                    if ((ObjectFileVariableType)variableData.MemorySection == ObjectFileVariableType.ProgramGlobal)
                    {
                        variablesInScope.Add(variableData);
                    }
                    else if (programCounter >= variableData.CodeOffsetStart && programCounter < variableData.CodeOffsetEnd)
                    {
                        variablesInScope.Add(variableData);
                    }
                }
            }

            List<AeroScriptProgramVariable> compiledProgramVariables = new List<AeroScriptProgramVariable>();

            // get the variable value from the controller
            foreach (AeroScriptProgramVariableMetadata variableMetaData in variablesInScope)
            {
                // The read returns all bytes of the variable, fetched in chunks, or fewer if the
                // controller returns an empty chunk.
                byte[] variableBytes = getVariableValueFromController(controller, objectFileHandle, ObjectFileHash, taskIndex, variableMetaData);

                // An empty read means nothing was available for this variable, and it is skipped
                // rather than reported with an empty value.
                if (variableBytes.Length != 0)
                {
                    byte[] variableValue = null;
                    switch (variableMetaData.Type)
                    {
                        case AeroScriptVariableType.Integer:
                        case AeroScriptVariableType.Real:
                        case AeroScriptVariableType.Axis:
                        case AeroScriptVariableType.Handle:
                        case AeroScriptVariableType.Enum:
                            // Numeric, axis, handle and enum values are passed on as the raw bytes
                            // read, and no conversion is done here.
                            variableValue = variableBytes;
                            break;
                        case AeroScriptVariableType.String:
                            // A string occupies a header of two words followed by its characters.
                            // The second word (bytes 8 to 15) holds the length. For example, if
                            // those bytes encode 5, the 5 bytes starting at offset 16 become the
                            // value, and anything after them is ignored.
                            variableValue = new byte[BitConverter.ToInt64(variableBytes, ControllerMemoryWordSize)];
                            Array.Copy(variableBytes, 2 * ControllerMemoryWordSize, variableValue, 0, variableValue.Length);
                            break;
                        default:
                            // Any other variable type that passes the filter stops the whole call,
                            // and no partial list is returned.
                            throw new InvalidOperationException(String.Format("Cannot get the AeroScript programming variable value of '{0}' because the variable's type ({1}) is not supported.", variableMetaData.Name, variableMetaData.Type));
                    }

                    compiledProgramVariables.Add(new AeroScriptProgramVariable(variableMetaData.Name, variableMetaData.Type, variableMetaData.MemorySection, variableValue));
                }
            }

            return compiledProgramVariables;
        }

        /// <summary>
        /// Checks that the path is non-blank and names a compiled AeroScript program or library. It
        /// then downloads that file's content from the controller's user files and parses it with
        /// the byte-array overload.
        /// </summary>
        public static AeroScriptProgramVariableDebugData Load(Controller controller, string compiledAeroScriptFile)
        {
            if (String.IsNullOrWhiteSpace(compiledAeroScriptFile))
            {
                throw new ArgumentNullException(nameof(compiledAeroScriptFile));
            }
            if (!Compiler.IsCompiledAeroScriptFile(compiledAeroScriptFile))
            {
                throw new ArgumentException("The path passed in must be a compiled AeroScript program or library.");
            }

            GetUserFileResponse getUserFileResponse = controller.Requester.Send.FileGetUserFile(new GetUserFileRequest(String.Empty, compiledAeroScriptFile));

            return Load(getUserFileResponse.UserFile.Content);
        }

        /// <summary>
        /// Unlike RemoveDebugData, this method does not catch anything: malformed or truncated data
        /// surfaces as an exception from the native call, from BinaryReader or from lookUpString.
        /// The native handle is still closed in finally.
        /// </summary>
        public static AeroScriptProgramVariableDebugData Load(byte[] compiledAeroScriptFileBytes)
        {
            long objectFileHash = 0;
            List<AeroScriptProgramVariableMetadata> variables = new List<AeroScriptProgramVariableMetadata>();
            List<AeroScriptStructMetadata> structs = new List<AeroScriptStructMetadata>();
            List<AeroScriptEnumMetadata> enums = new List<AeroScriptEnumMetadata>();

            IntPtr compilerDebugObject = IntPtr.Zero;
            try
            {
                compilerDebugObject = CompilerPInvokeInterface.CompilerDebugObjectOpenFromBytes(compiledAeroScriptFileBytes);

                uint variableDebugDataSize = 0;
                // The native call returns a pointer to the variable debug block and writes its
                // length into the ref argument.
                IntPtr variableDebugDataObject = CompilerPInvokeInterface.CompilerDebugObjectGetVariableInformation(compilerDebugObject, ref variableDebugDataSize);

                byte[] variableDebugDataBuffer = new byte[variableDebugDataSize];
                // The block is copied into managed memory so that it can be parsed with a
                // BinaryReader after the native handle is closed.
                Marshal.Copy(variableDebugDataObject, variableDebugDataBuffer, 0, variableDebugDataBuffer.Length);

                using (BinaryReader bufferReader = new BinaryReader(new MemoryStream(variableDebugDataBuffer)))
                {
                    // read object file hash
                    objectFileHash = bufferReader.ReadInt64();

                    // read offsets
                    int structMetaDataOffset = bufferReader.ReadInt32();
                    int enumMetaDataOffset = bufferReader.ReadInt32();
                    int stringTableOffset = bufferReader.ReadInt32();

                    // The header is 8 bytes of hash plus three 4-byte offsets, so the variable
                    // table starts at position 20. That position is saved here because the string
                    // table has to be read first, and every name lookup below needs it.
                    int returnPosition = (int)bufferReader.BaseStream.Position;

                    // read string table
                    byte[] stringTable = new byte[0];
                    bufferReader.BaseStream.Seek(stringTableOffset, SeekOrigin.Begin);
                    long stringTableLength = bufferReader.BaseStream.Length - bufferReader.BaseStream.Position;
                    // The string table runs from its offset to the end of the block. Names are
                    // later found by their byte index within this slice.
                    stringTable = bufferReader.ReadBytes((int)stringTableLength);

                    // return to variable table
                    bufferReader.BaseStream.Seek(returnPosition, SeekOrigin.Begin);

                    // read variable metadata
                    int numVariables = bufferReader.ReadInt32();
                    // Each variable record is a sequence of 32-bit fields: name index, type, extra
                    // type info, dimension count, that many dimension values, memory section,
                    // memory offset, size in bytes, code start and code end.
                    for (int i = 0; i < numVariables; ++i)
                    {
                        int nameStringIndex = bufferReader.ReadInt32();
                        AeroScriptVariableType type = (AeroScriptVariableType)bufferReader.ReadInt32();
                        int dataTypeExtraInfoIndex = bufferReader.ReadInt32();
                        int arrayDimensionsCount = bufferReader.ReadInt32();
                        int[] arrayDimensions = new int[arrayDimensionsCount];
                        for (int j = 0; j < arrayDimensionsCount; ++j)
                        {
                            arrayDimensions[j] = bufferReader.ReadInt32();
                        }
                        AeroScriptVariableMemorySection memorySection = (AeroScriptVariableMemorySection)bufferReader.ReadInt32();
                        int memoryOffset = bufferReader.ReadInt32();
                        int sizeInBytes = bufferReader.ReadInt32();
                        int codeOffsetStart = bufferReader.ReadInt32();
                        int codeOffsetEnd = bufferReader.ReadInt32();

                        variables.Add(new AeroScriptProgramVariableMetadata(lookUpString(stringTable, nameStringIndex), type, dataTypeExtraInfoIndex, arrayDimensions, memorySection, memoryOffset, sizeInBytes, codeOffsetStart, codeOffsetEnd));
                    }

                    // The struct table is found by seeking to its absolute offset. Each struct is
                    // a name index and a member count, followed by member records that have no
                    // memory or code-range fields.
                    bufferReader.BaseStream.Seek(structMetaDataOffset, SeekOrigin.Begin);
                    int numStructs = bufferReader.ReadInt32();
                    for (int i = 0; i < numStructs; ++i)
                    {
                        int nameStringIndex = bufferReader.ReadInt32();
                        List<AeroScriptStructMemberMetadata> structMembers = new List<AeroScriptStructMemberMetadata>();

                        int numStructMembers = bufferReader.ReadInt32();
                        for (int j = 0; j < numStructMembers; ++j)
                        {
                            int structMemberNameStringIndex = bufferReader.ReadInt32();
                            AeroScriptVariableType structMemberPrimitiveType = (AeroScriptVariableType)bufferReader.ReadInt32();
                            int structMemberDataTypeExtraInfoIndex = bufferReader.ReadInt32();
                            int structMemberArrayDimensionsCount = bufferReader.ReadInt32();
                            int[] structMemberArrayDimensions = new int[structMemberArrayDimensionsCount];
                            for (int k = 0; k < structMemberArrayDimensionsCount; ++k)
                            {
                                structMemberArrayDimensions[k] = bufferReader.ReadInt32();
                            }
                            int structMemberSizeInBytes = bufferReader.ReadInt32();
                            structMembers.Add(new AeroScriptStructMemberMetadata(lookUpString(stringTable, structMemberNameStringIndex), structMemberPrimitiveType, structMemberDataTypeExtraInfoIndex, structMemberArrayDimensions, structMemberSizeInBytes));
                        }

                        structs.Add(new AeroScriptStructMetadata(lookUpString(stringTable, nameStringIndex), structMembers));
                    }

                    // Enum records are a name index and a count, followed by pairs of a 32-bit
                    // name index and a 64-bit value.
                    bufferReader.BaseStream.Seek(enumMetaDataOffset, SeekOrigin.Begin);
                    int numEnums = bufferReader.ReadInt32();
                    for (int i = 0; i < numEnums; ++i)
                    {
                        int nameStringIndex = bufferReader.ReadInt32();

                        List<AeroScriptEnumEnumeratorMetadata> enumerators = new List<AeroScriptEnumEnumeratorMetadata>();
                        int numEnumerators = bufferReader.ReadInt32();
                        for (int j = 0; j < numEnumerators; ++j)
                        {
                            int enumeratorNameStringIndex = bufferReader.ReadInt32();
                            long enumeratorValue = bufferReader.ReadInt64();
                            enumerators.Add(new AeroScriptEnumEnumeratorMetadata(lookUpString(stringTable, enumeratorNameStringIndex), enumeratorValue));
                        }

                        enums.Add(new AeroScriptEnumMetadata(lookUpString(stringTable, nameStringIndex), enumerators));
                    }
                }
            }
            finally
            {
                // The handle is closed even when parsing throws, and that exception then
                // propagates to the caller.
                if (compilerDebugObject != IntPtr.Zero)
                {
                    CompilerPInvokeInterface.CompilerDebugObjectClose(compilerDebugObject);
                }
            }

            return new AeroScriptProgramVariableDebugData(objectFileHash, variables, structs, enums);
        }

        /// <summary>
        /// Reads a variable's bytes in requests of at most 32000 bytes. Each request sends the
        /// object file handle, hash, task, memory section, current word offset and the variable's
        /// code range. An empty response ends the loop early and returns whatever has been
        /// collected so far. A response whose length differs from the requested chunk throws an
        /// internal error.
        /// </summary>
        private static byte[] getVariableValueFromController(Controller controller, string objectFileHandle, long objectFileHash, int taskIndex, AeroScriptProgramVariableMetadata variableMetadata)
        {
            uint variableSizeInBytes = (uint) variableMetadata.SizeInBytes;
            uint variableMemoryOffset = (uint)variableMetadata.MemoryOffset;
            List<byte> variableBytes = new List<byte>();

            while (variableSizeInBytes > 0)
            {
                uint nextChunkSize = Math.Min(variableSizeInBytes, 32000u);

                ObjectFileGetMemoryResponse getMemoryResponse = controller.Requester.Send.SmcObjectFileGetMemory(new ObjectFileGetMemoryRequest(objectFileHandle, (ulong)objectFileHash, (uint)taskIndex, (ObjectFileVariableType)variableMetadata.MemorySection, variableMemoryOffset, nextChunkSize, (uint)variableMetadata.CodeOffsetStart, (uint)variableMetadata.CodeOffsetEnd));

                if (getMemoryResponse.Content.Length == 0)
                {
                    break;
                }

                if (getMemoryResponse.Content.Length != nextChunkSize)
                {
                    throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount(String.Format("expected {0} bytes for '{1}' but got {2}", nextChunkSize, variableMetadata.Name, getMemoryResponse.Content.Length));
                }

                variableBytes.AddRange(getMemoryResponse.Content);

                // The offset advances in words, not bytes. For example, 70000 bytes at word offset
                // 10 are read as 32000 bytes at 10, 32000 bytes at 4010 and 6000 bytes at 8010.
                variableMemoryOffset += nextChunkSize / (uint) ControllerMemoryWordSize;
                variableSizeInBytes -= nextChunkSize;
            }

            return variableBytes.ToArray();
        }

        /// <summary>
        /// Finds the controller's handle for the loaded object file whose hash matches. Exactly one
        /// matching program and no matching library returns the program handle, but only if the
        /// program's task mask includes the task index. Exactly one matching library and no
        /// matching program returns the library handle, with no task check.
        /// </summary>
        private static string getObjectFileHandleFromController(Controller controller, long objectFileHash, int taskIndex)
        {
             ObjectFileListResponse getObjectFileListResponse = controller.Requester.Send.SmcObjectFileList(new ObjectFileListRequest());

            // The unsigned hash from the listing is cast to long so that it compares with the
            // signed hash read from the debug data.
            IEnumerable<ProgramObjectFileListing> loadedPrograms = getObjectFileListResponse.Programs.Where(program => (long)program.ObjectFileHash == objectFileHash);

            IEnumerable<LibraryObjectFileListing> loadedLibraries = getObjectFileListResponse.Libraries.Where(lib => (long)lib.ObjectFileHash == objectFileHash);

            if (loadedPrograms.Count() == 1 && loadedLibraries.Count() == 0)
            {
                ProgramObjectFileListing programListing = loadedPrograms.Single();

                if (!RequestHelper.ConvertMaskToListOfIndices(programListing.AssociatedTaskMask).Contains(taskIndex))
                {
                    throw new InvalidOperationException(String.Format("The AeroScript program is loaded on the Automation1 controller but it is not loaded on task index {0}.", taskIndex));
                }

                return programListing.ObjectFileHandle_String;
            }
            else if (loadedLibraries.Count() == 1 && loadedPrograms.Count() == 0)
            {
                LibraryObjectFileListing libraryListing = loadedLibraries.Single();

                return libraryListing.ObjectFileHandle_String;
            }
            else
            {
                // Every other combination with at least one match throws the program-and-library
                // message, and no match at all throws the not-loaded message.
                if (loadedPrograms.Count() + loadedLibraries.Count() > 0)
                {
                    throw new InvalidOperationException("The AeroScript file is loaded on the Automation1 controller as both a program and a library.");
                }
                else
                {
                    throw new InvalidOperationException("The AeroScript program or library is not loaded on the Automation1 controller.");
                }
            }
        }

        /// <summary>
        /// Decodes the UTF-8 string that starts at the given byte index and ends at the next zero
        /// byte, or at the end of the table if no zero byte follows. For example, in the bytes a,
        /// b, 0, c, d, index 0 gives "ab" and index 3 gives "cd". An index outside the table
        /// throws.
        /// </summary>
        private static string lookUpString(byte[] stringTable, int stringTableIndex)
        {
            if (stringTable == null)
            {
                throw new ArgumentNullException(nameof(stringTable));
            }
            if (stringTableIndex < 0 || stringTableIndex >= stringTable.Length)
            {
                throw new ArgumentOutOfRangeException(String.Format("The string table index ({0}) is out of bounds.", stringTableIndex));
            }

            int endOfStringIndex = stringTable.Length;
            for (int i = stringTableIndex; i < stringTable.Length; ++i)
            {
                if (stringTable[i] == 0)
                {
                    endOfStringIndex = i;
                    break;
                }
            }

            return Encoding.UTF8.GetString(stringTable, stringTableIndex, endOfStringIndex - stringTableIndex);
        }
    }
}
