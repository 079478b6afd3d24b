/*
 * automation1compiler.c
 *
 * A PLAIN STAND-IN for the AeroScript compiler's native library ("Automation1Compiler.dll",
 * "Automation1Compiler64.dll", "libautomation1compiler.so"), which cannot be had. It is not the
 * real compiler: it parses nothing and produces no program code. It defines the entry points
 * that part 004 (Garvaren.Automation1.DotNet, src/CompilerPInvokeInterface.cs) and part 010
 * (Garvaren.Automation1.DotNetInternal, src/AeroScriptSymbolsWrapper.cs) declare, with the C
 * layout of the C# types as they are marshalled, so that the calling code runs:
 *
 *  - CompilerOpen hands back a handle, CompilerClose releases it with what it holds;
 *  - a compile of any source succeeds: no build results (no errors, no warnings), an empty
 *    compiled output (zero bytes) and the number of lines of the source compiled;
 *  - the front-end (symbol) queries answer empty blocks in the layout that AeroScriptSymbols
 *    reads: no labels, structs, enums, variables, properties, functions, build results or
 *    statements, and no program-file record;
 *  - a debug object opened from compiled bytes keeps a copy of them; its variable information
 *    is an empty table, stripping debug information leaves the bytes as they are, and the file
 *    bytes read back are the bytes it was opened from;
 *  - axis names and automatic imports and includes are accepted; the file-open callbacks are
 *    kept with the handle, but the stand-in reads no include, so it never calls them.
 *
 * Errors are returned as the project's own codes (Garvaren.Automation1.Communication.ErrorId,
 * the 15000 range): 15000 for a missing out pointer, 15001 for a missing handle, 15005 for a
 * build result index out of range, 15010 for output asked before a compile, 15013 when memory
 * runs out.
 *
 * Part 004 declares most calls as returning a 32-bit status; part 010 declares CompilerOpen,
 * CompilerClose, CompilerSetAxisNames and its own calls as returning ErrorData, a struct of two
 * 32-bit integers (Code, Location). Those calls return that struct here: an 8-byte struct comes
 * back in the same register as an int (rax on x86-64, x0 on arm64, edx:eax on x86), with Code in
 * the low half, so a caller that reads an int reads Code and a caller that returns nothing
 * ignores it.
 *
 * CompilerGetVersion reports the version that InternalAeroScriptCompiler requires: major, minor
 * and build equal to the version of the Garvaren.Automation1.DotNet assembly, which is 1.0.0 (the
 * SDK default). If the assembly is given another version, build with -DSTANDIN_VERSION_MAJOR=...,
 * -DSTANDIN_VERSION_MINOR=... and -DSTANDIN_VERSION_PATCH=... to match.
 *
 * Built with gcc into libautomation1compiler.so (see build.sh).
 */

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#ifndef STANDIN_VERSION_MAJOR
#define STANDIN_VERSION_MAJOR 1
#endif
#ifndef STANDIN_VERSION_MINOR
#define STANDIN_VERSION_MINOR 0
#endif
#ifndef STANDIN_VERSION_PATCH
#define STANDIN_VERSION_PATCH 0
#endif

/* ErrorId codes of the project (part 003, ErrorId.cs). */
enum
{
	NO_ERROR = 0,
	ERROR_ARGUMENT_NULL = 15000,
	ERROR_BAD_COMPILER_HANDLE = 15001,
	ERROR_INVALID_BUILD_RESULT_INDEX = 15005,
	ERROR_NO_PROGRAM_COMPILED = 15010,
	ERROR_OUT_OF_MEMORY = 15013
};

/* Part 010's ErrorData: { Int32 Code; Int32 Location; }. */
typedef struct
{
	int32_t Code;
	int32_t Location;
} ErrorData;

static ErrorData errorData(int32_t code)
{
	ErrorData e = { code, 0 };
	return e;
}

