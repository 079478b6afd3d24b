/*
 * Compiles AeroScript through a compiler handle and turns the compiler's packed front-end output
 * into managed symbol objects such as variables, functions, properties, labels, enumerations,
 * structs and build messages. The two public methods each call a private decoder. The decoder gets
 * a pointer to a blob and walks it with Marshal reads: a header of 32-bit offsets locates each
 * section, each section begins with an entry count, strings are offsets into a shared string area,
 * and file names are reached through a files table. The public methods then map the decoded
 * records onto the information types, wrapping each start/end pair in an OffsetRange. For a local
 * compile, include files are served to the compiler through two callbacks that share a per-call
 * cache, with the size callback filling the cache before the data callback reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.DotNetInternal {
    /// <summary>
    /// Stateless entry point: every call builds its own callbacks, cache and result, so calls share
    /// no data through this class.
    /// </summary>
    public static class AeroScriptSymbols {
        /// <summary>
        /// Returns a AeroScriptProgramInformation object that contains symbol information about a AeroScript file that has been compiled.
        /// </summary>
        /// <param name="fileName">
        /// Name of the file containing the contents to compile. If the file does not exist, 
        /// a file path and file contents MUST be provided. If the file does exist, a file path MUST be provided. A file
        /// path MAY provided if the file does not exist.
        /// </param>
        /// <param name="contents">
        /// Contents to compile. If contents are not provided, a file path MUST be provided.
        /// If contents ARE provided and a file path is NOT, file semantics for includes MUST NOT be used. 
        /// If contents ARE provided and a file path IS, file semantics for includes MUST be used per the file path.
        /// If a file path IS provided and contents ARE NOT, file semantics for includes MUST be used.
        /// </param>
        /// <param name="isLibrary">
        /// If true, compiles the file as a library. Otherwise, compiles the file as a program.
        /// </param>
        /// <param name="getControllerFiles">
        /// Delegate that returns the controller files.
        /// </param>
        /// <returns>The AeroScript program information.</returns>

        /// <exception cref="Garvaren.Automation1.DotNet.Automation1Exception">
        /// Thrown when unable to compile the specified AeroScript file.
        /// </exception>
        public static AeroScriptProgramInformation GetAeroScriptProgramInformation(
            string[] axisNames,
            string[] programSourceFilesToInclude,
            string fileName,
            string contents,
            bool isLibrary,
            Func<ControllerFiles> getControllerFiles
        ) {
            // A null axis list is replaced by a copy of the default axis names, so the compiler
            // always receives a non-null array.
            axisNames ??= ParameterConstants.DefaultAxisNames.ToArray();
            // All unmanaged reading happens here; the loops below only copy the decoded records
            // into the public information types.
            var frontEnd = getFrontEndDataLocal(axisNames, programSourceFilesToInclude, fileName, contents, isLibrary, getControllerFiles);
            var variables = new List<VariableInformation>();
            var functions = new List<FunctionInformation>();
            var properties = new List<PropertyInformation>();
            var labels = new List<LabelInformation>();
            var enumerations = new List<EnumerationInformation>();
            var structs = new List<StructInformation>();
            var errors = new List<AeroScriptParseError>();

            // Variables are added in the same order as the decoded entries, so the position in
            // this list equals the compiler's variable index. This loop must run before the
            // function loop, which looks parameters up by that index.
            foreach (var variableData in frontEnd.variable_entries) {
                // Every entry becomes a VariableInformation with its internal flag fixed to false,
                // and its raw scope integer is cast straight to ScopeType. Two ranges are built:
                // one for the identifier and one for the region where the variable is in scope.
                variables.Add(new VariableInformation(variableData.variable_file, variableData.variable_string, new OffsetRange(variableData.identifier_start_offset, variableData.identifier_end_offset),
                            variableData.doc_string, false, variableData.data_type, variableData.string_capacity, variableData.array_dimension, (ScopeType)variableData.scope_type, new OffsetRange(variableData.scope_start_offset, variableData.scope_end_offset)));
            }

            // Each function's parameters are not stored inline. They are indices into the variable
            // list built above, so a function whose parameter entries are [4, 5] takes the fifth
            // and sixth VariableInformation objects already created.
            foreach (var functionData in frontEnd.function_entries) {
                var functionVariables = new List<VariableInformation>();
                foreach (var index in functionData.function_parameter_entries) {
                    // An index outside the variable list throws ArgumentOutOfRangeException, and
                    // this method does not catch it.
                    functionVariables.Add(variables[index]);
                }
                // Each return statement inside the function becomes one OffsetRange made from that
                // statement's start and end offsets.
                var returnStatements = new List<OffsetRange>();
                foreach (var entry in functionData.return_statement_entries) {
                    returnStatements.Add(new OffsetRange(entry.statement_start_offset, entry.statement_end_offset));
                }
                // Three ranges are passed along with the function's data: the identifier, the
                // opening function keyword and the closing end keyword. The raw newline offset is
                // also passed unchanged.
                functions.Add(new FunctionInformation(functionData.function_file, functionData.function_string, new OffsetRange(functionData.identifier_start_offset, functionData.identifier_end_offset), functionData.doc_string, functionData.doc_string_is_internal,
                    functionVariables, functionData.return_type, returnStatements, functionData.newline_offset,
                    new OffsetRange(functionData.function_keyword_start_offset, functionData.function_keyword_end_offset),
                    new OffsetRange(functionData.end_keyword_start_offset, functionData.end_keyword_end_offset)));
            }

            // Local properties are given an empty indexer array, because the local blob layout
            // carries no indexer records. Six keyword ranges are built, one each for the property
            // block, the get block and the set block.
            foreach (var propertyData in frontEnd.property_entries) {
                properties.Add(new PropertyInformation(
                    propertyData.property_file, propertyData.property_string, new OffsetRange(propertyData.identifier_start_offset, propertyData.identifier_end_offset), propertyData.doc_string, propertyData.doc_string_is_internal,
                    propertyData.data_type, new PropertyIndexerInformation[] { },
                    new OffsetRange(propertyData.property_keyword_start_offset, propertyData.property_keyword_end_offset),
                    new OffsetRange(propertyData.end_keyword_start_offset, propertyData.end_keyword_end_offset),
                    new OffsetRange(propertyData.get_keyword_start_offset, propertyData.get_keyword_end_offset),
                    new OffsetRange(propertyData.get_end_keyword_start_offset, propertyData.get_end_keyword_end_offset),
                    new OffsetRange(propertyData.set_keyword_start_offset, propertyData.set_keyword_end_offset),
                    new OffsetRange(propertyData.set_end_keyword_start_offset, propertyData.set_end_keyword_end_offset)));
            }

            // Labels have no documentation in the blob, so each one gets an empty doc string and a
            // false internal flag. The second range marks the scope in which the label is visible.
            foreach (var labelData in frontEnd.label_entries) {
                labels.Add(new LabelInformation(labelData.label_file, labelData.label_string,
                    new OffsetRange(labelData.start_offset, labelData.end_offset), string.Empty, false,
                    new OffsetRange(labelData.scope_start_offset, labelData.scope_end_offset)));
            }

            // Enumerators take the file of the enum that contains them, because enumerator records
            // in the blob store no file index of their own.
            foreach (var enumData in frontEnd.enum_entries) {
                var enumerators = new List<EnumeratorInformation>();
                foreach (var enumerator in enumData.enumerators) {
                    enumerators.Add(new EnumeratorInformation(enumData.enum_file, enumerator.enumerator_string, new OffsetRange(enumerator.identifier_start_offset, enumerator.identifier_end_offset),
                        enumerator.doc_string, enumerator.doc_string_is_internal, enumerator.enumerator_value));
                }

                // Besides the identifier range, each enum carries the ranges of its enum keyword
                // and its closing end keyword.
                enumerations.Add(new EnumerationInformation(enumData.enum_file, enumData.enum_string, new OffsetRange(enumData.identifier_start_offset, enumData.identifier_end_offset),
                    enumData.doc_string, enumData.doc_string_is_internal, enumerators,
                    new OffsetRange(enumData.enum_keyword_start_offset, enumData.enum_keyword_end_offset),
                    new OffsetRange(enumData.end_keyword_start_offset, enumData.end_keyword_end_offset)));
            }

            // Struct members likewise take their parent struct's file, because member records
            // store no file of their own.
            foreach (var structData in frontEnd.struct_entries) {
                var members = new List<StructMemberInformation>();
                foreach (var member in structData.struct_members) {
                    // A member's array dimension array is passed as decoded, so an empty array is
                    // passed for a member with no dimensions.
                    members.Add(new StructMemberInformation(structData.struct_file, member.member_string, new OffsetRange(member.identifier_start_offset, member.identifier_end_offset),
                        member.doc_string, member.doc_string_is_internal, member.data_type, member.data_type_string_capacity, member.array_dimension));
                }

                structs.Add(new StructInformation(structData.struct_file, structData.struct_string, new OffsetRange(structData.identifier_start_offset, structData.identifier_end_offset),
                    structData.doc_string, structData.doc_string_is_internal, members,
                    new OffsetRange(structData.struct_keyword_start_offset, structData.struct_keyword_end_offset),
                    new OffsetRange(structData.end_keyword_start_offset, structData.end_keyword_end_offset)));
            }

            // The boolean error flag chooses the level: true becomes Error and false becomes
            // Warning. Each message keeps the file and offset range the compiler reported for it.
            foreach (var buildResult in frontEnd.build_result_entries) {
                errors.Add(new AeroScriptParseError(buildResult.result_is_error == true ? AeroScriptParseErrorLevel.Error : AeroScriptParseErrorLevel.Warning, buildResult.result_message, buildResult.result_file, new OffsetRange(buildResult.result_start_offset, buildResult.result_end_offset)));
            }

            // Only symbol lists and build messages go into the result.
            return new AeroScriptProgramInformation(variables, properties, functions, enumerations,
                structs, labels, errors);
        }

        /// <summary>
        /// Returns a AeroScriptProgramInformation object that contains global symbol information about the compiler.
        /// </summary>
        /// <returns>The AeroScript global program information.</returns>
        /// <exception cref="Garvaren.Automation1.DotNet.Automation1Exception">
        /// Thrown when unable to retrieve the AeroScript global program information.
        /// </exception>
        public static AeroScriptProgramInformation GetAeroScriptGlobalInformation() {
            // Global symbols need no source, axis names or include callbacks, so none are gathered
            // before decoding.
            var globalData = getFrontEndDataGlobal();
            var properties = new List<PropertyInformation>();
            var functions = new List<FunctionInformation>();
            var structs = new List<StructInformation>();
            var enumerations = new List<EnumerationInformation>();

            // Built-in properties have no source position, so every range is a default
            // OffsetRange. Indexers are the one nested list carried over, each mapped to a
            // PropertyIndexerInformation of name, type and doc string.
            foreach (var propertyData in globalData.property_entries) {
                properties.Add(new PropertyInformation(propertyData.property_file, propertyData.identifier, new OffsetRange(), propertyData.doc_string, propertyData.doc_string_is_internal, propertyData.data_type, propertyData.indices.Select(indexer => new PropertyIndexerInformation(indexer.identifier, indexer.data_type, indexer.doc_string)).ToArray(), new OffsetRange(), new OffsetRange(), new OffsetRange(), new OffsetRange(), new OffsetRange(), new OffsetRange()));
            }

            // Global function parameters are stored inline, unlike local ones, which are indices
            // into a variable list. Each parameter becomes a VariableInformation built by a
            // deferred Select.
            foreach (var function in globalData.function_entries) {
                // String capacity is passed as -1. The scope is Reference when the parameter is
                // flagged as by-reference and Parameter otherwise.
                var functionArguments = function.function_parameter_entries.Select(argument =>
                    new VariableInformation(function.function_file, argument.identifier, new OffsetRange(),
                        argument.doc_string, false, argument.data_type, -1, argument.array_dimension,
                        argument.parameter_is_ref ? ScopeType.Reference : ScopeType.Parameter, new OffsetRange()));
                // A global function has no body, so it gets an empty list of return statements, -1
                // for the newline offset and default keyword ranges.
                functions.Add(new FunctionInformation(function.function_file, function.identifier, new OffsetRange(), function.doc_string, function.doc_string_is_internal,
                    functionArguments, function.return_type, Enumerable.Empty<OffsetRange>(), -1, new OffsetRange(), new OffsetRange()));
            }

            // Global struct members keep their type, string capacity and internal flag, and get
            // default ranges.
            foreach (var structData in globalData.struct_entries) {
                var structMembers = new List<StructMemberInformation>();
                foreach (var member in structData.struct_members) {
                    // The member's array dimension argument is a new array of num_array_dimensions
                    // zeros; for example, a count of 2 gives [0, 0].
                    structMembers.Add(new StructMemberInformation(structData.struct_file, member.identifier, new OffsetRange(), member.doc_string, member.doc_string_is_internal, member.data_type, member.data_type_string_capacity, new int[member.num_array_dimensions]));
                }
                structs.Add(new StructInformation(structData.struct_file, structData.identifier, new OffsetRange(), structData.doc_string, structData.doc_string_is_internal, structMembers, new OffsetRange(), new OffsetRange()));
            }

            // Enumerators are mapped with a deferred Select and keep their 64-bit values. Each one
            // takes its enumeration's file.
            foreach (var enumeration in globalData.enum_entries) {
                var enumerationMembers = enumeration.enumerators.Select(enumerator =>
                    new EnumeratorInformation(enumeration.enum_file, enumerator.identifier, new OffsetRange(), enumerator.doc_string, enumerator.doc_string_is_internal, enumerator.enumerator_value));
                enumerations.Add(new EnumerationInformation(enumeration.enum_file, enumeration.identifier, new OffsetRange(), enumeration.doc_string, enumeration.doc_string_is_internal, enumerationMembers, new OffsetRange(), new OffsetRange()));
            }

            // Global information has no variables, labels or parse errors, so those three lists
            // are empty enumerables and not null.
            return new AeroScriptProgramInformation(Enumerable.Empty<VariableInformation>(), properties, functions, enumerations, structs, Enumerable.Empty<LabelInformation>(), Enumerable.Empty<AeroScriptParseError>());
        }

        /// <summary>
        /// Opens a compiler, configures it, compiles the given name or text, decodes the returned
        /// blob into plain records and closes the compiler. A local variable, offset, is reused as
        /// scratch for every string offset read from the blob. The method returns returnValue even
        /// when decoding stops partway.
        /// </summary>
        private static CompilerDataLocal getFrontEndDataLocal(string[] axisNames, string[] programSourceFilesToInclude, string fileName, string contents, bool isLibrary, Func<ControllerFiles> getControllerFiles) {
            // Every count, offset and index in the blob is a 32-bit int, so this size is the step
            // for nearly every pointer advance. The exception is the 64-bit enumerator value.
            int sizeInt = Marshal.SizeOf<int>();
            IntPtr pFrontEndData = IntPtr.Zero;
            IntPtr pCompiler = IntPtr.Zero;
            CompilerDataLocal returnValue = new CompilerDataLocal();
            // The delegate is invoked once, before compiling, and the same ControllerFiles object
            // serves every include the compiler asks for. When no delegate is given the value is
            // null, any include read throws inside the callback, and that callback reports 0.
            ControllerFiles controllerFiles = getControllerFiles != null ? getControllerFiles() : null;
            // Cache keyed by the (base file, relative path) pair, whose value holds the resolved
            // full path and the file bytes. Both callbacks capture it, so a file is read from the
            // controller at most once per compile. The data callback finds files only through this
            // cache.
            Dictionary<Tuple<string, string>, Tuple<string, byte[]>> loadedIncludeFiles = new Dictionary<Tuple<string, string>, Tuple<string, byte[]>>();

            // Size callback: the compiler passes two byte buffers with explicit lengths. The
            // callback decodes them into paths, loads or reuses the file, and writes back the byte
            // lengths of the full path and the content so that the compiler can provide buffers
            // for the data callback. It returns 1 on success, while any exception, such as a
            // missing file, is swallowed and reported as 0.
            CompilerPInvokeInterface.FileCallbackGetSize dGetSize = (IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, ref int pFullPathNumBytes, ref int pFileNumBytes) => {
                try {
                    // The lengths come as UIntPtr and are narrowed with ToUInt32, so the copy uses
                    // exactly the byte count the compiler gave and does not rely on a terminator.
                    byte[] baseFilePath = new byte[baseFilePathNumBytes.ToUInt32()];
                    Marshal.Copy(pBaseFilePath, baseFilePath, 0, baseFilePath.Length);
                    string baseFile = CompilerPInvokeInterface.MarshalCBytesToDotNetString(baseFilePath);
                    byte[] relativeFilePath = new byte[relativeFilePathNumBytes.ToUInt32()];
                    Marshal.Copy(pRelativeFilePath, relativeFilePath, 0, relativeFilePath.Length);
                    string relativeFile = CompilerPInvokeInterface.MarshalCBytesToDotNetString(relativeFilePath);

                    string fullPath = string.Empty;
                    byte[] fileContent = null;
                    var relativeInfo = Tuple.Create(baseFile, relativeFile);
                    // For a first request the file is read relative to its base file and cached.
                    // For a repeat of the same pair, the cached path and bytes are reused without
                    // another read.
                    if (!loadedIncludeFiles.ContainsKey(relativeInfo)) {
                        fileContent = controllerFiles.ReadBytesRelative(baseFile, relativeFile, out fullPath);
                        loadedIncludeFiles.Add(relativeInfo, Tuple.Create(fullPath, fileContent));
                    } else {
                        fullPath = loadedIncludeFiles[relativeInfo].Item1;
                        fileContent = loadedIncludeFiles[relativeInfo].Item2;
                    }

                    // The full path length is measured after the same string-to-bytes conversion
                    // that the data callback uses, so the size reported here matches the number of
                    // bytes copied later.
                    byte[] fullPathBytes = CompilerPInvokeInterface.MarshalDotNetStringToCBytes(fullPath);
                    pFullPathNumBytes = fullPathBytes.Length;
                    // If the read returned null content, this line throws and the catch turns it
                    // into a 0 result.
                    pFileNumBytes = fileContent.Length;
                    return 1;
                }
                catch(Exception) {
                    return 0;
                }
            };

            // Data callback: it re-decodes the same two paths, looks up the pair the size callback
            // cached and copies the path bytes and the content into the compiler's output buffers.
            // The count parameters are not read; the copy lengths come from the cached arrays. If
            // the size callback never cached this pair, the dictionary lookup throws and the
            // callback returns 0.
            CompilerPInvokeInterface.FileCallbackGetData dGetData = (IntPtr pBaseFilePath, UIntPtr baseFilePathNumBytes, IntPtr pRelativeFilePath, UIntPtr relativeFilePathNumBytes, int fullPathNumBytes, IntPtr pFullPathOut, int fileNumBytes, IntPtr pFileContentOut) => {
                try {
                    byte[] baseFilePath = new byte[baseFilePathNumBytes.ToUInt32()];
                    Marshal.Copy(pBaseFilePath, baseFilePath, 0, baseFilePath.Length);
                    string baseFile = CompilerPInvokeInterface.MarshalCBytesToDotNetString(baseFilePath);
                    byte[] relativeFilePath = new byte[relativeFilePathNumBytes.ToUInt32()];
                    Marshal.Copy(pRelativeFilePath, relativeFilePath, 0, relativeFilePath.Length);
                    string relativeFile = CompilerPInvokeInterface.MarshalCBytesToDotNetString(relativeFilePath);

                    var loadedIncludeFile = loadedIncludeFiles[Tuple.Create(baseFile, relativeFile)];
                    byte[] fullPathBytes = CompilerPInvokeInterface.MarshalDotNetStringToCBytes(loadedIncludeFile.Item1);
                    // The copies write exactly as many bytes as the cached arrays hold, so the
                    // compiler's buffers must be at least the sizes the size callback reported.
                    Marshal.Copy(fullPathBytes, 0, pFullPathOut, fullPathBytes.Length);
                    byte[] fileContent = loadedIncludeFile.Item2;
                    Marshal.Copy(fileContent, 0, pFileContentOut, fileContent.Length);
                    return 1;
                } catch(Exception) {
                    return 0;
                }
                
            };

            // Scratch slot for string offsets read during decoding, declared here so that every
            // section below can reuse it.
            int offset;
            // The compiler handle comes back through a ref parameter. Axis names and automatic
            // includes must be set on that handle before the compile call.
            AeroScriptSymbolsWrapper.CompilerOpen(ref pCompiler);
            AeroScriptSymbolsWrapper.CompilerSetAxisNames(pCompiler, axisNames);
            // Each automatic include path is passed as its UTF-8 bytes. A null array here throws
            // before any compiling starts.
            foreach (var file in programSourceFilesToInclude) {
                var fileNameBinary = System.Text.Encoding.UTF8.GetBytes(file);
                AeroScriptSymbolsWrapper.CompilerAddAutomaticIncludeFile(pCompiler, fileNameBinary);
            }
            // Registering the callbacks is done inside an empty catch, so if it throws, the
            // compile still runs with no include callbacks.
            try {
                CompilerPInvokeInterface.CompilerSetFileOpenCallbacks(pCompiler, dGetSize, dGetData);
            } catch { }

            // Both values are encoded as UTF-8 before being passed to the compiler.
            // A value that the caller does not supply is passed to the compiler as zero bytes.
            byte[] fileNameBytes = System.Text.Encoding.UTF8.GetBytes(fileName ?? string.Empty);
            byte[] contentsBytes = System.Text.Encoding.UTF8.GetBytes(contents ?? string.Empty);
            
            // The library flag crosses as an unsigned 1 or 0. The compiler hands back a pointer to
            // its result blob, which all of the decoding below reads.
            AeroScriptSymbolsWrapper.CompilerGetFrontEndDataLocal(pCompiler, fileNameBytes, contentsBytes, isLibrary ? 1U : 0U, out pFrontEndData);

            // Every read below is relative to pFrontEndData. Any exception, for example from a bad
            // offset, ends decoding, and the partly filled returnValue is still returned.
            try {
                // The blob begins with ten 32-bit offsets measured from its start: labels,
                // structs, enums, variables, properties, functions, build results, program file,
                // files table and string data. For example, if the fourth header int is 400,
                // variable records start at pFrontEndData + 400.
                int label_entries_offset = Marshal.ReadInt32(pFrontEndData) + 0 * sizeInt;
                IntPtr pLabelOffsetList = pFrontEndData + label_entries_offset;
                int struct_entries_offset = Marshal.ReadInt32(pFrontEndData + 1 * sizeInt);
                IntPtr pStructOffsetList = pFrontEndData + struct_entries_offset;
                int enum_entries_offset = Marshal.ReadInt32(pFrontEndData + 2 * sizeInt);
                IntPtr pEnumOffsetList = pFrontEndData + enum_entries_offset;
                int variable_entries_offset = Marshal.ReadInt32(pFrontEndData + 3 * sizeInt);
                IntPtr pVariableOffsetList = pFrontEndData + variable_entries_offset;
                int property_entries_offset = Marshal.ReadInt32(pFrontEndData + 4 * sizeInt);
                IntPtr pPropertyOffsetList = pFrontEndData + property_entries_offset;
                int function_entries_offset = Marshal.ReadInt32(pFrontEndData + 5 * sizeInt);
                IntPtr pFunctionOffsetList = pFrontEndData + function_entries_offset;
                int build_result_entries_offset = Marshal.ReadInt32(pFrontEndData + 6 * sizeInt);
                IntPtr pBuildResultOffsetList = pFrontEndData + build_result_entries_offset;
                int program_file_index_offset = Marshal.ReadInt32(pFrontEndData + 7 * sizeInt);
                IntPtr pProgramFileOffset = pFrontEndData + program_file_index_offset;
                // The files table is an array of string offsets. Records store an index into this
                // table, not a string offset.
                int files_offset = Marshal.ReadInt32(pFrontEndData + 8 * sizeInt);
                IntPtr pFilesOffsetList = pFrontEndData + files_offset;
                // Every name, doc string and type is a null-terminated string at pStringData plus
                // an offset, and each one is read with PtrToStringAnsi.
                int string_data_offset = Marshal.ReadInt32(pFrontEndData + 9 * sizeInt);
                IntPtr pStringData = pFrontEndData + string_data_offset;

                // Label Entries
                {
                    // Each section starts with its count. Each label record then holds six ints:
                    // name offset, file index, start, end, scope start and scope end. Every field
                    // is read in order and the pointer moves 4 bytes each time, so the reads must
                    // match the writer's field order exactly.
                    int numLabelEntries = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                    returnValue.label_entries = new LabelData[numLabelEntries];
                    for (int i = 0; i < numLabelEntries; ++i) {
                        // A ref to the array element fills it in place, which lets each field be
                        // written directly without copying the element back.
                        ref LabelData currentLabelEntry = ref returnValue.label_entries[i];
                        offset = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                        currentLabelEntry.label_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        int fileNameIndexIndex = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                        // The file name takes two steps. For example, a file index of 2 reads the
                        // int at pFilesOffsetList + 8, and if that int is 57, the name is the
                        // string at pStringData + 57.
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentLabelEntry.label_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentLabelEntry.start_offset = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                        currentLabelEntry.end_offset = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                        currentLabelEntry.scope_start_offset = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                        currentLabelEntry.scope_end_offset = Marshal.ReadInt32(pLabelOffsetList); pLabelOffsetList += sizeInt;
                    }
                }

                // Struct Entries
                {
                    // A struct record holds the name, the doc string offset, the internal flag,
                    // the file index, six keyword and identifier offsets and a member count,
                    // followed by the members inline.
                    int numStructEntries = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    returnValue.struct_entries = new StructDataLocal[numStructEntries];
                    for (int i = 0; i < numStructEntries; ++i) {
                        ref StructDataLocal currentStructEntry = ref returnValue.struct_entries[i];
                        offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.struct_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        // An offset of -1 means the struct has no doc string, and the field is
                        // left at its default. This same -1 check appears for every optional doc
                        // string below.
                        if (offset != -1) {
                            currentStructEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        int doc_string_is_internal = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.doc_string_is_internal = doc_string_is_internal != 0;
                        int fileNameIndexIndex = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentStructEntry.struct_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentStructEntry.struct_keyword_start_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.struct_keyword_end_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.identifier_start_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.identifier_end_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.end_keyword_start_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.end_keyword_end_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        // Members are nested directly after their struct's fields, and the same
                        // pointer keeps advancing through them. The next struct therefore begins
                        // right after the last member's last dimension.
                        int numStructMembers = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentStructEntry.struct_members = new StructMemberDataLocal[numStructMembers];
                        for (int j = 0; j < numStructMembers; ++j) {
                            ref StructMemberDataLocal currentMemberEntry = ref currentStructEntry.struct_members[j];
                            offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            currentMemberEntry.member_string = Marshal.PtrToStringAnsi(pStringData + offset);
                            offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            if (offset != -1) {
                                currentMemberEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                            }
                            int memberDocStringIsInternal = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            currentMemberEntry.doc_string_is_internal = memberDocStringIsInternal != 0;
                            currentMemberEntry.identifier_start_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            currentMemberEntry.identifier_end_offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            currentMemberEntry.data_type = Marshal.PtrToStringAnsi(pStringData + offset);
                            currentMemberEntry.data_type_string_capacity = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            // A dimension count is followed by exactly that many ints; for
                            // example, 2, 3, 4 gives the member the dimensions [3, 4]. A count of
                            // 0 gives an empty array and no further ints.
                            int arrayDimensionSize = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            currentMemberEntry.array_dimension = new int[arrayDimensionSize];
                            for (int k = 0; k < arrayDimensionSize; ++k) {
                                currentMemberEntry.array_dimension[k] = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                            }
                        }
                    }
                }

                // Enum Entries
                {
                    // An enum record has the same header fields as a struct record, followed by an
                    // enumerator count and the enumerators inline.
                    int numEnumEntries = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    returnValue.enum_entries = new EnumDataLocal[numEnumEntries];
                    for (int i = 0; i < numEnumEntries; ++i) {
                        ref EnumDataLocal currentEnumEntry = ref returnValue.enum_entries[i];
                        offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.enum_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        if (offset != -1) {
                            currentEnumEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        int doc_string_is_internal = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.doc_string_is_internal = doc_string_is_internal != 0;
                        int fileNameIndexIndex = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentEnumEntry.enum_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentEnumEntry.enum_keyword_start_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.enum_keyword_end_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.identifier_start_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.identifier_end_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.end_keyword_start_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.end_keyword_end_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        int numEnumerators = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumEntry.enumerators = new EnumEnumeratorDataLocal[numEnumerators];
                        for (int j = 0; j < numEnumerators; ++j) {
                            ref EnumEnumeratorDataLocal currentEnumeratorEntry = ref currentEnumEntry.enumerators[j];
                            offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                            currentEnumeratorEntry.enumerator_string = Marshal.PtrToStringAnsi(pStringData + offset);
                            offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                            if (offset != -1) {
                                currentEnumeratorEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                            }
                            int enumeratorDocStringIsInternal = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                            currentEnumeratorEntry.doc_string_is_internal = enumeratorDocStringIsInternal != 0;
                            currentEnumeratorEntry.identifier_start_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                            currentEnumeratorEntry.identifier_end_offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                            // The enumerator value is the one 64-bit field, so the pointer
                            // advances by the size of a long (8 bytes) instead of 4.
                            currentEnumeratorEntry.enumerator_value = Marshal.ReadInt64(pEnumOffsetList); pEnumOffsetList += Marshal.SizeOf<long>();
                        }
                    }
                }

                // Variable Entries
                {
                    // The order of the variable records is significant, because function records
                    // name their parameters by position in this list.
                    int numVariableEntries = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                    returnValue.variable_entries = new VariableData[numVariableEntries];
                    for (int i = 0; i < numVariableEntries; ++i) {
                        ref VariableData currentVariableEntry = ref returnValue.variable_entries[i];
                        offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.variable_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        // A variable record has no internal flag after its doc string; the file
                        // index follows immediately. This layout differs from struct, enum,
                        // property and function records.
                        offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        if (offset != -1) {
                            currentVariableEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        int fileNameIndexIndex = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentVariableEntry.variable_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentVariableEntry.identifier_start_offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.identifier_end_offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.data_type = Marshal.PtrToStringAnsi(pStringData + offset);
                        currentVariableEntry.string_capacity = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        // An array variable declared with two dimensions of 3 and 4 appears here
                        // as 2, 3, 4, which is decoded into the dimensions [3, 4].
                        int arrayDimensionSize = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.array_dimension = new int[arrayDimensionSize];
                        for (int j = 0; j < arrayDimensionSize; ++j) {
                            currentVariableEntry.array_dimension[j] = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        }
                        // The scope kind is kept as a raw int here and cast to ScopeType only when
                        // the public objects are built.
                        currentVariableEntry.scope_type = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.scope_start_offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                        currentVariableEntry.scope_end_offset = Marshal.ReadInt32(pVariableOffsetList); pVariableOffsetList += sizeInt;
                    }
                }

                // Property Entries
                {
                    // A property record has two optional doc strings, one general and one for the
                    // return value, each -1 when absent. Next come the internal flag, the file
                    // index, six keyword and identifier offsets, the data type and eight offsets
                    // for the get and set keywords and their end keywords.
                    int numPropertyEntries = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    returnValue.property_entries = new PropertyDataLocal[numPropertyEntries];
                    for (int i = 0; i < numPropertyEntries; ++i) {
                        ref PropertyDataLocal currentPropertyEntry = ref returnValue.property_entries[i];
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.property_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        if (offset != -1) {
                            currentPropertyEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        if (offset != -1) {
                            currentPropertyEntry.return_doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        int doc_string_is_internal = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.doc_string_is_internal = doc_string_is_internal != 0;
                        int fileNameIndexIndex = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentPropertyEntry.property_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentPropertyEntry.property_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.property_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.identifier_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.identifier_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.end_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.end_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        // The data type sits between the end keyword offsets and the get offsets,
                        // so it has to be read at exactly this point in the sequence.
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.data_type = Marshal.PtrToStringAnsi(pStringData + offset);
                        currentPropertyEntry.get_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.get_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.get_end_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.get_end_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.set_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.set_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.set_end_keyword_start_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentPropertyEntry.set_end_keyword_end_offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    }
                }

                // Function Entries
                {
                    // A function record holds the name, two optional doc strings, the internal
                    // flag, the file index and four keyword and identifier offsets. After these
                    // come a parameter count with that many variable indices, the return type, a
                    // newline offset, a return statement count with start/end pairs, and the end
                    // keyword offsets.
                    int numFunctionEntries = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    returnValue.function_entries = new FunctionDataLocal[numFunctionEntries];
                    for (int i = 0; i < numFunctionEntries; ++i) {
                        ref FunctionDataLocal currentFunctionEntry = ref returnValue.function_entries[i];
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.function_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        if (offset != -1) {
                            currentFunctionEntry.doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        if (offset != -1) {
                            currentFunctionEntry.return_doc_string = Marshal.PtrToStringAnsi(pStringData + offset);
                        }
                        int doc_string_is_internal = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.doc_string_is_internal = doc_string_is_internal != 0;
                        int fileNameIndexIndex = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentFunctionEntry.function_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentFunctionEntry.function_keyword_start_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.function_keyword_end_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.identifier_start_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.identifier_end_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        int numFunctionParameters = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        // These are indices into the variable section, not inline parameter
                        // records. For example, a count of 2 followed by 4 and 5 refers to
                        // variable entries 4 and 5.
                        currentFunctionEntry.function_parameter_entries = new int[numFunctionParameters];
                        for (int j = 0; j < numFunctionParameters; ++j) {
                            currentFunctionEntry.function_parameter_entries[j] = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        }
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.return_type = Marshal.PtrToStringAnsi(pStringData + offset);
                        currentFunctionEntry.newline_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        int numReturnEntries = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        // Each return statement takes two ints. A count of 3 therefore consumes
                        // six ints before the end keyword offsets.
                        currentFunctionEntry.return_statement_entries = new ReturnStatementData[numReturnEntries];
                        for (int j = 0; j < numReturnEntries; ++j) {
                            currentFunctionEntry.return_statement_entries[j].statement_start_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                            currentFunctionEntry.return_statement_entries[j].statement_end_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        }
                        currentFunctionEntry.end_keyword_start_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionEntry.end_keyword_end_offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    }
                }

                // Build Result Entries
                {
                    // A build result record holds the file index, start, end, a
                    // nonzero-means-error flag and the message string offset, in that order.
                    int numBuildResultEntries = Marshal.ReadInt32(pBuildResultOffsetList); pBuildResultOffsetList += sizeInt;
                    returnValue.build_result_entries = new BuildResultData[numBuildResultEntries];
                    for (int i = 0; i < numBuildResultEntries; ++i) {
                        ref BuildResultData currentBuildResultEntry = ref returnValue.build_result_entries[i];
                        int fileNameIndexIndex = Marshal.ReadInt32(pBuildResultOffsetList); pBuildResultOffsetList += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentBuildResultEntry.result_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentBuildResultEntry.result_start_offset = Marshal.ReadInt32(pBuildResultOffsetList); pBuildResultOffsetList += sizeInt;
                        currentBuildResultEntry.result_end_offset = Marshal.ReadInt32(pBuildResultOffsetList); pBuildResultOffsetList += sizeInt;
                        currentBuildResultEntry.result_is_error = Marshal.ReadInt32(pBuildResultOffsetList) != 0; pBuildResultOffsetList += sizeInt;
                        offset = Marshal.ReadInt32(pBuildResultOffsetList); pBuildResultOffsetList += sizeInt;
                        currentBuildResultEntry.result_message = Marshal.PtrToStringAnsi(pStringData + offset);
                    }
                }

                // Program File
                int programFileIndex = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                // A program file index of -1 means there is no program file, and the path becomes
                // an empty string instead of a lookup in the files table.
                if (programFileIndex != -1) {
                    int programFileOffset = Marshal.ReadInt32(pFilesOffsetList + programFileIndex * sizeInt);
                    returnValue.program_file = Marshal.PtrToStringAnsi(pStringData + programFileOffset);
                } else {
                    returnValue.program_file = "";
                }
                // The program and end keyword offsets follow the program file index whether or not
                // that index was -1.
                returnValue.program_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                returnValue.program_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                returnValue.end_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                returnValue.end_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;

                // Return Statement Entries
                {
                    // This section and the four after it have no header offset of their own. They
                    // run back to back, so pProgramFileOffset is passed from one to the next, and
                    // their order must stay the same.
                    int numReturnStatementEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    returnValue.return_statement_entries = new ReturnStatementData[numReturnStatementEntries];
                    for (int i = 0; i < numReturnStatementEntries; ++i) {
                        ref ReturnStatementData currentReturnEntry = ref returnValue.return_statement_entries[i];
                        Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + programFileIndex * sizeInt);
                        currentReturnEntry.statement_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentReturnEntry.statement_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentReturnEntry.statement_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    }
                }

                // If Else Statement Entries
                {
                    // An if/else record holds a file index, a count of sub-statements with a
                    // start/end pair for each, and the end keyword offsets.
                    int numIfElseStatementEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    returnValue.if_else_statement_entries = new IfElseStatementData[numIfElseStatementEntries];
                    for (int i = 0; i < numIfElseStatementEntries; ++i) {
                        ref IfElseStatementData currentIfElseEntry = ref returnValue.if_else_statement_entries[i];
                        int fileNameIndexIndex = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentIfElseEntry.statement_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        int numSubEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentIfElseEntry.sub_statements = new IfElseSubStatementData[numSubEntries];
                        for (int j = 0; j < numSubEntries; ++j) {
                            ref IfElseSubStatementData currentIfElseSubEntry = ref currentIfElseEntry.sub_statements[j];
                            currentIfElseSubEntry.sub_statement_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                            currentIfElseSubEntry.sub_statement_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        }
                        currentIfElseEntry.end_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentIfElseEntry.end_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    }
                }
                // Switch Statement Entries
                {
                    // A switch record holds the file index, the switch keyword start and end, a
                    // newline offset, a case count with a start/end pair per case, and the end
                    // keyword offsets.
                    int numSwitchStatementEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    returnValue.switch_statement_entries = new SwitchStatementData[numSwitchStatementEntries];
                    for (int i = 0; i < numSwitchStatementEntries; ++i) {
                        ref SwitchStatementData currentSwitchEntry = ref returnValue.switch_statement_entries[i];
                        int fileNameIndexIndex = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentSwitchEntry.statement_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentSwitchEntry.switch_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentSwitchEntry.switch_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentSwitchEntry.newline_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int numCaseEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentSwitchEntry.case_entries = new SwitchCaseData[numCaseEntries];
                        for (int j = 0; j < numCaseEntries; ++j) {
                            ref SwitchCaseData currentCaseEntry = ref currentSwitchEntry.case_entries[j];
                            currentCaseEntry.case_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                            currentCaseEntry.case_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        }
                        currentSwitchEntry.end_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentSwitchEntry.end_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    }
                }
                // Loop Statement Entries
                {
                    // A loop record has the same shape as a switch record, except that its inner
                    // pairs mark the break and continue statements inside the loop.
                    int numLoopStatementEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    returnValue.loop_statement_entries = new LoopStatementData[numLoopStatementEntries];
                    for (int i = 0; i < numLoopStatementEntries; ++i) {
                        ref LoopStatementData currentLoopEntry = ref returnValue.loop_statement_entries[i];
                        int fileNameIndexIndex = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentLoopEntry.statement_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentLoopEntry.loop_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentLoopEntry.loop_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentLoopEntry.newline_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int numBreakAndContinueEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentLoopEntry.break_and_continue_entries = new BreakContinueData[numBreakAndContinueEntries];
                        for (int j = 0; j < numBreakAndContinueEntries; ++j) {
                            ref BreakContinueData currentBreakContinueEntry = ref currentLoopEntry.break_and_continue_entries[j];
                            currentBreakContinueEntry.entry_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                            currentBreakContinueEntry.entry_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        }
                        currentLoopEntry.end_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentLoopEntry.end_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    }
                }
                // Goto Statement Entries
                {
                    // A goto record holds five ints: the file index, the goto keyword start and
                    // end, and the start and end of the target label.
                    int numGotoStatementEntries = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    returnValue.goto_statement_entries = new GotoStatementData[numGotoStatementEntries];
                    for (int i = 0; i < numGotoStatementEntries; ++i) {
                        ref GotoStatementData currentGotoEntry = ref returnValue.goto_statement_entries[i];
                        int fileNameIndexIndex = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                        currentGotoEntry.statement_file = Marshal.PtrToStringAnsi(pStringData + fileNameIndex);
                        currentGotoEntry.goto_keyword_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentGotoEntry.goto_keyword_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentGotoEntry.label_start_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                        currentGotoEntry.label_end_offset = Marshal.ReadInt32(pProgramFileOffset); pProgramFileOffset += sizeInt;
                    }
                }
            } catch {
            }

            // The compiler is closed only after every section has been read, whether decoding
            // finished or stopped early.
            AeroScriptSymbolsWrapper.CompilerClose(pCompiler);
            // These calls keep both callback delegates reachable until the compiler is closed.
            // Without them, the collector could reclaim a delegate while the compiler still holds
            // its function pointer.
            GC.KeepAlive(dGetSize);
            GC.KeepAlive(dGetData);
            return returnValue;
        }

        /// <summary>
        /// Decodes the compiler's built-in symbols. It needs no compiler handle or callbacks; one
        /// call returns a blob, and an exception during decoding leaves the remaining sections at
        /// their defaults.
        /// </summary>
        private static CompilerDataGlobal getFrontEndDataGlobal() {
            IntPtr pFrontEndData = IntPtr.Zero;
            int sizeInt = Marshal.SizeOf<int>();
            CompilerDataGlobal returnValue = new CompilerDataGlobal();

            AeroScriptSymbolsWrapper.CompilerGetFrontEndDataGlobal(out pFrontEndData);

            try {
                // The global blob header has six offsets: structs, enums, properties, functions,
                // files table and string data. There are no labels, variables, build results or
                // statement sections.
                int struct_entries_offset = Marshal.ReadInt32(pFrontEndData) + 0 * sizeInt;
                IntPtr pStructOffsetList = pFrontEndData + struct_entries_offset;
                int enum_entries_offset = Marshal.ReadInt32(pFrontEndData + 1 * sizeInt);
                IntPtr pEnumOffsetList = pFrontEndData + enum_entries_offset;
                int property_entries_offset = Marshal.ReadInt32(pFrontEndData + 2 * sizeInt);
                IntPtr pPropertyOffsetList = pFrontEndData + property_entries_offset;
                int function_entries_offset = Marshal.ReadInt32(pFrontEndData + 3 * sizeInt);
                IntPtr pFunctionOffsetList = pFrontEndData + function_entries_offset;
                int files_offset = Marshal.ReadInt32(pFrontEndData + 4 * sizeInt);
                IntPtr pFilesOffsetList = pFrontEndData + files_offset;
                int global_string_offset = Marshal.ReadInt32(pFrontEndData + 5 * sizeInt);
                IntPtr pGlobalStringData = pFrontEndData + global_string_offset;

                // Struct Entries
                int numStructEntries = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                // A global struct record has no source offsets: after the name, the doc string,
                // the internal flag and the file index comes the member count.
                returnValue.struct_entries = new StructDataGlobal[numStructEntries];
                for (int i = 0; i < numStructEntries; ++i) {
                    ref StructDataGlobal currentStructEntry = ref returnValue.struct_entries[i];
                    int offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    currentStructEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    if (offset != -1) {
                        currentStructEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    int doc_string_is_internal = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    currentStructEntry.doc_string_is_internal = doc_string_is_internal != 0;
                    int fileNameIndexIndex = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                    currentStructEntry.struct_file = Marshal.PtrToStringAnsi(pGlobalStringData + fileNameIndex);
                    int numStructMembers = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                    currentStructEntry.struct_members = new StructMemberDataGlobal[numStructMembers];
                    for (int j = 0; j < numStructMembers; ++j) {
                        ref StructMemberDataGlobal currentMemberEntry = ref currentStructEntry.struct_members[j];
                        offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentMemberEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        if (offset != -1) {
                            currentMemberEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        }
                        int memberDocStringIsInternal = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentMemberEntry.doc_string_is_internal = memberDocStringIsInternal != 0;
                        // Unlike local members, global members have no identifier offsets. The
                        // data type follows the internal flag directly, and the capacity and
                        // dimensions come after it.
                        offset = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentMemberEntry.data_type = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        currentMemberEntry.data_type_string_capacity = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        int arrayDimensionSize = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        currentMemberEntry.array_dimension = new int[arrayDimensionSize];
                        for (int k = 0; k < arrayDimensionSize; ++k) {
                            currentMemberEntry.array_dimension[k] = Marshal.ReadInt32(pStructOffsetList); pStructOffsetList += sizeInt;
                        }
                    }
                }

                // Enum Entries
                int numEnumEntries = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                // Global enum records have no keyword or identifier offsets, so the enumerator
                // count follows the file index directly.
                returnValue.enum_entries = new EnumDataGlobal[numEnumEntries];
                for (int i = 0; i < numEnumEntries; ++i) {
                    ref EnumDataGlobal currentEnumEntry = ref returnValue.enum_entries[i];
                    int offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    currentEnumEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    if (offset != -1) {
                        currentEnumEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    int doc_string_is_internal = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    currentEnumEntry.doc_string_is_internal = doc_string_is_internal != 0;
                    int fileNameIndexIndex = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                    currentEnumEntry.enum_file = Marshal.PtrToStringAnsi(pGlobalStringData + fileNameIndex);
                    int numEnumerators = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                    currentEnumEntry.enumerators = new EnumEnumeratorDataGlobal[numEnumerators];
                    for (int j = 0; j < numEnumerators; ++j) {
                        ref EnumEnumeratorDataGlobal currentEnumeratorEntry = ref currentEnumEntry.enumerators[j];
                        offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumeratorEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        offset = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        if (offset != -1) {
                            currentEnumeratorEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        }
                        int enumeratorDocStringIsInternal = Marshal.ReadInt32(pEnumOffsetList); pEnumOffsetList += sizeInt;
                        currentEnumeratorEntry.doc_string_is_internal = enumeratorDocStringIsInternal != 0;
                        // As in the local layout, the enumerator value is 64 bits wide and
                        // advances the pointer by 8.
                        currentEnumeratorEntry.enumerator_value = Marshal.ReadInt64(pEnumOffsetList); pEnumOffsetList += Marshal.SizeOf<long>();
                    }
                }

                // Property Entries
                int numPropertyEntries = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                // A global property record keeps both optional doc strings and then adds a data
                // type and an indexer list, which local property records do not have.
                returnValue.property_entries = new PropertyDataGlobal[numPropertyEntries];
                for (int i = 0; i < numPropertyEntries; ++i) {
                    ref PropertyDataGlobal currentPropertyEntry = ref returnValue.property_entries[i];
                    int offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    currentPropertyEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    if (offset != -1) {
                        currentPropertyEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    if (offset != -1) {
                        currentPropertyEntry.return_doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    int doc_string_is_internal = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    currentPropertyEntry.doc_string_is_internal = doc_string_is_internal != 0;
                    int fileNameIndexIndex = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                    currentPropertyEntry.property_file = Marshal.PtrToStringAnsi(pGlobalStringData + fileNameIndex);
                    offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    currentPropertyEntry.data_type = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    int numPropertyIndexers = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                    // This writes through the array element itself, which is the same storage that
                    // the ref currentPropertyEntry points to, so the indexer loop fills the array
                    // just assigned.
                    returnValue.property_entries[i].indices = new PropertyIndexDataGlobal[numPropertyIndexers];
                    for (int j = 0; j < numPropertyIndexers; ++j) {
                        ref PropertyIndexDataGlobal currentIndexerEntry = ref currentPropertyEntry.indices[j];
                        // Each indexer record is three string offsets: the name, an optional doc
                        // string (-1 when absent) and the data type.
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentIndexerEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        if (offset != -1) {
                            currentIndexerEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        }
                        offset = Marshal.ReadInt32(pPropertyOffsetList); pPropertyOffsetList += sizeInt;
                        currentIndexerEntry.data_type = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                }
                
                // Function Entries
                int numFunctionEntries = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                // A global function record has the return type right after the file index. Its
                // parameters are inline records, not indices into a variable section.
                returnValue.function_entries = new FunctionDataGlobal[numFunctionEntries];
                for (int i = 0; i < numFunctionEntries; ++i) {
                    ref FunctionDataGlobal currentFunctionEntry = ref returnValue.function_entries[i];
                    int offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    currentFunctionEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    if (offset != -1) {
                        currentFunctionEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    if (offset != -1) {
                        currentFunctionEntry.return_doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    }
                    int doc_string_is_internal = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    currentFunctionEntry.doc_string_is_internal = doc_string_is_internal != 0;
                    int fileNameIndexIndex = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    int fileNameIndex = Marshal.ReadInt32(pFilesOffsetList + fileNameIndexIndex * sizeInt);
                    currentFunctionEntry.function_file = Marshal.PtrToStringAnsi(pGlobalStringData + fileNameIndex);
                    offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    currentFunctionEntry.return_type = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                    int numFunctionParameters = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                    currentFunctionEntry.function_parameter_entries = new FunctionParameterDataGlobal[numFunctionParameters];
                    for (int j = 0; j < numFunctionParameters; ++j) {
                        ref FunctionParameterDataGlobal currentFunctionParameterEntry = ref currentFunctionEntry.function_parameter_entries[j];
                        // A parameter record holds the name, an optional doc string, the data
                        // type, a dimension count followed by that many ints, and a by-reference
                        // flag.
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionParameterEntry.identifier = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        if (offset != -1) {
                            currentFunctionParameterEntry.doc_string = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        }
                        offset = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionParameterEntry.data_type = Marshal.PtrToStringAnsi(pGlobalStringData + offset);
                        int arrayDimensionSize = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        currentFunctionParameterEntry.array_dimension = new int[arrayDimensionSize];
                        for (int k = 0; k < arrayDimensionSize; ++k) {
                            currentFunctionParameterEntry.array_dimension[k] = Marshal.ReadInt32(pFunctionOffsetList); pFunctionOffsetList += sizeInt;
                        }
                        // A nonzero flag marks a by-reference parameter, which the public method
                        // maps to ScopeType.Reference.
                        currentFunctionParameterEntry.parameter_is_ref = Marshal.ReadInt32(pFunctionOffsetList) != 0; pFunctionOffsetList += sizeInt;
                    }
                }
            } catch {

            }

            // The pointer returned for the global blob is read but never passed to any further
            // call in this method.
            return returnValue;
        }


    }
}