/* The file callbacks of CompilerPInvokeInterface.FileCallbackGetSize / FileCallbackGetData. */
typedef int32_t (*FileCallbackGetSize)(const uint8_t *pBaseFilePath, size_t baseFilePathNumBytes,
	const uint8_t *pRelativeFilePath, size_t relativeFilePathNumBytes, int32_t *pFullPathNumBytes, int32_t *pFileNumBytes);
typedef int32_t (*FileCallbackGetData)(const uint8_t *pBaseFilePath, size_t baseFilePathNumBytes,
	const uint8_t *pRelativeFilePath, size_t relativeFilePathNumBytes, int32_t fullPathNumBytes, uint8_t *pFullPathOut,
	int32_t fileNumBytes, uint8_t *pFileContentOut);

/* What a compiler handle points at. */
typedef struct
{
	FileCallbackGetSize fileCallbackGetSize;
	FileCallbackGetData fileCallbackGetData;
	int compiled;
	uint8_t *output;            /* compiled output of the last compile (empty) */
	size_t outputNumBytes;
	uint32_t numSourceLines;    /* lines of the source last compiled */
	uint8_t *frontEndData;      /* last front-end block, held until the next query or close */
} Compiler;

/* What a debug object handle points at: a copy of the compiled bytes it was opened from. */
typedef struct
{
	uint8_t *fileBytes;
	size_t numFileBytes;
	uint8_t variableInformation[32];
} DebugObject;

static void writeInt32(uint8_t *block, size_t *position, int32_t value)
{
	memcpy(block + *position, &value, sizeof value);
	*position += sizeof value;
}

/*
 * ---------------------------------------------------------------------------------------------
 * Compiler handle
 * ---------------------------------------------------------------------------------------------
 */

EXPORT ErrorData CompilerOpen(void **pCompilerHandle)
{
	Compiler *compiler;
	if (pCompilerHandle == NULL)
	{
		return errorData(ERROR_ARGUMENT_NULL);
	}
	compiler = calloc(1, sizeof *compiler);
	if (compiler == NULL)
	{
		return errorData(ERROR_OUT_OF_MEMORY);
	}
	*pCompilerHandle = compiler;
	return errorData(NO_ERROR);
}

EXPORT ErrorData CompilerClose(void *compilerHandle)
{
	Compiler *compiler = compilerHandle;
	if (compiler == NULL)
	{
		return errorData(ERROR_BAD_COMPILER_HANDLE);
	}
	free(compiler->output);
	free(compiler->frontEndData);
	free(compiler);
	return errorData(NO_ERROR);
}

EXPORT void CompilerGetVersion(uint32_t *productVersionMajor, uint32_t *productVersionMinor, uint32_t *productVersionPatch)
{
	if (productVersionMajor != NULL)
	{
		*productVersionMajor = STANDIN_VERSION_MAJOR;
	}
	if (productVersionMinor != NULL)
	{
		*productVersionMinor = STANDIN_VERSION_MINOR;
	}
	if (productVersionPatch != NULL)
	{
		*productVersionPatch = STANDIN_VERSION_PATCH;
	}
}

EXPORT ErrorData CompilerSetAxisNames(void *compilerHandle, const char *const *ppAxisNames, uint32_t numAxes)
{
	(void)numAxes;
	if (compilerHandle == NULL)
	{
		return errorData(ERROR_BAD_COMPILER_HANDLE);
	}
	if (ppAxisNames == NULL && numAxes != 0)
	{
		return errorData(ERROR_ARGUMENT_NULL);
	}
	return errorData(NO_ERROR);
}

EXPORT int32_t CompilerAddAutoImportFile(void *compilerHandle, const uint8_t *pFilePath, uint32_t filePathNumBytes,
	const uint8_t *pLibraryFileBytes, uint32_t libraryFileNumBytes)
{
	(void)pFilePath; (void)filePathNumBytes; (void)pLibraryFileBytes; (void)libraryFileNumBytes;
	if (compilerHandle == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	return NO_ERROR;
}

EXPORT int32_t CompilerAddAutoIncludeFile(void *compilerHandle, const uint8_t *pFilePath, uint32_t filePathNumBytes,
	const uint8_t *pSourceFileBytes, uint32_t sourceFileNumBytes)
{
	(void)pFilePath; (void)filePathNumBytes; (void)pSourceFileBytes; (void)sourceFileNumBytes;
	if (compilerHandle == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	return NO_ERROR;
}

EXPORT ErrorData CompilerAddAutomaticIncludeFile(void *compilerHandle, const uint8_t *pFilePath, size_t filePathNumBytes)
{
	(void)pFilePath; (void)filePathNumBytes;
	if (compilerHandle == NULL)
	{
		return errorData(ERROR_BAD_COMPILER_HANDLE);
	}
	return errorData(NO_ERROR);
}

EXPORT int32_t CompilerSetFileOpenCallbacks(void *compilerHandle, FileCallbackGetSize fileCallbackGetSize, FileCallbackGetData fileCallbackGetData)
{
	Compiler *compiler = compilerHandle;
	if (compiler == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	compiler->fileCallbackGetSize = fileCallbackGetSize;
	compiler->fileCallbackGetData = fileCallbackGetData;
	return NO_ERROR;
}

/*
 * ---------------------------------------------------------------------------------------------
 * Compiling
 * ---------------------------------------------------------------------------------------------
 */

EXPORT int32_t CompilerCompileString(void *compilerHandle, const uint8_t *pFilePath, size_t filePathNumBytes,
	const uint8_t *pString, size_t stringNumBytes, uint32_t compilerOptions)
{
	Compiler *compiler = compilerHandle;
	uint8_t *output;
	uint32_t numLines = 0;
	size_t i;
	(void)pFilePath; (void)filePathNumBytes; (void)compilerOptions;
	if (compiler == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	if (pString == NULL && stringNumBytes != 0)
	{
		return ERROR_ARGUMENT_NULL;
	}
	/* The source may end in a terminating zero; the lines are counted up to it. */
	while (stringNumBytes > 0 && pString[stringNumBytes - 1] == 0)
	{
		stringNumBytes--;
	}
	for (i = 0; i < stringNumBytes; i++)
	{
		if (pString[i] == '\n')
		{
			numLines++;
		}
	}
	if (stringNumBytes > 0 && pString[stringNumBytes - 1] != '\n')
	{
		numLines++;
	}
	/* The output is empty, but a valid pointer, so that the caller can copy zero bytes from it. */
	output = malloc(1);
	if (output == NULL)
	{
		return ERROR_OUT_OF_MEMORY;
	}
	free(compiler->output);
	compiler->output = output;
	compiler->outputNumBytes = 0;
	compiler->numSourceLines = numLines;
	compiler->compiled = 1;
	return NO_ERROR;
}

EXPORT int32_t CompilerGetOutputBytes(void *compilerHandle, uint8_t **ppOutputBytes, size_t *pNumBytes, uint32_t *pNumSourceLines)
{
	Compiler *compiler = compilerHandle;
	if (compiler == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	if (ppOutputBytes == NULL || pNumBytes == NULL || pNumSourceLines == NULL)
	{
		return ERROR_ARGUMENT_NULL;
	}
	if (!compiler->compiled)
	{
		return ERROR_NO_PROGRAM_COMPILED;
	}
	*ppOutputBytes = compiler->output;
	*pNumBytes = compiler->outputNumBytes;
	*pNumSourceLines = compiler->numSourceLines;
	return NO_ERROR;
}

EXPORT int32_t CompilerGetNumBuildResults(void *compilerHandle, size_t *pNumResults)
{
	if (compilerHandle == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	if (pNumResults == NULL)
	{
		return ERROR_ARGUMENT_NULL;
	}
	/* A compile here never has errors or warnings. */
	*pNumResults = 0;
	return NO_ERROR;
}

EXPORT int32_t CompilerGetBuildResultAtIndex(void *compilerHandle, size_t buildResultIndex, int32_t *pIsError,
	uint8_t *pMessage, size_t *pMessageLength, uint8_t *pFilePath, size_t *pFilePathLength,
	uint32_t *pLineNumStart, uint32_t *pLineNumEnd, uint32_t *pColumnNumStart, uint32_t *pColumnNumEnd)
{
	(void)buildResultIndex; (void)pIsError; (void)pMessage; (void)pMessageLength; (void)pFilePath; (void)pFilePathLength;
	(void)pLineNumStart; (void)pLineNumEnd; (void)pColumnNumStart; (void)pColumnNumEnd;
	if (compilerHandle == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	/* There are no build results, so every index is out of range. */
	return ERROR_INVALID_BUILD_RESULT_INDEX;
}

/*
 * ---------------------------------------------------------------------------------------------
 * Front-end (symbol) data, in the layout AeroScriptSymbols reads: a header of 32-bit offsets
 * from the start of the block, then the lists it locates, each an entry count followed by its
 * entries, a file table of string pool offsets, and the string pool.
 * ---------------------------------------------------------------------------------------------
 */

/*
 * The local block: header of ten offsets (labels, structs, enums, variables, properties,
 * functions, build results, program-file record, file table, string pool); seven empty lists;
 * the program-file record (file index -1: none, four keyword offsets, then empty return, if/else,
 * switch, loop and goto lists); an empty file table; a string pool of one empty string.
 */
#define LOCAL_HEADER_SLOTS 10
#define LOCAL_BLOCK_BYTES ((LOCAL_HEADER_SLOTS + 7 + 10) * 4 + 1)

EXPORT ErrorData CompilerGetFrontEndDataLocal(void *compilerHandle, const uint8_t *pFilePath, size_t filePathNumBytes,
	const uint8_t *pFileText, size_t fileTextNumBytes, uint32_t compileMode, void **symbolTablePtr)
{
	Compiler *compiler = compilerHandle;
	uint8_t *block;
	size_t position = LOCAL_HEADER_SLOTS * 4;
	size_t header = 0;
	int list;
	(void)pFilePath; (void)filePathNumBytes; (void)pFileText; (void)fileTextNumBytes; (void)compileMode;
	if (compiler == NULL)
	{
		return errorData(ERROR_BAD_COMPILER_HANDLE);
	}
	if (symbolTablePtr == NULL)
	{
		return errorData(ERROR_ARGUMENT_NULL);
	}
	block = calloc(1, LOCAL_BLOCK_BYTES);
	if (block == NULL)
	{
		return errorData(ERROR_OUT_OF_MEMORY);
	}
	/* labels, structs, enums, variables, properties, functions, build results: none */
	for (list = 0; list < 7; list++)
	{
		writeInt32(block, &header, (int32_t)position);
		writeInt32(block, &position, 0);
	}
	/* program-file record: no program file, zero keyword offsets, five empty statement lists */
	writeInt32(block, &header, (int32_t)position);
	writeInt32(block, &position, -1);
	for (list = 0; list < 4 + 5; list++)
	{
		writeInt32(block, &position, 0);
	}
	/* file table (empty) and string pool (one empty string) */
	writeInt32(block, &header, (int32_t)position);
	writeInt32(block, &header, (int32_t)position);
	free(compiler->frontEndData);
	compiler->frontEndData = block;
	*symbolTablePtr = block;
	return errorData(NO_ERROR);
}

/*
 * The global block needs no handle and lives as long as the library: header of six offsets
 * (structs, enums, properties, functions, file table, string pool), four empty lists, an empty
 * file table and a string pool of one empty string.
 */
static const int32_t globalFrontEndData[6 + 4 + 1] = { 24, 28, 32, 36, 40, 40, 0, 0, 0, 0, 0 };

EXPORT ErrorData CompilerGetFrontEndDataGlobal(void **symbolTablePtr)
{
	if (symbolTablePtr == NULL)
	{
		return errorData(ERROR_ARGUMENT_NULL);
	}
	*symbolTablePtr = (void *)globalFrontEndData;
	return errorData(NO_ERROR);
}

/*
 * ---------------------------------------------------------------------------------------------
 * Debug objects
 * ---------------------------------------------------------------------------------------------
 */

EXPORT int32_t CompilerDebugObjectOpenFromBytes(const uint8_t *objectFileBytes, size_t numObjectFileBytes, void **debugHandle)
{
	DebugObject *debugObject;
	size_t position = 0;
	if (debugHandle == NULL || (objectFileBytes == NULL && numObjectFileBytes != 0))
	{
		return ERROR_ARGUMENT_NULL;
	}
	debugObject = calloc(1, sizeof *debugObject);
	if (debugObject == NULL)
	{
		return ERROR_OUT_OF_MEMORY;
	}
	debugObject->fileBytes = malloc(numObjectFileBytes == 0 ? 1 : numObjectFileBytes);
	if (debugObject->fileBytes == NULL)
	{
		free(debugObject);
		return ERROR_OUT_OF_MEMORY;
	}
	if (numObjectFileBytes != 0)
	{
		memcpy(debugObject->fileBytes, objectFileBytes, numObjectFileBytes);
	}
	debugObject->numFileBytes = numObjectFileBytes;
	/*
	 * Variable information, as AeroScriptProgramVariableDebugData reads it: a 64-bit object file
	 * hash (zero), the offsets of the struct table, the enum table and the string table, then the
	 * variable table; every table is empty.
	 */
	position = 8;
	writeInt32(debugObject->variableInformation, &position, 24);
	writeInt32(debugObject->variableInformation, &position, 28);
	writeInt32(debugObject->variableInformation, &position, 32);
	writeInt32(debugObject->variableInformation, &position, 0);
	writeInt32(debugObject->variableInformation, &position, 0);
	writeInt32(debugObject->variableInformation, &position, 0);
	*debugHandle = debugObject;
	return NO_ERROR;
}

EXPORT void CompilerDebugObjectClose(void *debugHandle)
{
	DebugObject *debugObject = debugHandle;
	if (debugObject != NULL)
	{
		free(debugObject->fileBytes);
		free(debugObject);
	}
}

EXPORT int32_t CompilerDebugObjectGetVariableInformation(void *debugHandle, void **dataOut, uint32_t *dataOutNumBytes)
{
	DebugObject *debugObject = debugHandle;
	if (debugObject == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	if (dataOut == NULL || dataOutNumBytes == NULL)
	{
		return ERROR_ARGUMENT_NULL;
	}
	*dataOut = debugObject->variableInformation;
	*dataOutNumBytes = sizeof debugObject->variableInformation;
	return NO_ERROR;
}

EXPORT int32_t CompilerDebugObjectFileGetBytes(void *debugHandle, void **dataOut, uint32_t *dataOutNumBytes)
{
	DebugObject *debugObject = debugHandle;
	if (debugObject == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	if (dataOut == NULL || dataOutNumBytes == NULL)
	{
		return ERROR_ARGUMENT_NULL;
	}
	*dataOut = debugObject->fileBytes;
	*dataOutNumBytes = (uint32_t)debugObject->numFileBytes;
	return NO_ERROR;
}

EXPORT int32_t CompilerDebugObjectStripDebugInformation(void *debugHandle)
{
	/* The stand-in's compiled output holds no debug information, so there is nothing to strip. */
	if (debugHandle == NULL)
	{
		return ERROR_BAD_COMPILER_HANDLE;
	}
	return NO_ERROR;
}
