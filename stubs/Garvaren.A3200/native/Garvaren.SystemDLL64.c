/*
 * Garvaren.SystemDLL64.c
 *
 * A PLAIN STAND-IN for the controller's own native library, "Garvaren.SystemDLL64.dll", that part
 * 002 (Garvaren.A3200) calls through the DllImport declarations in src/SystemDLLWrapper/
 * NativeMethods.cs. It is not the real library: it talks to no device, moves nothing and
 * simulates no motion. It defines every entry point declared there, with the C layout of the C#
 * types as they are marshalled, so that the library's own code runs:
 *
 *  - every call returns the no-error ErrorData (code 0, location 0); only a callback or event
 *    wait ends otherwise, with the "wait cancelled" (or "timed out") error the library expects;
 *  - AerSysConnect hands back a handle of its own for each connection (the library connects once
 *    for the controller and once for each of its 32 tasks) and AerSysDisconnect releases it;
 *    AerSysInitialize marks the controller initialized;
 *  - the controller has 32 drives of one axis each (drive i carries axis i, the library reads
 *    every axis number of its 32 from them) and 32 tasks; an axis never named has the name of
 *    the library's default parameter file, "Axis_<number + 1>";
 *  - what is set through the stand-in is kept in a small table and read back: parameters,
 *    global, task, program and stack variables (also through the _PTR_DATA the library parses
 *    from names such as "$global[3]"), virtual I/O, drive outputs, parameter files, registry
 *    values and the machine configuration;
 *  - a command line answers only "$return = <variable or number>" (with that value, else 0) and
 *    sets a variable named as above in "<variable> = <number>"; nothing else is simulated;
 *  - a task program that is run completes at once (task state "Program Complete");
 *  - a data collection has all its allocated points collected, as zeros, as soon as it starts;
 *  - everything else comes back zeroed, or as the caller passed it: status and diagnostics,
 *    versions, calibration, cam and tool tables, firmware and flash operations, fieldbus; the
 *    helpers that answer a value (text, paths, lists) answer 0 or NULL and change nothing.
 *
 * Built with gcc into libGarvaren.SystemDLL64.so (see build.sh); Mono maps "Garvaren.SystemDLL64.dll"
 * to it through the dllmap in Garvaren.A3200.dll.config.
 */

#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

/* ------------------------------------------------------------------------------------------ */
/* Types, as the C# declarations marshal them                                                  */
/* ------------------------------------------------------------------------------------------ */

typedef int32_t BOOL;                   /* a C# bool argument or field: 4 bytes */

typedef struct {                        /* ErrorData */
	int32_t Code;
	int32_t Location;
} ErrorData;

#define NO_ERROR ((ErrorData){ 0, 0 })

typedef int32_t PtrType;                /* SystemDLLWrapper.PtrType: the kinds of variable a _PTR_DATA names */
enum {
	PTR_NULL = 0, APT_GLOBAL_VAR = 2, APT_TASK_VAR = 3, STR_GLOBAL_VAR = 5, STR_TASK_VAR = 6, STR_PROGRAM_VAR = 7,
	DBL_GLOBAL_VAR = 8, DBL_TASK_VAR = 9, DBL_PROGRAM_VAR = 10, DBL_CSPARM_VAR = 11, DBL_APT_TASK_VAR = 15,
	MASK_APT_TASK_VAR = 16, BYTE_BI_VIO = 20, BYTE_BO_VIO = 21, WORD_RI_VIO = 22, WORD_RO_VIO = 23,
	DBL_TASK_INFO_VAR = 34, DBL_TASK_RETURN_VAR = 37, CONST_DWORD = 40
};
typedef int32_t DriveCommunicationType;

/* The structures the stand-in fills, reads or receives by value, with the packing of their
   [StructLayout] */

#pragma pack(push, 8)

typedef struct {                        /* POINT2D */
	double x;
	double y;
} POINT2D;

typedef struct {                        /* tagAERINT_TOOL_TABLE_ENTRY */
	double fCutterRadius, fCutterLength, fCutterWear, fXOffset, fYOffset, fFeedrate, fSpindleSpeed;
	int32_t dwToolNumber;
	int32_t dwUnits;
	BOOL bSpecifyAsDiameter;
	BOOL bToolAvailable;
	char szToolName[32];
} tagAERINT_TOOL_TABLE_ENTRY;

typedef struct {                        /* tagAERINT_SMC_INFO */
	int32_t dwSMCOptions;
	char szSMCArguments[256];
	char szCommServiceArguments[256];
	int32_t dwAutoStart;
	double dResetTimeoutSec;
} tagAERINT_SMC_INFO;

#pragma pack(pop)

#pragma pack(push, 4)

typedef struct {                        /* tagPCICARD_SETUP */
	int32_t dwPCIBusNumber, dwPCIDeviceNumber, dwPCIFunctionNumber, dwPCIDeviceID, dwPCIVendorID;
} tagPCICARD_SETUP;

typedef struct {                        /* tagAERINT_PROGRAM_AUTOMATION_ENTRY */
	int32_t dwTaskMask;
	int32_t dwExecutionType;
	char szProgramFilePath[260];
} tagAERINT_PROGRAM_AUTOMATION_ENTRY;

typedef struct {                        /* tagAERINT_REMOTE_SERVER_SETUP */
	char szRemoteServerIpAddress[256];
	int32_t dwRemoteServerPort;
	BOOL bEnableLocalClient;
	BOOL bEnableLocalServer;
	int32_t dwLocalClientPort, dwLocalServerPort, dwWatchdogTimeoutLocalClient, dwWatchdogTimeoutLocalServer;
	int32_t ulSendReceiveTimeout;
} tagAERINT_REMOTE_SERVER_SETUP;

typedef struct {                        /* _SYS_INIT_INFO */
	BOOL bSmcIsRunning;
	int32_t dwSmcState;
	ErrorData SmcError;
	BOOL bSmcIsInitialized;
} _SYS_INIT_INFO;

#pragma pack(pop)

#pragma pack(push, 2)

typedef struct {                        /* tagAER_DRIVE_INFO */
	int32_t HardwareType, ChannelNumber, NodeID, VersionMajor, VersionMinor, VersionPatch, VersionBuild;
	int32_t NumAxes;
	int32_t AxisMask;
	int32_t IOBoardPresent;
	char DriveTypeName[255];
	int32_t BackplaneSlot, NumChannels, PortNumber;
} tagAER_DRIVE_INFO;

typedef struct {                        /* _ArrayIndexPtr */
	uint8_t ptrType;
	int32_t dwValue;
} _ArrayIndexPtr;

typedef struct {                        /* _PTR_DATA: a variable, by kind, task and subscripts */
	uint8_t ptrType;
	uint8_t typeCast;
	uint8_t taskIndex;
	_ArrayIndexPtr arrayDimension[3];
} _PTR_DATA;

typedef struct {                        /* DATACOLLECTION_STATUS */
	int32_t dwAllocated, dwCollected, dwRetrieved, dwScopeTrigID, dwStatus;
} DATACOLLECTION_STATUS;

typedef struct {                        /* DATACOLLECTION_RECORD */
	int32_t additionalInfo;
	int16_t dataID;
	int16_t index;
} DATACOLLECTION_RECORD;

typedef struct {                        /* AER_ALL_TASK_DATA */
	int32_t dwTaskState, dwTaskMode, dwTaskStatus0, dwTaskStatus1, dwTaskStatus2, dwQueueStatus, dwExecutionMode;
	int32_t dwProgramLineNumber, dwMotionLineNumber;
	double dMFO;
	ErrorData TaskError, TaskWarning;
	char szCurrentPgmPathProgram[256];
	char szCurrentPgmPathMotion[256];
	char szCurrentPgmHandleProgram[260];
	char szCurrentPgmHandleMotion[260];
} AER_ALL_TASK_DATA;

#pragma pack(pop)

#pragma pack(push, 1)

typedef struct {                        /* tagAER_PROG_HANDLE */
	char szName[260];
} tagAER_PROG_HANDLE;

typedef struct {                        /* tagAERINT_REG_DEVICE_INFO */
	char szProductKey[256];
} tagAERINT_REG_DEVICE_INFO;

typedef struct {                        /* tagAERINT_CNC_OI_SETUP */
	char szCustomizableButtonsFile[260];
} tagAERINT_CNC_OI_SETUP;

#pragma pack(pop)

/* The structures the stand-in passes on untouched: only their address is used */

typedef struct AER_COMPILE_ERROR_DATA AER_COMPILE_ERROR_DATA;
typedef struct AER_COMPILE_STATUS_DATA AER_COMPILE_STATUS_DATA;
typedef struct ARC_SPLINE_BUFFER ARC_SPLINE_BUFFER;
typedef struct BEZIER_SETUP BEZIER_SETUP;
typedef struct BEZIER_STATISTICS BEZIER_STATISTICS;
typedef struct BINARY_CALIBRATION_ACTION BINARY_CALIBRATION_ACTION;
typedef struct CANNEDFUNCTION_DATA CANNEDFUNCTION_DATA;
typedef struct CARDLOADER_INFO CARDLOADER_INFO;
typedef struct CURVE CURVE;
typedef struct LOADER_IDENTIFY LOADER_IDENTIFY;
typedef struct _DriveModbusMasterConnectionInfo _DriveModbusMasterConnectionInfo;
typedef struct _FieldbusMapData _FieldbusMapData;
typedef struct _HILSCHER_DEVICE_ENTRY _HILSCHER_DEVICE_ENTRY;
typedef struct _HilscherConnectionInfo _HilscherConnectionInfo;
typedef struct _PCModbusMasterConnectionInfo _PCModbusMasterConnectionInfo;
typedef struct _PCModbusSlaveConnectionInfo _PCModbusSlaveConnectionInfo;
typedef struct _SECURITY_ATTRIBUTES _SECURITY_ATTRIBUTES;
typedef struct _hardwareDevice _hardwareDevice;
typedef struct tagAERINT_REG_ACTIVEOPTIONS tagAERINT_REG_ACTIVEOPTIONS;
typedef struct tagAERINT_REG_WATCHDOG_INFO tagAERINT_REG_WATCHDOG_INFO;
typedef struct tagAERSOFT_SERVERDATA tagAERSOFT_SERVERDATA;
typedef struct tagAER_AXISCAL_STATUS_PACKET tagAER_AXISCAL_STATUS_PACKET;
typedef struct tagAER_AXIS_DATAD tagAER_AXIS_DATAD;
typedef struct tagAER_CAM_GETPOINT tagAER_CAM_GETPOINT;
typedef struct tagAER_CAM_SETPOINT tagAER_CAM_SETPOINT;
typedef struct tagAER_CAM_STATUS_PACKET tagAER_CAM_STATUS_PACKET;
typedef struct tagAER_CODETYPE_COUNT tagAER_CODETYPE_COUNT;
typedef struct tagAER_GDATA_COLLECTION_SCALING_DATA tagAER_GDATA_COLLECTION_SCALING_DATA;
typedef struct tagAER_LASTCMD_INFO tagAER_LASTCMD_INFO;
typedef struct tagAER_PARM_INFO tagAER_PARM_INFO;
typedef struct tagAER_PROG_HEADER tagAER_PROG_HEADER;
typedef struct tagAER_PROG_INFO tagAER_PROG_INFO;
typedef struct tagAER_PROG_LABEL_INFO tagAER_PROG_LABEL_INFO;
typedef struct tagAER_REG_DEVICE_INFO tagAER_REG_DEVICE_INFO;
typedef struct tagAER_TASK_DATA tagAER_TASK_DATA;
typedef struct tagAER_TOOL tagAER_TOOL;
typedef struct tagAER_UTIL_EXTENDEDMEMINFO_PACKET tagAER_UTIL_EXTENDEDMEMINFO_PACKET;
typedef struct tagAXISPOINT tagAXISPOINT;
typedef struct tagAXISPOINT_DATA tagAXISPOINT_DATA;
typedef struct tagCALLBACK_VALUE tagCALLBACK_VALUE;
typedef struct tagCODE_MOTIONELLIPSE tagCODE_MOTIONELLIPSE;
typedef struct tagCOMMSERVICE_CONNECTION_INFO tagCOMMSERVICE_CONNECTION_INFO;
typedef struct tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO;
typedef struct tagCOND_DATA tagCOND_DATA;
typedef struct tagCSPARM tagCSPARM;
typedef struct tagCSPARM_DATA tagCSPARM_DATA;
typedef struct tagDIG_DRIVE_INFO_BLOCK tagDIG_DRIVE_INFO_BLOCK;
typedef struct tagDOUBLE_DATA tagDOUBLE_DATA;
typedef struct tagDWORD_DATA tagDWORD_DATA;
typedef struct tagLINEAR_DATA tagLINEAR_DATA;
typedef struct tagLL_NODE tagLL_NODE;
typedef struct tagMASK_DATA64 tagMASK_DATA64;
typedef struct tagMATHDBL_LIST tagMATHDBL_LIST;
typedef struct tagMATHSTR_LIST tagMATHSTR_LIST;
typedef struct tagMONITOR_DATA tagMONITOR_DATA;
typedef struct tagONGOSUB_DATA tagONGOSUB_DATA;
typedef struct tagSIGNALLOG_CONFIGURATION tagSIGNALLOG_CONFIGURATION;
typedef struct tagSTRING_LITERAL tagSTRING_LITERAL;

/* ------------------------------------------------------------------------------------------ */
/* The controller the stand-in reports                                                         */
/* ------------------------------------------------------------------------------------------ */

#define AXIS_COUNT      32              /* drives, one axis each: drive i carries axis i */
#define AXIS_MASK       0xFFFFFFFFu     /* axes 0 to AXIS_COUNT - 1 */
#define TASK_COUNT      32              /* TaskId: the library task 0 and the user tasks */

/* Parameter numbers and contexts, as the library's parameter information names them */
enum { ContextAxis = 0, ContextTask = 1, ContextSystem = 2 };
#define PARM_AXIS_NAME  282             /* AxisName (axis), a string */

enum { SYSTEM_INITIALIZED = 0, SYSTEM_NOT_INITIALIZED = 1 };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialized;                 /* set by AerSysInitialize, kept while the library is loaded */

/* The table of values set through the stand-in: a key and the bytes last set under it */
#include "../../common/value_table.h"

static void put_double(const char *key, double value)
{
	put(key, &value, sizeof(value));
}

static double get_double(const char *key)
{
	double value = 0;
	get(key, &value, sizeof(value));
	return value;
}

static void put_string(const char *key, const char *text)
{
	put(key, text != NULL ? text : "", text != NULL ? strlen(text) + 1 : 1);
}

/* Reads a string set under key into buffer (capacity bytes); 0 when nothing was set. */
static int get_string(const char *key, char *buffer, size_t capacity)
{
	if (buffer == NULL || capacity == 0)
		return 0;
	buffer[0] = '\0';
	int found = get(key, buffer, capacity);
	buffer[capacity - 1] = '\0';
	return found;
}

static void copy_text(char *buffer, size_t capacity, const char *text)
{
	if (buffer == NULL || capacity == 0)
		return;
	snprintf(buffer, capacity, "%s", text != NULL ? text : "");
}

#define KEY(name, ...) char name[320]; snprintf(name, sizeof(name), __VA_ARGS__)

/* ------------------------------------------------------------------------------------------ */
/* Tasks: the state of each and the program associated with it                                */
/* ------------------------------------------------------------------------------------------ */

enum { TaskIdle = 2, TaskProgramReady = 3, TaskProgramComplete = 7 };  /* Tasks.TaskState */

static int32_t task_state(int32_t task)
{
	KEY(key, "task %d/state", task);
	int32_t state = TaskIdle;
	get(key, &state, sizeof(state));
	return state;
}

static void set_task_state(int32_t task, int32_t state)
{
	KEY(key, "task %d/state", task);
	put(key, &state, sizeof(state));
}

/* The program associated with the task ("" for none). */
static void task_program(int32_t task, char *buffer, int32_t capacity)
{
	KEY(key, "task %d/program", task);
	get_string(key, buffer, capacity > 0 ? (size_t)capacity : 0);
}

/* Associates the program with the task, ready to run; an empty name leaves the task idle. */
static void associate_program(int32_t task, const char *program)
{
	KEY(key, "task %d/program", task);
	put_string(key, program);
	set_task_state(task, program != NULL && *program != '\0' ? TaskProgramReady : TaskIdle);
}

/* A program that runs completes at once: nothing moves. */
static void run_program(int32_t task)
{
	char program[260];
	task_program(task, program, sizeof(program));
	if (program[0] != '\0')
		set_task_state(task, TaskProgramComplete);
}

/* ------------------------------------------------------------------------------------------ */
/* Handles                                                                                     */
/* ------------------------------------------------------------------------------------------ */

/* A controller, compiler, machine configuration or other handle: a block the caller holds until it
   hands it back. A callback or event wait on a controller handle blocks until it is cancelled. */
typedef struct {
	char prefix[48];                /* key prefix of the values kept for this handle */
	int cancelled;                  /* a cancel not yet taken by a wait */
	int waiting;                    /* waits blocked on this handle */
	int closed;
} Handle;

static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;

static Handle *handle_new(const char *kind)
{
	static unsigned long next;
	Handle *handle = calloc(1, sizeof(Handle));
	pthread_mutex_lock(&lock);
	snprintf(handle->prefix, sizeof(handle->prefix), "%s %lu/", kind, ++next);
	pthread_mutex_unlock(&lock);
	return handle;
}

/* Wakes the waits on the handle and frees it once they have left. */
static void handle_free(void *handle)
{
	Handle *h = handle;
	if (h == NULL)
		return;
	pthread_mutex_lock(&lock);
	h->closed = 1;
	pthread_cond_broadcast(&changed);
	while (h->waiting > 0)
		pthread_cond_wait(&changed, &lock);
	pthread_mutex_unlock(&lock);
	forget(h->prefix);
	free(h);
}

/* Blocks until the handle's wait is cancelled or it is closed (0), or timeoutMsec passes (1); a
   negative timeout waits for ever. A released handle (null) has nothing to wait for. */
static int handle_wait(void *handle, int32_t timeoutMsec)
{
	Handle *h = handle;
	if (h == NULL)
		return 0;
	struct timespec until;
	clock_gettime(CLOCK_REALTIME, &until);
	until.tv_sec += timeoutMsec / 1000;
	until.tv_nsec += (long)(timeoutMsec % 1000) * 1000000L;
	if (until.tv_nsec >= 1000000000L) {
		until.tv_sec++;
		until.tv_nsec -= 1000000000L;
	}
	int timedOut = 0;
	pthread_mutex_lock(&lock);
	h->waiting++;
	while (!h->cancelled && !h->closed && !timedOut) {
		if (timeoutMsec < 0)
			pthread_cond_wait(&changed, &lock);
		else
			timedOut = pthread_cond_timedwait(&changed, &lock, &until) == ETIMEDOUT;
	}
	h->cancelled = 0;
	h->waiting--;
	pthread_cond_broadcast(&changed);
	pthread_mutex_unlock(&lock);
	return timedOut;
}

static void handle_cancel(void *handle)
{
	if (handle == NULL)
		return;
	pthread_mutex_lock(&lock);
	((Handle *)handle)->cancelled = 1;
	pthread_cond_broadcast(&changed);
	pthread_mutex_unlock(&lock);
}

/* ------------------------------------------------------------------------------------------ */
/* Connection, initialization and the server                                                  */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerEncodePassword(char *iv_pInputString, int32_t *pdwEncodedOutput)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIntCommServiceGetConnectionInfo(void *hAerCtrl,
	tagCOMMSERVICE_CONNECTION_INFO *pConnectionInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIntCommServiceGetRegisteredInterruptCount(void *hAerCtrl, int32_t dwIntType,
	int32_t dwIntId, int32_t dwIntTask, int32_t *pdwCount)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIntCommServiceGetRegisteredInterruptInfo(void *hAerCtrl, int32_t dwIntType,
	int32_t dwIntId, int32_t dwIntTask, tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO *pInterruptInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIntCommServiceIsConnected(void *hAerCtrl, BOOL *pbIsConnected)
{
	*pbIsConnected = 1;
	return NO_ERROR;
}

EXPORT ErrorData AerSetClientType(void *hAerCtrl, int32_t dwClientType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysAbortAndDisableAllAxes(void *hAerCtrl)
{
	return NO_ERROR;
}

/* Every connection gets a handle of its own (the library connects once for the controller and
   once for each task); AerSysDisconnect releases it. */
EXPORT ErrorData AerSysConnect(void **phAerCtrl, int32_t *pdwConfigMode)
{
	*phAerCtrl = handle_new("controller");
	*pdwConfigMode = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerSysConnectSimple(void **phAerCtrl, int32_t *pdwConfigMode)
{
	return AerSysConnect(phAerCtrl, pdwConfigMode);
}

EXPORT ErrorData AerSysDisableAll(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysDisconnect(void *hAerCtrl)
{
	handle_free(hAerCtrl);
	return NO_ERROR;
}

EXPORT ErrorData AerSysDisconnectSimple(void *hAerCtrl)
{
	return AerSysDisconnect(hAerCtrl);
}

EXPORT ErrorData AerSysDoProgramAutomation(void *hAerCtrl, char *pszFileWithError)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysDrvGetTimeOut(void *hAerCtrl, int32_t *pdwTimeOut)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysDrvSetTimeOut(void *hAerCtrl, int32_t dwTimeOut)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysFullResetUnLockedWait(void)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysGetActiveFeatures(void *hAerCtrl, int32_t *pdwActiveFeatureMask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysGetDeviceID(void *hAerCtrl, int32_t *pdwDeviceID, int32_t *pdwCard)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysGetStoredCompilerHandle(void *hAerCtrl, void **phCompiler)
{
	*phCompiler = NULL;
	return NO_ERROR;
}

/* The controller is initialized from then on; there is no configuration to report on. */
EXPORT ErrorData AerSysInitialize(void *hAerCtrl, const char *pszFile, BOOL bResetFieldbus,
	int32_t *pdwInitErrorState, ErrorData *peRcWarning, char *pszErrorInfo)
{
	pthread_mutex_lock(&lock);
	initialized = 1;
	pthread_mutex_unlock(&lock);
	*pdwInitErrorState = 0;         /* ERROR_STATE_NO_ERROR */
	*peRcWarning = NO_ERROR;
	copy_text(pszErrorInfo, 1, "");
	return NO_ERROR;
}

EXPORT ErrorData AerSysIsSystemInitialized(int32_t *pdwInitialized)
{
	pthread_mutex_lock(&lock);
	*pdwInitialized = initialized ? SYSTEM_INITIALIZED : SYSTEM_NOT_INITIALIZED;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorData AerSysReset(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerGetData(void *hAerCtrl, tagAERSOFT_SERVERDATA *pServerData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerGetDataEx(void *hAerCtrl, ErrorData *dwErr, ErrorData *dwWarn)
{
	*dwErr = NO_ERROR;
	*dwWarn = NO_ERROR;
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerIsInitialized(void *hAerCtrl, _SYS_INIT_INFO *pSysInitInfo)
{
	pthread_mutex_lock(&lock);
	pSysInitInfo->bSmcIsRunning = 1;
	pSysInitInfo->dwSmcState = 0;
	pSysInitInfo->SmcError = NO_ERROR;
	pSysInitInfo->bSmcIsInitialized = initialized;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT BOOL AerSysServerIsOpen(void *hAerCtrl)
{
	return 1;
}

EXPORT ErrorData AerSysServerKill(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerResetData(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerSetErrorLogMode(void *hAerCtrl, int32_t dwErrLogMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerStart(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysServerStartAsyncOnly(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSetDemoMode(void *hAerCtrl, int32_t dwDemoCode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSetFullResetComplete(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSetPassword(void *hAerCtrl, const char *pszPasswordOld, const char *pszPasswordNew)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysStop(void *hAerCtrl, BOOL bStopFieldbus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysTaskErrorClear(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysTestDriverCommun(void *hAerCtrl, int32_t dwTranLen, int32_t dwRecvLen, BOOL bDoAxes,
	BOOL bCheckResults)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysTestDriverCommun2(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysTestGetOHCIRegister(void *hAerCtrl, int32_t dwNum, int32_t *dwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerWindowsShutdownNotify(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT int32_t getMaxRecvSizeAllowed(void *hAerCtrl)
{
	return 0;
}

EXPORT int32_t getMaxXmitSizeAllowed(void *hAerCtrl)
{
	return 0;
}

/* ------------------------------------------------------------------------------------------ */
/* Information                                                                                */
/* ------------------------------------------------------------------------------------------ */

/* Drive i carries one axis, axis i. */
EXPORT ErrorData AerInfoGetDriveInfo(void *hAerCtrl, int32_t driveNumber, tagAER_DRIVE_INFO *pDriveInfo)
{
	memset(pDriveInfo, 0, sizeof(*pDriveInfo));
	if (driveNumber >= 0 && driveNumber < AXIS_COUNT) {
		pDriveInfo->ChannelNumber = driveNumber;
		pDriveInfo->NodeID = driveNumber;
		pDriveInfo->NumAxes = 1;
		pDriveInfo->AxisMask = (int32_t)(1u << driveNumber);
		pDriveInfo->NumChannels = 1;
	}
	return NO_ERROR;
}

EXPORT void AerInfoGetDriveNameByType(int32_t dwDriveType, char *pszDriveName)
{
}

EXPORT ErrorData AerInfoGetDriveVersion(void *hAerCtrl, int32_t iAxis, int32_t *pdwHardwareType,
	int32_t *pdwMajorVersion, int32_t *pdwMinorVersion, int32_t *pdwPatchVersion, int32_t *pdwBuildVersion,
	int32_t *pdwFPGAVersion)
{
	return NO_ERROR;
}

EXPORT ErrorData AerInfoGetLibVersionString(void *hAerCtrl, char *pszVersion)
{
	return NO_ERROR;
}

EXPORT ErrorData AerInfoGetNumberDrives(void *hAerCtrl, int32_t *pNumDrives)
{
	*pNumDrives = AXIS_COUNT;
	return NO_ERROR;
}

EXPORT ErrorData AerInfoGetSMCVersionEx(void *hAerCtrl, int32_t *pdwMajor, int32_t *pdwMinor,
	int32_t *pdwPatch, int32_t *pdwBuild)
{
	return NO_ERROR;
}

EXPORT ErrorData AerInfoGetSMCVersionString(void *hAerCtrl, char *pszVersion)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAliveMask(void *hAerCtrl, int32_t *pMask)
{
	*pMask = (int32_t)AXIS_MASK;
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetDriveCommunicationType(void *hAerCtrl,
	DriveCommunicationType *pDriveCommunicationType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetDriveInfoBlock(void *hAerCtrl, int32_t dwDriveInfoBlockNum, int32_t iAxis,
	tagDIG_DRIVE_INFO_BLOCK *pInfoBlock)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetDriveInfoBlockEx(void *hAerCtrl, int32_t dwDriveInfoBlockNum, int32_t iAxis,
	int32_t *pdwOne, int32_t *pdwTwo, int32_t *pdwThree, int32_t *pdwFour)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetDriveInfoItem(void *hAerCtrl, int32_t iAxis, int32_t dwItemCode,
	int32_t dwAdditionalData, double *pdItemValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetDriveInfoItems(void *hAerCtrl, int32_t mAxes, int32_t dwItemCode,
	int32_t dwAdditionalData, double *pdItemValues)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetNumAliveNodes(void *hAerCtrl, int32_t *pdwNum)
{
	*pdwNum = AXIS_COUNT;
	return NO_ERROR;
}

EXPORT ErrorData AerStatusUpdateStaticDriveInfo(void *hAerCtrl)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Parameters                                                                                 */
/* ------------------------------------------------------------------------------------------ */

static void set_parameter(int32_t type, int32_t index, int32_t number, double value)
{
	KEY(key, "parameter/%d/%d/%d", type, index, number);
	put_double(key, value);
}

static double parameter(int32_t type, int32_t index, int32_t number)
{
	KEY(key, "parameter/%d/%d/%d", type, index, number);
	return get_double(key);
}

EXPORT ErrorData AerParmCheckParameterFileAccess(const char *pszParameterFilePath)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmDownloadFileAll(void *hAerCtrl, const char *pszFile, int32_t dwAxisMask,
	int32_t dwTaskMask, int32_t *pdwParmType, int32_t *plParmNum, int32_t *plParmIndex,
	BOOL bReportErrorWhenParmNotFound)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmDownloadStartEnd(void *hAerCtrl, int32_t dwSubcode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmFileRetrieveFromController(void *hAerCtrl, void *hXmlDoc, int32_t axisMask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmGetInfo(int32_t dwParmType, int32_t dwParm, tagAER_PARM_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmGetValue(void *hAerCtrl, int32_t dwParmType, int32_t dwIndex, int32_t dwParm,
	double *pdValue)
{
	*pdValue = parameter(dwParmType, dwIndex, dwParm);
	return NO_ERROR;
}

EXPORT ErrorData AerParmGetValueFromDrive(void *hAerCtrl, int32_t dwParmType, int32_t dwIndex, int32_t dwParm,
	double *pdValue)
{
	*pdValue = parameter(dwParmType, dwIndex, dwParm);
	return NO_ERROR;
}

/* An axis that was never named has the name of the default parameter file, "Axis_<number + 1>". */
EXPORT ErrorData AerParmGetValueString(void *hAerCtrl, int32_t dwParmType, int32_t dwIndex, int32_t dwParm,
	uint8_t *argument5, int32_t ulValueBytes)
{
	KEY(key, "string parameter/%d/%d/%d", dwParmType, dwIndex, dwParm);
	size_t capacity = ulValueBytes > 0 ? (size_t)ulValueBytes : 0;
	if (!get_string(key, (char *)argument5, capacity) && dwParmType == ContextAxis && dwParm == PARM_AXIS_NAME) {
		char name[24];
		snprintf(name, sizeof(name), "Axis_%d", dwIndex + 1);
		copy_text((char *)argument5, capacity, name);
	}
	return NO_ERROR;
}

/* One value per axis of the mask, in axis order. */
EXPORT ErrorData AerParmMSetValue(void *hAerCtrl, int32_t dwParmType, int32_t dwMask, int32_t dwParm,
	double *pdValues, int32_t *pdwIndexOfFirstError)
{
	for (int axis = 0, i = 0; axis < AXIS_COUNT; axis++)
		if ((uint32_t)dwMask & (1u << axis))
			set_parameter(dwParmType, axis, dwParm, pdValues[i++]);
	*pdwIndexOfFirstError = -1;
	return NO_ERROR;
}

EXPORT ErrorData AerParmSetSafetyAbortDecelRate(void *hAerCtrl, int32_t iAxis, double dAbortDecelRate)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmSetSafetyFaultMasks(void *hAerCtrl, int32_t iAxis, int32_t dwMode,
	int32_t dwFaultMask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParmSetValue(void *hAerCtrl, int32_t dwParmType, int32_t dwIndex, int32_t dwParm,
	double dValue)
{
	set_parameter(dwParmType, dwIndex, dwParm, dValue);
	return NO_ERROR;
}

EXPORT ErrorData AerParmSetValueString(void *hAerCtrl, int32_t dwParmType, int32_t dwIndex, int32_t dwParm,
	const char *pszValue, int32_t ulValueBytes)
{
	KEY(key, "string parameter/%d/%d/%d", dwParmType, dwIndex, dwParm);
	put_string(key, pszValue);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Parameter files                                                                            */
/* ------------------------------------------------------------------------------------------ */

/* A parameter file is a handle whose values are kept under its key prefix (a null handle stands for
   a document of its own). */
static const char *document(void *handle)
{
	return handle != NULL ? ((Handle *)handle)->prefix : "parameter file 0/";
}

EXPORT ErrorData AerParameterFileClose(void *hXmlDoc)
{
	handle_free(hXmlDoc);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileGetAxisMask(void *hXmlDoc, int32_t *axisMask)
{
	KEY(key, "%saxis mask", document(hXmlDoc));
	*axisMask = 0;
	get(key, axisMask, sizeof(*axisMask));
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileGetData(void *hXmlDoc, const char *section, char *data, int32_t dataSize)
{
	KEY(key, "%sdata", document(hXmlDoc));
	get_string(key, data, dataSize > 0 ? (size_t)dataSize : 0);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileGetDefaults(void **hXmlDoc)
{
	*hXmlDoc = handle_new("parameter file");
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileGetValue(void *hXmlDoc, int32_t parameterID, int32_t index, double *value)
{
	KEY(key, "%svalue/%d/%d", document(hXmlDoc), parameterID, index);
	*value = get_double(key);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileGetValueString(void *hXmlDoc, int32_t parameterID, int32_t index,
	char *value, int32_t valueSize)
{
	KEY(key, "%sstring/%d/%d", document(hXmlDoc), parameterID, index);
	get_string(key, value, valueSize > 0 ? (size_t)valueSize : 0);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileOpen(const char *fileName, void **hXmlDoc)
{
	*hXmlDoc = handle_new("parameter file");
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileSave(void *hXmlDoc, const char *fileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileSetAxisMask(void *hXmlDoc, int32_t axisMask)
{
	KEY(key, "%saxis mask", document(hXmlDoc));
	put(key, &axisMask, sizeof(axisMask));
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileSetData(void *hXmlDoc, const char *data)
{
	KEY(key, "%sdata", document(hXmlDoc));
	put_string(key, data);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileSetValue(void *hXmldDoc, int32_t parameterID, int32_t index, double value)
{
	KEY(key, "%svalue/%d/%d", document(hXmldDoc), parameterID, index);
	put_double(key, value);
	return NO_ERROR;
}

EXPORT ErrorData AerParameterFileSetValueString(void *hXmlDoc, int32_t parameterID, int32_t index,
	char *value)
{
	KEY(key, "%sstring/%d/%d", document(hXmlDoc), parameterID, index);
	put_string(key, value);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Status                                                                                     */
/* ------------------------------------------------------------------------------------------ */

#define ITEM_TASK_STATE 146             /* TaskDataSignal.TaskState: the task numbered by the item's index */

/* Nothing moves, so every status item reads zero but a task's state. */
static double status_item(int16_t index, int16_t code)
{
	return code == ITEM_TASK_STATE ? task_state(index) : 0;
}

EXPORT ErrorData AerDrvClearLastCmdErr(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerDrvGetLastCmd(void *hAerCtrl, tagAER_LASTCMD_INFO *pLastCmd)
{
	return NO_ERROR;
}

EXPORT ErrorData AerDrvGetLastCmdErr(void *hAerCtrl, tagAER_LASTCMD_INFO *pLastCmdErr)
{
	return NO_ERROR;
}

/* One entry for each task. */
EXPORT ErrorData AerStatusGetAllTaskStatus(void *hAerCtrl, AER_ALL_TASK_DATA *pData)
{
	for (int32_t task = 0; task < TASK_COUNT; task++) {
		memset(&pData[task], 0, sizeof(pData[task]));
		pData[task].dwTaskState = task_state(task);
		task_program(task, pData[task].szCurrentPgmPathProgram, sizeof(pData[task].szCurrentPgmPathProgram));
	}
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAmpPeakRating(void *hAerCtrl, int32_t iAxis, float *pdwPeakRating)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAxisInfoD(void *hAerCtrl, int32_t mAxis, tagAER_AXIS_DATAD *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAxisInfoIOEx(void *hAerCtrl, int32_t mAxis, double *pdAnalogIn0,
	double *pdAnalogIn1, int32_t *pdwDigitalIn, int32_t *pdwDigitalOut)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAxisInfoPosition(void *hAerCtrl, int32_t mAxis, int32_t dwUnits,
	double *pdPosition, double *pdPositionCmd, double *pdPositionCal, double *pdAuxEncoderPos,
	double *pdAvgVelocity, double *pdPosProgCmdUserUnits, double *pdFixtureOffsetUserUnits,
	double *pdTargetPosUserUnits, double *pdAvgVelocityUserUnits)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAxisInfoStatus(void *hAerCtrl, int32_t mAxis, int32_t *pdwDriveStatus,
	int32_t *pdwAxisStatus, int32_t *pdwFault)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetAxisServoRate(void *hAerCtrl, int32_t iAxis, int32_t *pdwServoRate)
{
	return NO_ERROR;
}

EXPORT int32_t AerStatusGetDriveCmdPend(void *hAerCtrl, int32_t iAxis)
{
	return 0;
}

EXPORT ErrorData AerStatusGetItem(void *hAerCtrl, int16_t wAxis, int16_t wItemCode, int32_t dwItemExtra,
	double *pdItemValue)
{
	*pdItemValue = status_item(wAxis, wItemCode);
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetItems(void *hAerCtrl, int32_t nItems, int16_t *wItemAxes, int16_t *wItemCodes,
	int32_t *dwItemExtras, double *dItemValues)
{
	for (int32_t i = 0; i < nItems; i++)
		dItemValues[i] = status_item(wItemAxes[i], wItemCodes[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetProgAssociated(void *hAerCtrl, int32_t iTask, char *pszFileName,
	int32_t ulFileNameBytes, char *pszFilePath, int32_t ulFilePathBytes)
{
	task_program(iTask, pszFileName, ulFileNameBytes);
	task_program(iTask, pszFilePath, ulFilePathBytes);
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetProgRunning(void *hAerCtrl, int32_t iTask, char *pszName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetStatusWord(void *hAerCtrl, int32_t iAxis, int32_t dwStatusWord,
	int32_t *pdwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetStopWatchData(void *hAerCtrl, int32_t *pdwLast, int32_t *pdwMax, int32_t *pdwMin,
	int32_t *pdwAvg)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetTaskInfo(void *hAerCtrl, int32_t mTask, tagAER_TASK_DATA *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetTaskInfoEx(void *hAerCtrl, int32_t mTask, int32_t *pdwStatus,
	int32_t *pdwStatus2, int32_t *pdwStatus3, int32_t *pdwMode, ErrorData *pFault, ErrorData *pdwWarning)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetTaskInfoInternal(void *hAerCtrl, int32_t dwMask, tagAER_TASK_DATA *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetTaskInfoProgram(void *hAerCtrl, int32_t mTask, int32_t *pdwCallStackDepth,
	int32_t *pdwCurrentProgNumber, int32_t *pdwCurrentLine960, int32_t *pdwCurrentLineUser,
	int32_t *pdwCurrentPriorityLevel)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetTaskInfoStatus(void *hAerCtrl, int32_t mTask, int32_t *pdwTaskStatus0,
	int32_t *pdwTaskStatus1, int32_t *pdwTaskStatus2, int32_t *pdwTaskMode, int32_t *pdwTaskState,
	ErrorData *pFault, ErrorData *pdwWarning)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetVariableSignalData(void *hAerCtrl, const char *pszVariableName, int32_t iTask,
	int16_t *pwSignal, int16_t *pwIndex, int32_t *pdwArgument, _PTR_DATA *pVarInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusGetVariablesSignalData(void *hAerCtrl, const char *pszVariableNames,
	int32_t dwVariableNamesCount, int32_t *iTasks, int16_t *pwSignals, int16_t *pwIndexes, int32_t *pdwArguments,
	_PTR_DATA *pVarInfos)
{
	return NO_ERROR;
}

EXPORT ErrorData AerStatusTestGetItemsMax(void *hAerCtrl)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Variables and pointers                                                                     */
/* ------------------------------------------------------------------------------------------ */

/* A variable's value is kept under its kind, task and number; the global kinds have no task. */
static int task_kind(int kind)
{
	return kind == APT_TASK_VAR || kind == STR_TASK_VAR || kind == STR_PROGRAM_VAR || kind == DBL_TASK_VAR ||
		kind == DBL_PROGRAM_VAR || kind == DBL_CSPARM_VAR || kind == DBL_APT_TASK_VAR ||
		kind == MASK_APT_TASK_VAR || kind == DBL_TASK_INFO_VAR || kind == DBL_TASK_RETURN_VAR;
}

static int string_kind(int kind)
{
	return kind == STR_GLOBAL_VAR || kind == STR_TASK_VAR || kind == STR_PROGRAM_VAR;
}

#define VARIABLE_KEY(name, kind, task, number) \
	KEY(name, "variable/%d/%d/%d", kind, task_kind(kind) ? (task) : 0, number)

static void set_variable(int kind, int task, int number, double value)
{
	VARIABLE_KEY(key, kind, task, number);
	put_double(key, value);
}

static double variable(int kind, int task, int number)
{
	VARIABLE_KEY(key, kind, task, number);
	return get_double(key);
}

static void set_string_variable(int kind, int task, int number, const char *text)
{
	VARIABLE_KEY(key, kind, task, number);
	put_string(key, text);
}

static void string_variable(int kind, int task, int number, char *buffer, int32_t capacity)
{
	VARIABLE_KEY(key, kind, task, number);
	get_string(key, buffer, capacity > 0 ? (size_t)capacity : 0);
}

/* The kind, task and number a _PTR_DATA names: its first subscript is the number. */
#define PTR_KIND(ptr) ((ptr)->ptrType)
#define PTR_TASK(ptr) ((ptr)->taskIndex)
#define PTR_NUMBER(ptr) ((ptr)->arrayDimension[0].dwValue)

/* The variables the library names by text: "$<array>[<number>]" of these arrays. Any other name
   names no variable (kind PTR_NULL). */
static const struct {
	const char *array;
	int kind;
} variable_arrays[] = {
	{ "global", DBL_GLOBAL_VAR }, { "strglob", STR_GLOBAL_VAR }, { "task", DBL_TASK_VAR },
	{ "strtask", STR_TASK_VAR }, { "BI", BYTE_BI_VIO }, { "BO", BYTE_BO_VIO }, { "RI", WORD_RI_VIO },
	{ "RO", WORD_RO_VIO },
};

static void parse_variable(const char *name, size_t length, _PTR_DATA *info)
{
	memset(info, 0, sizeof(*info));
	const char *bracket = memchr(name, '[', length);
	if (length < 4 || name[0] != '$' || bracket == NULL || name[length - 1] != ']')
		return;
	char *end;
	long number = strtol(bracket + 1, &end, 10);
	if (end != name + length - 1 || end == bracket + 1 || number < 0)
		return;
	for (size_t i = 0; i < sizeof(variable_arrays) / sizeof(variable_arrays[0]); i++) {
		const char *array = variable_arrays[i].array;
		if (strlen(array) == (size_t)(bracket - name - 1) && strncasecmp(name + 1, array, strlen(array)) == 0) {
			info->ptrType = (uint8_t)variable_arrays[i].kind;
			info->arrayDimension[0].ptrType = CONST_DWORD;
			info->arrayDimension[0].dwValue = (int32_t)number;
		}
	}
}

EXPORT ErrorData AerDataAddPtrAxisIndex(_PTR_DATA *pPtr, int32_t iAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerDataAddPtrCSParmIndex(_PTR_DATA *pPtr, int32_t iCSParm)
{
	return NO_ERROR;
}

EXPORT ErrorData AerDataAddPtrTask(_PTR_DATA *pPtr, int32_t iTask)
{
	pPtr->taskIndex = (uint8_t)iTask;
	return NO_ERROR;
}

EXPORT ErrorData AerDataSetPtr(_PTR_DATA *pPtr, PtrType dwType, int32_t dwNum)
{
	memset(pPtr, 0, sizeof(*pPtr));
	pPtr->ptrType = (uint8_t)dwType;
	pPtr->arrayDimension[0].ptrType = CONST_DWORD;
	pPtr->arrayDimension[0].dwValue = dwNum;
	return NO_ERROR;
}

EXPORT ErrorData aerPtrAPtGetValue(void *hAerCtrl, _PTR_DATA *pPtr, tagAXISPOINT *pPoint)
{
	return NO_ERROR;
}

EXPORT ErrorData aerPtrAPtSetValue(void *hAerCtrl, _PTR_DATA *pPtr, tagAXISPOINT *pPoint)
{
	return NO_ERROR;
}

EXPORT ErrorData aerPtrCSPGetValue(void *hAerCtrl, _PTR_DATA *pPtr, tagCSPARM *pCSParm)
{
	return NO_ERROR;
}

EXPORT ErrorData aerPtrCSPSetValue(void *hAerCtrl, _PTR_DATA *pPtr, tagCSPARM *pCSParm)
{
	return NO_ERROR;
}

EXPORT ErrorData aerPtrDblGetValue(void *hAerCtrl, _PTR_DATA *pPtr, double *pfdValue)
{
	*pfdValue = variable(PTR_KIND(pPtr), PTR_TASK(pPtr), PTR_NUMBER(pPtr));
	return NO_ERROR;
}

EXPORT ErrorData aerPtrDblSetValue(void *hAerCtrl, _PTR_DATA *pPtr, double fdValue)
{
	set_variable(PTR_KIND(pPtr), PTR_TASK(pPtr), PTR_NUMBER(pPtr), fdValue);
	return NO_ERROR;
}

EXPORT ErrorData aerPtrDblSetValueWithOffset(void *hAerCtrl, _PTR_DATA *pPtr, double fdValue, int32_t offset)
{
	set_variable(PTR_KIND(pPtr), PTR_TASK(pPtr), PTR_NUMBER(pPtr) + offset, fdValue);
	return NO_ERROR;
}

/* A pointer is valid when it names a kind of variable. */
EXPORT ErrorData aerPtrIsValid(void *hAerCtrl, _PTR_DATA *pPtr, BOOL *isValid)
{
	*isValid = PTR_KIND(pPtr) != PTR_NULL;
	return NO_ERROR;
}

EXPORT ErrorData aerPtrStrGetValue(void *hAerCtrl, _PTR_DATA *pPtr, tagSTRING_LITERAL *pStringLiteral)
{
	return NO_ERROR;
}

EXPORT ErrorData aerPtrStrGetValueBuffer(void *hAerCtrl, _PTR_DATA *pPtr, uint8_t *argument3,
	int32_t dwStrLen)
{
	string_variable(PTR_KIND(pPtr), PTR_TASK(pPtr), PTR_NUMBER(pPtr), (char *)argument3, dwStrLen);
	return NO_ERROR;
}

EXPORT ErrorData aerPtrStrSetValue(void *hAerCtrl, _PTR_DATA *pPtr, const char *pStringLiteral)
{
	set_string_variable(PTR_KIND(pPtr), PTR_TASK(pPtr), PTR_NUMBER(pPtr), pStringLiteral);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGetDoubleArray(void *hAerCtrl, PtrType ptrType, int32_t iTask, int32_t dwStart,
	double *pdArray, int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		pdArray[i] = variable(ptrType, iTask, dwStart + i);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalGetAPt(void *hAerCtrl, int32_t dwNum, int32_t *pAxisMask, double *pfdValues)
{
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalGetDouble(void *hAerCtrl, int32_t dwNum, double *pfdValue)
{
	*pfdValue = variable(DBL_GLOBAL_VAR, 0, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalGetDoubleArray(void *hAerCtrl, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		pdArray[i] = variable(DBL_GLOBAL_VAR, 0, dwStart + i);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalGetString(void *hAerCtrl, int32_t dwNum, uint8_t *argument3, int32_t dwStrLen)
{
	string_variable(STR_GLOBAL_VAR, 0, dwNum, (char *)argument3, dwStrLen);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalSetAPt(void *hAerCtrl, int32_t dwNum, int32_t axisMask, double *pfdValues)
{
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalSetDouble(void *hAerCtrl, int32_t dwNum, double fdValue)
{
	set_variable(DBL_GLOBAL_VAR, 0, dwNum, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalSetDoubleArray(void *hAerCtrl, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		set_variable(DBL_GLOBAL_VAR, 0, dwStart + i, pdArray[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerVarGlobalSetString(void *hAerCtrl, int32_t dwNum, uint8_t *argument3)
{
	set_string_variable(STR_GLOBAL_VAR, 0, dwNum, (const char *)argument3);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramGetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double *pfdValue)
{
	*pfdValue = variable(DBL_PROGRAM_VAR, iTask, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramGetDoubleArray(void *hAerCtrl, int32_t iTask, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		pdArray[i] = variable(DBL_PROGRAM_VAR, iTask, dwStart + i);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramGetString(void *hAerCtrl, int32_t iTask, int32_t dwNum, uint8_t *argument4,
	int32_t dwStrLen)
{
	string_variable(STR_PROGRAM_VAR, iTask, dwNum, (char *)argument4, dwStrLen);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramSetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double fdValue)
{
	set_variable(DBL_PROGRAM_VAR, iTask, dwNum, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramSetDoubleArray(void *hAerCtrl, int32_t iTask, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		set_variable(DBL_PROGRAM_VAR, iTask, dwStart + i, pdArray[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerVarProgramSetString(void *hAerCtrl, int32_t iTask, int32_t dwNum, uint8_t *argument4)
{
	set_string_variable(STR_PROGRAM_VAR, iTask, dwNum, (const char *)argument4);
	return NO_ERROR;
}

EXPORT ErrorData AerVarSetDoubleArray(void *hAerCtrl, PtrType ptrType, int32_t iTask, int32_t dwStart,
	double *pdArray, int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		set_variable(ptrType, iTask, dwStart + i, pdArray[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerVarStackGetDouble(void *hAerCtrl, int32_t iTask, int32_t iCSParm, double *pfdValue)
{
	*pfdValue = variable(DBL_CSPARM_VAR, iTask, iCSParm);
	return NO_ERROR;
}

EXPORT ErrorData AerVarStackGetDoubleExists(void *hAerCtrl, int32_t iTask, int32_t iCSParm, BOOL *pbExists)
{
	*pbExists = 1;
	return NO_ERROR;
}

EXPORT ErrorData AerVarStackSetDouble(void *hAerCtrl, int32_t iTask, int32_t iCSParm, double fdValue)
{
	set_variable(DBL_CSPARM_VAR, iTask, iCSParm, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskGetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double *pfdValue)
{
	*pfdValue = variable(DBL_TASK_VAR, iTask, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskGetDoubleArray(void *hAerCtrl, int32_t iTask, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		pdArray[i] = variable(DBL_TASK_VAR, iTask, dwStart + i);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskGetString(void *hAerCtrl, int32_t iTask, int32_t dwNum, uint8_t *argument4,
	int32_t dwStrLen)
{
	string_variable(STR_TASK_VAR, iTask, dwNum, (char *)argument4, dwStrLen);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskInfoGetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double *pfdValue)
{
	*pfdValue = variable(DBL_TASK_INFO_VAR, iTask, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskInfoSetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double fdValue)
{
	set_variable(DBL_TASK_INFO_VAR, iTask, dwNum, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskReturnGetDouble(void *hAerCtrl, int32_t iTask, double *pfdValue)
{
	*pfdValue = variable(DBL_TASK_RETURN_VAR, iTask, 0);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskReturnSetDouble(void *hAerCtrl, int32_t iTask, double fdValue)
{
	set_variable(DBL_TASK_RETURN_VAR, iTask, 0, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskSetDouble(void *hAerCtrl, int32_t iTask, int32_t dwNum, double fdValue)
{
	set_variable(DBL_TASK_VAR, iTask, dwNum, fdValue);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskSetDoubleArray(void *hAerCtrl, int32_t iTask, int32_t dwStart, double *pdArray,
	int32_t dwNumVars)
{
	for (int32_t i = 0; i < dwNumVars; i++)
		set_variable(DBL_TASK_VAR, iTask, dwStart + i, pdArray[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerVarTaskSetString(void *hAerCtrl, int32_t iTask, int32_t dwNum, uint8_t *argument4)
{
	set_string_variable(STR_TASK_VAR, iTask, dwNum, (const char *)argument4);
	return NO_ERROR;
}

EXPORT void *szAerDecodePtr(_PTR_DATA *pPtr, char *pszText)
{
	return 0;
}

/* ------------------------------------------------------------------------------------------ */
/* Virtual and drive I/O                                                                      */
/* ------------------------------------------------------------------------------------------ */

/* Virtual binary I/O is kept bit by bit; a word holds bits 16 * word to 16 * word + 15. */
static void get_bit_words(int kind, int32_t start, int16_t *words, int32_t count)
{
	for (int32_t w = 0; w < count; w++) {
		uint16_t word = 0;
		for (int bit = 0; bit < 16; bit++)
			if (variable(kind, 0, 16 * (start + w) + bit) != 0)
				word |= (uint16_t)(1u << bit);
		words[w] = (int16_t)word;
	}
}

static void set_bit_words(int kind, int32_t start, const int16_t *words, int32_t count)
{
	for (int32_t w = 0; w < count; w++)
		for (int bit = 0; bit < 16; bit++)
			set_variable(kind, 0, 16 * (start + w) + bit, ((uint16_t)words[w] >> bit) & 1);
}

/* A drive's digital outputs as one word; its inputs read zero. */
static uint32_t drive_outputs(int32_t axis)
{
	KEY(key, "drive outputs/%d", axis);
	uint32_t outputs = 0;
	get(key, &outputs, sizeof(outputs));
	return outputs;
}

static void set_drive_outputs(int32_t axis, uint32_t outputs)
{
	KEY(key, "drive outputs/%d", axis);
	put(key, &outputs, sizeof(outputs));
}

EXPORT ErrorData AerIOGetAnalogInput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, double *pdValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetAnalogOutput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, double *pdValue)
{
	KEY(key, "analog output/%d/%d", iAxis, dwNum);
	*pdValue = get_double(key);
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveInput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, BOOL *pbValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveInputDWord(void *hAerCtrl, int32_t iAxis, int32_t *pdwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveInputWord(void *hAerCtrl, int32_t iAxis, int16_t *pwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveOutput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, BOOL *pbValue)
{
	*pbValue = (drive_outputs(iAxis) >> dwNum) & 1;
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveOutputDWord(void *hAerCtrl, int32_t iAxis, int32_t *pdwValue)
{
	*pdwValue = (int32_t)drive_outputs(iAxis);
	return NO_ERROR;
}

EXPORT ErrorData AerIOGetDriveOutputWord(void *hAerCtrl, int32_t iAxis, int16_t *pwValue)
{
	*pwValue = (int16_t)drive_outputs(iAxis);
	return NO_ERROR;
}

EXPORT ErrorData AerIOModeEncoderSigOutHS(void *hAerCtrl, int32_t iAxis, int32_t iMode, int32_t uAxisSel1,
	int32_t uAxisSel2, int32_t uAxisSel3)
{
	return NO_ERROR;
}

EXPORT ErrorData AerIOSetAnalogOutput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, double dValue)
{
	KEY(key, "analog output/%d/%d", iAxis, dwNum);
	put_double(key, dValue);
	return NO_ERROR;
}

EXPORT ErrorData AerIOSetDriveOutput(void *hAerCtrl, int32_t iAxis, int32_t dwNum, BOOL bValue)
{
	uint32_t outputs = drive_outputs(iAxis);
	set_drive_outputs(iAxis, bValue ? outputs | (1u << dwNum) : outputs & ~(1u << dwNum));
	return NO_ERROR;
}

EXPORT ErrorData AerIOSetDriveOutputDWord(void *hAerCtrl, int32_t iAxis, int32_t dwValue)
{
	set_drive_outputs(iAxis, (uint32_t)dwValue);
	return NO_ERROR;
}

EXPORT ErrorData AerIOSetDriveOutputWord(void *hAerCtrl, int32_t iAxis, int16_t wValue)
{
	set_drive_outputs(iAxis, (uint16_t)wValue);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetBinaryInput(void *hAerCtrl, int32_t dwNum, BOOL *pbValue)
{
	*pbValue = variable(BYTE_BI_VIO, 0, dwNum) != 0;
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetBinaryInputWordArray(void *hAerCtrl, int32_t dwStartWord, int16_t *pwArray,
	int32_t dwNumWords)
{
	get_bit_words(BYTE_BI_VIO, dwStartWord, pwArray, dwNumWords);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetBinaryOutput(void *hAerCtrl, int32_t dwNum, BOOL *pbValue)
{
	*pbValue = variable(BYTE_BO_VIO, 0, dwNum) != 0;
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetBinaryOutputWordArray(void *hAerCtrl, int32_t dwStartWord, int16_t *pwArray,
	int32_t dwNumWords)
{
	get_bit_words(BYTE_BO_VIO, dwStartWord, pwArray, dwNumWords);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetRegisterInput(void *hAerCtrl, int32_t dwNum, double *pdValue)
{
	*pdValue = variable(WORD_RI_VIO, 0, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetRegisterInputArray(void *hAerCtrl, int32_t dwStartReg, double *pdArray,
	int32_t dwNumReg)
{
	for (int32_t i = 0; i < dwNumReg; i++)
		pdArray[i] = variable(WORD_RI_VIO, 0, dwStartReg + i);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetRegisterOutput(void *hAerCtrl, int32_t dwNum, double *pdValue)
{
	*pdValue = variable(WORD_RO_VIO, 0, dwNum);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtGetRegisterOutputArray(void *hAerCtrl, int32_t dwStartReg, double *pdArray,
	int32_t dwNumReg)
{
	for (int32_t i = 0; i < dwNumReg; i++)
		pdArray[i] = variable(WORD_RO_VIO, 0, dwStartReg + i);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetBinaryInput(void *hAerCtrl, int32_t dwNum, BOOL bValue)
{
	set_variable(BYTE_BI_VIO, 0, dwNum, bValue != 0);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetBinaryInputWordArray(void *hAerCtrl, int32_t dwStartWord, int16_t *pwArray,
	int32_t dwNumWords)
{
	set_bit_words(BYTE_BI_VIO, dwStartWord, pwArray, dwNumWords);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetBinaryOutput(void *hAerCtrl, int32_t dwNum, BOOL bValue)
{
	set_variable(BYTE_BO_VIO, 0, dwNum, bValue != 0);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetBinaryOutputWordArray(void *hAerCtrl, int32_t dwStartWord, int16_t *pwArray,
	int32_t dwNumWords)
{
	set_bit_words(BYTE_BO_VIO, dwStartWord, pwArray, dwNumWords);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetRegisterInput(void *hAerCtrl, int32_t dwNum, double dValue)
{
	set_variable(WORD_RI_VIO, 0, dwNum, dValue);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetRegisterInputArray(void *hAerCtrl, int32_t dwStartReg, double *pdArray,
	int32_t dwNumReg)
{
	for (int32_t i = 0; i < dwNumReg; i++)
		set_variable(WORD_RI_VIO, 0, dwStartReg + i, pdArray[i]);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetRegisterOutput(void *hAerCtrl, int32_t dwNum, double dValue)
{
	set_variable(WORD_RO_VIO, 0, dwNum, dValue);
	return NO_ERROR;
}

EXPORT ErrorData AerIOVirtSetRegisterOutputArray(void *hAerCtrl, int32_t dwStartReg, double *pdArray,
	int32_t dwNumReg)
{
	for (int32_t i = 0; i < dwNumReg; i++)
		set_variable(WORD_RO_VIO, 0, dwStartReg + i, pdArray[i]);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Motion                                                                                     */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerMoveAbort(void *hAerCtrl, int32_t iAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerMoveFeedhold(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerMoveMAbort(void *hAerCtrl, int32_t mAxes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerMoveMWaitDone(void *hAerCtrl, int32_t mAxis, int32_t dwTimeOutMsec, int32_t lflags)
{
	return NO_ERROR;
}

EXPORT ErrorData AerMoveRelease(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerMoveWaitDone(void *hAerCtrl, int32_t iAxis, int32_t dwTimeOutMsec, int32_t lflags)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Tasks and programs                                                                         */
/* ------------------------------------------------------------------------------------------ */

static const char *skip_spaces(const char *text)
{
	while (*text == ' ' || *text == '\t')
		text++;
	return text;
}

/* The length of text without its trailing spaces. */
static size_t trimmed_length(const char *text)
{
	size_t length = strlen(text);
	while (length > 0 && (text[length - 1] == ' ' || text[length - 1] == '\t' || text[length - 1] == '\n' ||
	       text[length - 1] == '\r'))
		length--;
	return length;
}

/* Runs a command line on the task. Nothing moves; only two forms do anything: "<variable> = <number>"
   sets a variable the library names by text, and "$return = <expression>" answers with the value of
   such a variable or of a number, else 0. Returns whether the command answered. */
static int run_command(int32_t task, const char *command, double *answer)
{
	const char *equals = strchr(command, '=');
	if (equals == NULL)
		return 0;
	const char *target = skip_spaces(command);
	size_t targetLength = (size_t)(equals - target);
	while (targetLength > 0 && (target[targetLength - 1] == ' ' || target[targetLength - 1] == '\t'))
		targetLength--;
	const char *expression = skip_spaces(equals + 1);
	size_t expressionLength = trimmed_length(expression);
	_PTR_DATA named;
	parse_variable(expression, expressionLength, &named);
	double value = 0;
	if (named.ptrType != PTR_NULL && !string_kind(named.ptrType)) {
		value = variable(named.ptrType, task, named.arrayDimension[0].dwValue);
	} else {
		char *end;
		value = strtod(expression, &end);
		if (end != expression + expressionLength)
			value = 0;
	}

	if (targetLength == 7 && strncasecmp(target, "$return", 7) == 0) {
		*answer = value;
		return 1;
	}
	parse_variable(target, targetLength, &named);
	if (named.ptrType != PTR_NULL && !string_kind(named.ptrType))
		set_variable(named.ptrType, task, named.arrayDimension[0].dwValue, value);
	return 0;
}

EXPORT ErrorData AerCommandFlashParamCommit(void *hAerCtrl, int32_t iAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandFlashParamGet(void *hAerCtrl, int32_t iAxis, int32_t dwParamId, double *pdValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandFlashParamSet(void *hAerCtrl, int32_t iAxis, int32_t dwParamId, double dValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandSendCommandRaw(void *hAerCtrl, int32_t iAxis, uint8_t byCommandCode,
	uint8_t byCommandSubcode, int32_t dwCmdParameter0, int32_t dwCmdParameter1, int32_t dwCmdParameter2,
	int32_t dwCmdParameter3, int32_t dwCmdParameter4, int32_t dwCmdParameter5, int32_t dwCmdParameter6,
	int16_t wReturnSizeBytes, uint8_t *pbReturnData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandSendGetDriveTimers(void *hAerCtrl, int32_t iAxis, int32_t dwStartIndex,
	double *pdTimer0, double *pdTimer1, double *pdTimer2, double *pdTimer3)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandSendReadDSPMem(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	int32_t *pdwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCommandSendWriteDSPMem(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	int32_t dwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerProgramAddFile(void *hAerCtrl, const char *szProgram)
{
	return NO_ERROR;
}

EXPORT ErrorData AerProgramDownloadObject(void *hAerCtrl, void *hCompiler, const char *szProgName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerProgramGetStatus(void *hAerCtrl, void *hCompiler, int32_t iTask,
	tagAER_PROG_INFO *pProgInfo, int32_t *pdwTaskState, uint8_t *argument6, int32_t dwTaskErrorTextSize,
	int32_t dwLocaleCode)
{
	*pdwTaskState = task_state(iTask);
	return NO_ERROR;
}

/* The program's name is the path it was loaded from. */
EXPORT ErrorData AerProgramGetStatusEx(void *hAerCtrl, void *hCompiler, int32_t iTask,
	int32_t *pdwNumLinesSMC, int32_t *pdwCurrentLineSMC, int32_t *pdwCurrentLineUser,
	int32_t *pdwCurrentQueueLines, int32_t *pdwQueueBufferFull, int32_t *pdwQueueBufferEmpty,
	int32_t *pdwTaskState, char *pszProgName, int32_t dwProgNameSize, char *pszProgFilePath,
	int32_t dwProgFilePathSize, uint8_t *argument15, int32_t dwTaskErrorTextSize, int32_t dwLocaleCode)
{
	*pdwTaskState = task_state(iTask);
	task_program(iTask, pszProgName, dwProgNameSize);
	task_program(iTask, pszProgFilePath, dwProgFilePathSize);
	return NO_ERROR;
}

EXPORT ErrorData aerSysCommand(void *hAerCtrl, int16_t wOpCode, int16_t wSubCode, void *pvTran,
	int32_t dwTranLen, void *pvRecv, int32_t dwRecvLen)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramAllocate(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle,
	tagAER_PROG_HEADER *pHeader, tagAER_CODETYPE_COUNT *pCodeTypeCount, int32_t dwType, int32_t dwQueueSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramFree(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetBreakPoint(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle, int32_t dwLineUser,
	BOOL *pbOn)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetHeader(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle,
	tagAER_PROG_HEADER *pHeader)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetInfoFromHandle(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle,
	tagAER_PROG_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetInfoFromNumber(void *hAerCtrl, int32_t dwNum, tagAER_PROG_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetLabel(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle, int32_t dwIndex,
	tagAER_PROG_LABEL_INFO *pLabelInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetLine(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle, int32_t dwLine960,
	void **pCode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetLineArray(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle,
	int32_t dwLine960Start, int32_t dwLine960End, void **pCodes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramGetNumber(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle, int32_t *pdw960ProgNum)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramLoadLabel(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle,
	tagAER_PROG_LABEL_INFO *pLabelInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysProgramSetBreakPoint(void *hAerCtrl, tagAER_PROG_HANDLE *pHandle, int32_t dwLineUser,
	int32_t dwOn_Off)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendReadDSPMem(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	int32_t *pdwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendReadDSPMemDouble(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	double *pdValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendReadDSPMemFloat(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	float *pfValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendWriteDSPMem(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	int32_t dwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendWriteDSPMemDouble(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	double dValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysSendWriteDSPMemFloat(void *hAerCtrl, int32_t iAxis, int32_t dwType, int32_t dwAddress,
	float fValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackContinue(void *hAerCtrl, int32_t iTask, tagCALLBACK_VALUE *pValue,
	ErrorData taskError, double dInfoVar0, double dInfoVar1, double dCNCReturnValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackContinueEx(void *hAerCtrl, int32_t iTask, ErrorData taskError,
	double dInfoVar0, double dInfoVar1)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackGetData(void *hAerCtrl, int32_t iTask, tagCALLBACK_VALUE *pValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackNumArgs(tagCALLBACK_VALUE *pValue, int32_t *dwNumArgs)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackReturnSetDouble(void *hAerCtrl, tagCALLBACK_VALUE *pValue,
	double dCNCReturnValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackReturnSetString(void *hAerCtrl, tagCALLBACK_VALUE *pValue,
	const char *pszCNCReturnValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueGetDouble(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	double *pdValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueGetDWORD(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	int32_t *pdwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueGetString(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	uint8_t *argument4, int32_t dwMaxBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueMakeString(void *hAerCtrl, tagCALLBACK_VALUE *pValue,
	int32_t dwBlobIndex, uint8_t *argument4, int32_t dwBigStringLength, int32_t dwFlags)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueSetDouble(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	double dValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueSetDWORD(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	int32_t dwValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallBackValueSetString(void *hAerCtrl, tagCALLBACK_VALUE *pValue, int32_t dwArg,
	const char *pszString)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskCallDllValidateNumArgs(tagCALLBACK_VALUE *pValue, int32_t dwMin, int32_t dwMax)
{
	return NO_ERROR;
}

EXPORT ErrorData aerTaskGetBlobValuePointers(tagCALLBACK_VALUE *pBlobs, int32_t dwBlobIndex,
	void **ppBlobHeader, void **pBlobContainer)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskGetTaskState(void *hAerCtrl, int32_t iTask, int32_t *pdwTaskState)
{
	*pdwTaskState = task_state(iTask);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskGetTaskStateName(void *hAerCtrl, int32_t dwTaskState, char *pszName,
	int32_t ulNameBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskImmediateExecuteLines(void *hAerCtrl, int32_t iTask, void **pCodePackets,
	int32_t dwNumLines)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskImmediateExecuteStringWait(void *hAerCtrl, int32_t iTask, const char *pszCommand)
{
	double answer;
	run_command(iTask, pszCommand, &answer);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskImmediateGetLines(void *hAerCtrl, int32_t iTask, void **pCode, int32_t *dwNumLines)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskImmediateRegularSetMode(void *hAerCtrl, int32_t iTask, int32_t dwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskImmediateStopWait(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskIsTaskStateValid(void *hAerCtrl, int32_t dwTaskState, BOOL *pbIsValid)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskModeGetName(int32_t dwBit, char *pszName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskMonitorGetData(void *hAerCtrl, int32_t iTask, int32_t iIndex, tagMONITOR_DATA *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskOnGosubGetData(void *hAerCtrl, int32_t iTask, int32_t iIndex, tagONGOSUB_DATA *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramAssociate(void *hAerCtrl, int32_t iTask, tagAER_PROG_HANDLE *pHandle)
{
	associate_program(iTask, pHandle->szName);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramDisassociate(void *hAerCtrl, int32_t iTask)
{
	associate_program(iTask, "");
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramExecute(void *hAerCtrl, int32_t iTask, int32_t dwType)
{
	run_program(iTask);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramGetLastQueuedLineNumber(void *hAerCtrl, int32_t iTask, int32_t *pdwLineNumber)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramGetLineUser(void *hAerCtrl, int32_t iTask, int32_t *pdwLineUser)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramIsExecuting(void *hAerCtrl, int32_t iTask, int32_t *pIsExecuting)
{
	*pIsExecuting = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramLoadFile(void *hAerCtrl, int32_t iTask, const char *szProgram)
{
	associate_program(iTask, szProgram);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramMStop(void *hAerCtrl, int32_t mTasks)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramMStopWait(void *hAerCtrl, int32_t mTasks, int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramPause(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramPauseWait(void *hAerCtrl, int32_t iTask, int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramResetSafe(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramRunFile(void *hAerCtrl, int32_t iTask, const char *szProgramPath,
	BOOL bRunAsLargeProgram)
{
	associate_program(iTask, szProgramPath);
	run_program(iTask);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramRunString(void *hAerCtrl, int32_t iTask, const char *szCode)
{
	set_task_state(iTask, TaskProgramComplete);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramSendCommand(void *hAerCtrl, int32_t iTask, const char *szCommand,
	double *pdReturnValue, BOOL *pbReturnValueDetected)
{
	*pdReturnValue = 0;
	*pbReturnValueDetected = run_command(iTask, szCommand, pdReturnValue);
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramSendQueueCommand(void *hAerCtrl, int32_t iTask, const char *szTextLine)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramSetLineUser(void *hAerCtrl, int32_t iTask, int32_t dwLineUser)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramSetQueueMode(void *hAerCtrl, int32_t iTask, BOOL bQueueModeOn,
	int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramStop(void *hAerCtrl, int32_t iTask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramStopWait(void *hAerCtrl, int32_t iTask, int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramWaitDone(void *hAerCtrl, int32_t iTask, int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskProgramWaitForQueueEmpty(void *hAerCtrl, int32_t iTask, int32_t dwTimeoutMsec)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskQueueCompileCommand(void *hAerCtrl, int32_t iTask, const char *szTextLine,
	int32_t *pulNumLinesInBuffer)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskSetExecuteMode(void *hAerCtrl, int32_t iTask, int32_t dwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskSetLargeProgramExecutionActive(void *hAerCtrl, int32_t iTask, BOOL bIsActive)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskSetRetraceMode(void *hAerCtrl, int32_t iTask, int32_t dwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskStatusGetName(int32_t dwTaskStatusWord, int32_t dwBit, char *pszName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerTaskThrowError(void *hAerCtrl, int32_t iTask, ErrorData taskError)
{
	return NO_ERROR;
}

EXPORT void closeAllFileHandles(int32_t iTask)
{
}

EXPORT BOOL logNewFileHandle(void *hFile, int32_t iTask, int32_t dwFlag)
{
	return 0;
}

/* ------------------------------------------------------------------------------------------ */
/* Compiler                                                                                   */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerCompilerAddDefinesFile(void *hCompile, const char *pszFile)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerClose(void *hCompile)
{
	handle_free(hCompile);
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerCompileFile(void *hCompile, const char *pszFile, int32_t dwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerCompileString(void *hCompile, const char *szString, int32_t dwMode,
	const char *szName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerErrGetData(void *hCompile, int32_t dwErrNum, AER_COMPILE_ERROR_DATA *eData)
{
	return NO_ERROR;
}

EXPORT void *AerCompilerErrGetMessage(int32_t dwCompilerError, char *pStr, int32_t wStrLen, BOOL bLongForm)
{
	return 0;
}

EXPORT ErrorData AerCompilerErrGetText(void *hCompile, int32_t dwErrNum, char *pszBuffer,
	int32_t dwBufferSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerErrsGetNumOf(void *hCompile, int32_t dwLowestSeverityOf, int32_t *pdwNErrs)
{
	*pdwNErrs = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerFileNameToHandle(const char *pszName, char *pszHandle)
{
	return NO_ERROR;
}

/* A file defines nothing: no names, and the buffer is large enough. */
EXPORT ErrorData AerCompilerGetAutoIncludeDefines(void *hCompile, const char *pszFilePath, char *pszDefNames,
	int32_t DefNamesSize, int32_t *pActualCount, BOOL *pbBufferOverflow)
{
	copy_text(pszDefNames, DefNamesSize > 0 ? (size_t)DefNamesSize : 0, "");
	*pActualCount = 0;
	*pbBufferOverflow = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetAxisNameFromAxisIndex(void *hCompile, int32_t iAxisIndex, char *pszAxisName,
	int32_t ulAxisNameBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetHandle(void *hCompile, tagAER_PROG_HANDLE *pHandle)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetHeader(void *hCompile, tagAER_PROG_HEADER *pHeader)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetLabel(void *hCompile, int32_t iLabel, tagAER_PROG_LABEL_INFO *pCodeLabel)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetLabelTotal(void *hCompile, int32_t *pdwLabels)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetNumOfLines(void *hCompile, int32_t *nLines)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetNumProgVariables(void *hCompile, int32_t *pdwNumVars)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetOgmPath(void *hCompile, char *ogmPath, int32_t ulSizeBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetPacket(void *hCompile, int32_t iPacket, void **pCodePacket)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetPackets(void *hCompiler, int32_t iPacketFirst, void **pCodePacketBuffer,
	int32_t iNumPackets)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetPacketTotal(void *hCompile, int32_t *pdwPackets)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetpPacket(void *hCompile, int32_t iPacket, void **ppCodePacket)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetProgramText(void *hCompile, const char *pszCode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetProgVarByName(void *hCompile, const char *pszVarName, int32_t *plProgVarNum,
	int32_t *plProgVarSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetProgVarByNumber(void *hCompile, int32_t lProgVarNum, char *pszVarName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetProgVarTotal(void *hCompile, int32_t *plNumProgVars)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetStatus(void *hCompile, AER_COMPILE_STATUS_DATA *sData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerGetSubstitutionTextForDefine(void *hCompiler, const char *pszDefineName,
	char *pszSubstitutionText, int32_t dwSubstitutionTextCount)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerOpen(void **phCompiler)
{
	*phCompiler = handle_new("compiler");
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerParseVariableInfo(void *hCompile, const char *pszVarName,
	_PTR_DATA *pVariableInfo)
{
	parse_variable(pszVarName, strlen(pszVarName), pVariableInfo);
	return NO_ERROR;
}

/* The names are separated by ';'. */
EXPORT ErrorData AerCompilerParseVariablesInfo(void *hCompile, const char *pszVarNames,
	_PTR_DATA *pVariablesInfo, int32_t dwNumVars)
{
	const char *name = pszVarNames;
	for (int32_t i = 0; i < dwNumVars; i++) {
		const char *end = strchr(name, ';');
		size_t length = end != NULL ? (size_t)(end - name) : strlen(name);
		parse_variable(name, length, &pVariablesInfo[i]);
		name += length + (end != NULL);
	}
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerRemoveDefinesFile(void *hCompile, const char *pszFile)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCompilerReturnVarDetected(void *hCompiler, BOOL *pbReturnVarDetected)
{
	return NO_ERROR;
}

EXPORT void *szAerDecodeAxisPointData(tagAXISPOINT_DATA *pData, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeCondData(tagCOND_DATA *pCond, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeCSParmData(tagCSPARM_DATA *pData, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeDoubleData(tagDOUBLE_DATA *pData, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeDWORDData(tagDWORD_DATA *pData, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeEllipticalData(tagCODE_MOTIONELLIPSE *pData, int32_t iCoordSystem, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeLine(void **pCode, char *pszLine)
{
	return 0;
}

EXPORT void *szAerDecodeLinearData(tagLINEAR_DATA *pData, char *pszText)
{
	return 0;
}

EXPORT void *szAerDecodeMask64(tagMASK_DATA64 *pMask, char *pszText)
{
	return 0;
}

EXPORT void szAerDecodeMathDblList(tagMATHDBL_LIST *pList, char *pszText, int32_t dwBufferLen)
{
}

EXPORT void szAerDecodeMathStrList(tagMATHSTR_LIST *pList, char *pszText, int32_t dwBufferLen)
{
}

/* ------------------------------------------------------------------------------------------ */
/* Callbacks and events                                                                       */
/* ------------------------------------------------------------------------------------------ */

#define CALLBACK_WAIT_TIMEOUT ((ErrorData){ 95, 14 })  /* LibraryCallbackError: CallbackWaitTimeout */
#define CALLBACK_WAIT_CANCEL ((ErrorData){ 95, 17 })   /* LibraryCallbackError: CallbackWaitCancel */
#define EVENT_WAIT_TIMEOUT ((ErrorData){ 96, 4 })      /* LibraryEventError: EventWaitTimeout */
#define EVENT_WAIT_CANCEL ((ErrorData){ 96, 7 })       /* LibraryEventError: EventWaitCancel */

EXPORT ErrorData AerCallbackArgsGetCount(void *hAerCtrl, int32_t dwTask, int32_t *nArgs)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsGetDouble(void *hAerCtrl, int32_t dwTask, int32_t argNumber, double *value)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsGetDWORD(void *hAerCtrl, int32_t dwTask, int32_t argNumber, int32_t *value)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsGetInteger(void *hAerCtrl, int32_t dwTask, int32_t argNumber, int32_t *value)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsGetString(void *hAerCtrl, int32_t dwTask, int32_t argNumber,
	uint8_t *argument4, int32_t dwMaxSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsGetType(void *hAerCtrl, int32_t dwTask, int32_t argNumber, int32_t *type)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackArgsMakeString(void *hAerCtrl, int32_t dwBlobIndex, uint8_t *argument3,
	int32_t dwBigStringLength, int32_t dwFlags)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackGetDataPtr(void *hAerCtrl, void **pCallbackData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackRegister(void *hAerCtrl, int32_t dwTask, int32_t dwID)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackReturnDouble(void *hAerCtrl, int32_t dwTask, double returnValue,
	ErrorData TaskFault, double dInfoVar0, double dInfoVar1)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackReturnString(void *hAerCtrl, int32_t dwTask, const char *returnValue,
	ErrorData TaskFault, double dInfoVar0, double dInfoVar1)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackReturnVoid(void *hAerCtrl, int32_t dwTask, ErrorData TaskFault, double dInfoVar0,
	double dInfoVar1)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCallbackUnregister(void *hAerCtrl, int32_t dwTask, int32_t dwID)
{
	return NO_ERROR;
}

/* No program calls back: a wait ends only when it is cancelled (or times out). */
EXPORT ErrorData AerCallbackWait(void *hAerCtrl, int32_t *dwTask, int32_t *dwID, int32_t timeout)
{
	return handle_wait(hAerCtrl, timeout) ? CALLBACK_WAIT_TIMEOUT : CALLBACK_WAIT_CANCEL;
}

EXPORT ErrorData AerCallbackWaitCancel(void *hAerCtrl)
{
	handle_cancel(hAerCtrl);
	return NO_ERROR;
}

EXPORT ErrorData AerEventRegister(void *hAerCtrl, int32_t dwEventID, int32_t dwEventNum)
{
	return NO_ERROR;
}

EXPORT ErrorData AerEventUnregister(void *hAerCtrl, int32_t dwEventID, int32_t dwEventNum)
{
	return NO_ERROR;
}

/* No event is raised: a wait ends only when it is cancelled (or times out). */
EXPORT ErrorData AerEventWait(void *hAerCtrl, int32_t *pdwEventID, int32_t *pdwEventNum, int32_t timeout)
{
	return handle_wait(hAerCtrl, timeout) ? EVENT_WAIT_TIMEOUT : EVENT_WAIT_CANCEL;
}

EXPORT ErrorData AerEventWaitCancel(void *hAerCtrl)
{
	handle_cancel(hAerCtrl);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Data collection and signal log                                                             */
/* ------------------------------------------------------------------------------------------ */

enum { TRIGGER_CONTINUOUS = 3 };        /* DataCollectionTriggerType */
#define COLLECTION_COLLECTING 0x04      /* bits of DATACOLLECTION_STATUS.dwStatus the library reads */
#define COLLECTION_CONTINUOUS 0x200

static DATACOLLECTION_STATUS collection;
static int32_t collection_records;      /* records (signals) of the configuration */

EXPORT ErrorData AerSignalLogGetConfiguration(void *hAerCtrl,
	tagSIGNALLOG_CONFIGURATION *pSignalLogConfiguration)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSignalLogGetData(void *hAerCtrl, tagSIGNALLOG_CONFIGURATION *pSignalLogConfiguration,
	double *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSignalLogReset(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData dataCollectionHalt(void *hAerCtrl)
{
	pthread_mutex_lock(&lock);
	collection.dwStatus = 0;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* A period of at least a millisecond is whole milliseconds between samples; a shorter one is samples
   per millisecond. */
EXPORT ErrorData getCollectionRate(double period, int16_t *pSamplesPerMsec, int16_t *pMsecBetweenSamples)
{
	*pSamplesPerMsec = 0;
	*pMsecBetweenSamples = 0;
	if (period >= 1) {
		*pSamplesPerMsec = 1;
		*pMsecBetweenSamples = (int16_t)(period + 0.5);
	} else if (period > 0) {
		*pSamplesPerMsec = (int16_t)(1 / period + 0.5);
		*pMsecBetweenSamples = 1;
	}
	return NO_ERROR;
}

EXPORT ErrorData getDataCollectionScaling(void *hAerCtrl, int32_t mAxis,
	tagAER_GDATA_COLLECTION_SCALING_DATA *pScalingData)
{
	return NO_ERROR;
}

EXPORT ErrorData getDataCollectionStatus(void *hAerCtrl, DATACOLLECTION_STATUS *pDataCollectionStatus)
{
	pthread_mutex_lock(&lock);
	*pDataCollectionStatus = collection;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* The collected points are all zero: a sample of each configured record per point. */
EXPORT ErrorData getDataSamples(void *hAerCtrl, int32_t firstSample, int32_t numSamples, double *pData)
{
	pthread_mutex_lock(&lock);
	memset(pData, 0, sizeof(double) * (size_t)(numSamples > 0 ? numSamples : 0) * (size_t)collection_records);
	if (firstSample + numSamples > collection.dwRetrieved)
		collection.dwRetrieved = firstSample + numSamples;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorData getQueueSamples(void *hAerCtrl, int32_t numSamples, double *pData)
{
	pthread_mutex_lock(&lock);
	memset(pData, 0, sizeof(double) * (size_t)(numSamples > 0 ? numSamples : 0) * (size_t)collection_records);
	collection.dwRetrieved += numSamples;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorData setDataCollectionConfiguration(void *hAerCtrl, DATACOLLECTION_RECORD *recordArray,
	int16_t numRecords, int32_t numSamples, int16_t msecBetweenSamples, int16_t samplesPerMsec,
	int16_t sampleTrigger, int16_t sampleTriggerDataItem, int16_t sampleTriggerIndex,
	int32_t sampleTriggerOptional)
{
	pthread_mutex_lock(&lock);
	memset(&collection, 0, sizeof(collection));
	collection.dwAllocated = numSamples;
	collection_records = numRecords;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* Every allocated point is collected at once; a continuous collection goes on until it is halted. */
EXPORT ErrorData setDataCollectionTriggerMode(void *hAerCtrl, int16_t triggerMode)
{
	pthread_mutex_lock(&lock);
	collection.dwCollected = collection.dwAllocated;
	collection.dwRetrieved = 0;
	collection.dwStatus = triggerMode == TRIGGER_CONTINUOUS ? COLLECTION_CONTINUOUS | COLLECTION_COLLECTING : 0;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Errors                                                                                     */
/* ------------------------------------------------------------------------------------------ */

EXPORT BOOL aerErrdoesErrorMeanSMCisDead(ErrorData dwErr)
{
	return 0;
}

EXPORT ErrorData AerErrGetAxisStatusMessage(void *hAerCtrl, int16_t wMsg, char *pszMsg)
{
	return NO_ERROR;
}

EXPORT ErrorData AerErrGetDataCollectionStatusMessage(void *hAerCtrl, int16_t wMsg, char *pszMsg)
{
	return NO_ERROR;
}

EXPORT ErrorData AerErrGetDriveStatusMessage(void *hAerCtrl, int16_t wMsg, char *pszMsg)
{
	return NO_ERROR;
}

EXPORT ErrorData AerErrGetFaultMessage(int16_t wMsg, char *pszMsg)
{
	return NO_ERROR;
}

EXPORT int32_t AerErrGetSeverity(ErrorData dwCode)
{
	return 0;
}

EXPORT ErrorData AerErrGetSysErrorString(char *pszText, int32_t dwTextLen)
{
	return NO_ERROR;
}

EXPORT ErrorData AerErrMSetUserFault(void *hAerCtrl, int32_t mAxes, int32_t dwFault)
{
	return NO_ERROR;
}

EXPORT void AerNewErrGetMessage(ErrorData eRc, const char *pszAdditionalInfo, uint8_t *argument3,
	int32_t ulStrSize, int32_t LocaleCode)
{
}

/* ------------------------------------------------------------------------------------------ */
/* Memory                                                                                     */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerSysMemGetExtendedInfo(void *hAerCtrl, int32_t dwType,
	tagAER_UTIL_EXTENDEDMEMINFO_PACKET *pMemInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysMemGetFree(void *hAerCtrl, int32_t *pdwSpare, int32_t *pdwLargest)
{
	return NO_ERROR;
}

EXPORT ErrorData AerSysMemGetUsed(void *hAerCtrl, int32_t *pdwLocal, int32_t *pdwShared)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Calibration                                                                                */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerAxisCal2DFileDownload(void *hAerCtrl, const char *pszFileName, int32_t *pdwTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCal2DGetData(void *hAerCtrl, int32_t dwTable, double *pdRowSampDist,
	double *pdColumnSampDist, double *pdRowOffset, double *pdColumnOffset, int32_t *pdwNumRows,
	int32_t *pdwNumColumns, int32_t *piRowAxis, int32_t *piColumnAxis, int32_t *piOutputAxis1,
	int32_t *piOutputAxis2, int32_t *piOutputAxis3, int32_t *pdwCorrectAxis1Enable,
	int32_t *pdwCorrectAxis2Enable, int32_t *pdwCorrectAxis3Enable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCal2DGetPoint(void *hAerCtrl, int32_t dwTable, int32_t dwRow, int32_t dwColumn,
	double *pdCorrectionAxis1, double *pdCorrectionAxis2, double *pdCorrectionAxis3)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCal2DGetStatus(void *hAerCtrl, int32_t dwTable, int32_t *pdwAllocated,
	int32_t *pdwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCal2DSetMode(void *hAerCtrl, int32_t dwTable, int32_t dwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalConvert1DBinaryFileToTextFile(const char *pszFileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalConvert1DTextFileToBinaryFile(const char *pszFileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalConvert2DBinaryFileToTextFile(const char *pszFileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalConvert2DTextFileToBinaryFile(const char *pszFileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalFileDownload(void *hAerCtrl, const char *pszFileName, int32_t *pdwTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalGetAxisCalParameter(void *hAerCtrl, int32_t dwTable, int32_t dwParmNumber,
	double *pdParameter)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalGetFileType(const char *pszFileName, int32_t *pdwCalibrationType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalGetPoint(void *hAerCtrl, int32_t dwTable, int32_t dwPoint, double *pdPosition,
	double *pdCorrection, int32_t *pdwStatus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerAxisCalGetStatusPacket(void *hAerCtrl, int32_t dwTable,
	tagAER_AXISCAL_STATUS_PACKET *pStatus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibration1DResolveConflicts(void *hCalFileText, void **phCalFileFlashConfig,
	int32_t dwNumFlashConfigFiles, int32_t dwUserFlashConfigMask, BINARY_CALIBRATION_ACTION *pActions,
	int32_t *pdwNumActions, void **phCalFileResult)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibration2DResolveConflicts(void *hCalFileText, void **phCalFileFlashConfig,
	int32_t dwNumFlashConfigFiles, int32_t dwUserFlashConfigMask, BINARY_CALIBRATION_ACTION *pActions,
	int32_t *pdwNumActions, void **phCalFileResult)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DAddTable(void *hCalFile, void *hCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DConvertToBinaryAxisData(void *hCalFile, uint8_t *pbyBinaryData,
	int32_t *pdwBinaryDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DConvertToBinaryFileData(void *hCalFile, uint8_t *pbyBinaryFileData,
	int32_t *pdwBinaryDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DConvertToTextData(void *hCalFile, uint8_t *pbyTextData,
	int32_t *pdwTextDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DGetAxisFile(void *hCalFile, int32_t dwAxisIndex,
	void **phCalFileAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DGetFileVersion(void *hCalFile, int16_t *pwFileVersion)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DGetNumTables(void *hCalFile, int16_t *pwNumTables)
{
	*pwNumTables = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DGetTable(void *hCalFile, int32_t dwTableIndex, void **phCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile1DRemoveTable(void *hCalFile, void *hCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DAddTable(void *hCalFile, void *hCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DConvertToBinaryAxisData(void *hCalFile, uint8_t *pbyBinaryData,
	int32_t *pdwBinaryDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DConvertToBinaryFileData(void *hCalFile, uint8_t *pbyBinaryFileData,
	int32_t *pdwBinaryDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DConvertToTextData(void *hCalFile, uint8_t *pbyTextData,
	int32_t *pdwTextDataSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DGetAxisFile(void *hCalFile, int32_t dwAxisIndex,
	void **phCalFileAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DGetFileVersion(void *hCalFile, int16_t *pwFileVersion)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DGetNumTables(void *hCalFile, int16_t *pwNumTables)
{
	*pwNumTables = 0;
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DGetTable(void *hCalFile, int32_t dwTableIndex, void **phCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationFile2DRemoveTable(void *hCalFile, void *hCalTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable1DGetNumPoints(void *hCalTable, int32_t *pdwNumPoints)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable1DGetStorageFormat(void *hCalTable, int32_t *pTableStorageFormat)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable1DGetTableAxes(void *hCalTable, int32_t *pdwMasterAxis,
	int32_t *pdwSlaveAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable1DGetTableFormat(void *hCalTable, int32_t *pTableFormat)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable1DGetTablePrecision(void *hCalTable, int32_t *pTablePrecision)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetNumColumns(void *hCalTable, int32_t *pdwNumCols)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetNumRows(void *hCalTable, int32_t *pdwNumRows)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetStorageFormat(void *hCalTable, int32_t *pTableStorageFormat)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetTableAxes(void *hCalTable, int32_t *pdwRowAxis,
	int32_t *pdwColumnAxis, int32_t *pdwOutputAxis1, int32_t *pdwOutputAxis2, int32_t *pdwOutputAxis3)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetTableFormat(void *hCalTable, int32_t *pTableFormat)
{
	return NO_ERROR;
}

EXPORT ErrorData AerBinaryCalibrationTable2DGetTablePrecision(void *hCalTable, int32_t *pTablePrecision)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCloseBinaryCalibrationFile1D(void *hCalFile)
{
	handle_free(hCalFile);
	return NO_ERROR;
}

EXPORT ErrorData AerCloseBinaryCalibrationFile2D(void *hCalFile)
{
	handle_free(hCalFile);
	return NO_ERROR;
}

/* A calibration file holds no tables. */
EXPORT ErrorData AerCreateBinaryCalibrationFile1DEmpty(void **phCalFile)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile1DFromBinaryFileData(void **phCalFile, uint8_t *pbBinaryData,
	int32_t dwBinaryDataSize)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile1DFromFlashConfigData(void **phCalFile, uint8_t *pbyBinaryData,
	int32_t dwBinaryDataSize, int32_t dwOriginalAxisIndex, int32_t dwCurrentAxisIndex)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile1DFromTextData(void **phCalFile, uint8_t *pbTextData,
	int32_t dwTextDataSize)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

/* A calibration file holds no tables. */
EXPORT ErrorData AerCreateBinaryCalibrationFile2DEmpty(void **phCalFile)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile2DFromBinaryFileData(void **phCalFile, uint8_t *pbBinaryData,
	int32_t dwBinaryDataSize)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile2DFromFlashConfigData(void **phCalFile, uint8_t *pbyBinaryData,
	int32_t dwBinaryDataSize, int32_t dwOriginalAxisIndex, int32_t dwCurrentAxisIndex)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerCreateBinaryCalibrationFile2DFromTextData(void **phCalFile, uint8_t *pbTextData,
	int32_t dwTextDataSize)
{
	*phCalFile = handle_new("calibration file");
	return NO_ERROR;
}

EXPORT ErrorData AerGainCalFileDownload(void *hAerCtrl, const char *pszFileName, int32_t *pdwTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGainCalGetPoint(void *hAerCtrl, int32_t dwTable, int32_t dwPoint, double *pdPosition,
	double *pdKposScale, double *pdKiScale, double *pdKpScale, double *pdKpiScale, double *pdKd1Scale,
	double *pdKp1Scale, double *pdAffScale, double *pdVffScale, int32_t *pdwStatus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGainCalGetStatus(void *hAerCtrl, int32_t dwTable, int32_t *pdwSize, int32_t *pdwStatus,
	int32_t *piMasterAxis, int32_t *piCorrectedAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGalvoCalFileDownload(void *hAerCtrl, const char *pszFileName, int32_t iAxis,
	int32_t dwReserved)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGalvoCalFileDownloadFrom2D(void *hAerCtrl, const char *pszFileName)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGalvoPowerCorrectionFileDownload(void *hAerCtrl, const char *pszFileName)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Cam tables, tools and canned functions                                                     */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerCamFinalizeTable(void *hAerCtrl, int32_t dwTable, int32_t dwIndexLastNonExtra)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamSetWrap(void *hAerCtrl, int32_t dwTable, int32_t ulLineNumberInFile)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableAllocate(void *hAerCtrl, int32_t dwTable, int32_t dwSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableCalcCoeff(void *hAerCtrl, int32_t dwTable, int32_t dwNumPoints)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableCheck(void *hAerCtrl, int32_t dwTable, int32_t iMaster, int32_t iSlave)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableFileDownload(void *hAerCtrl, int32_t dwTable, int32_t iMasterAxis,
	int32_t iSlaveAxis, int32_t dwInterpolationType, int32_t dwCommandType, const char *pszFile, BOOL bWrap)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableFree(void *hAerCtrl, int32_t dwTable)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetMasterConfig(void *hAerCtrl, int32_t iSlaveAxis, int32_t *piMasterAxis,
	int32_t *pdwCommandType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetMode(void *hAerCtrl, int32_t iAxis, int32_t *pdwTable, int32_t *pdwMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetMultPoints(void *hAerCtrl, int32_t dwTable, int32_t dwStart, int32_t dwCount,
	tagAER_CAM_GETPOINT *pPoint)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetPoint(void *hAerCtrl, int32_t wTable, int32_t lPoint, double *pdMasterPos,
	double *pdSlavePos, double *pdCoeffA, double *pdCoeffB, double *pdCoeffC, double *pdCoeffD, int32_t *pdwType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetStatus(void *hAerCtrl, int32_t dwTable, int32_t *pdwSize, int32_t *pdwStatus)
{
	return NO_ERROR;
}

EXPORT ErrorData aerCamTableGetStatusPacket(void *hAerCtrl, int32_t dwTable,
	tagAER_CAM_STATUS_PACKET *pStatus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableGetUnits(void *hAerCtrl, int32_t dwTable, int32_t *pdwMasterPosUnitType,
	int32_t *pdwSlavePosUnitType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableSetMasterConfig(void *hAerCtrl, int32_t iSlaveAxis, int32_t iMasterAxis,
	int32_t dwCommandType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableSetMultPoints(void *hAerCtrl, int32_t dwTable, int32_t dwStart, int32_t dwCount,
	tagAER_CAM_SETPOINT *pPoint)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableSetPoint(void *hAerCtrl, int32_t dwTable, int32_t lPoint, double dMasterPos,
	double dSlavePos, int32_t dwType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCamTableSetUnits(void *hAerCtrl, int32_t dwTable, int32_t dwMasterPosUnitType,
	int32_t dwSlavePosUnitType)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCannedFunctionGetData(void *hAerCtrl, int32_t iIndex, CANNEDFUNCTION_DATA *pData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolFileDownload(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolTableAllocate(void *hAerCtrl, int32_t dwNumTools)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolTableFree(void *hAerCtrl)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolTableGetNumTools(void *hAerCtrl, int32_t *pdwNumTools)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolTableGetTool(void *hAerCtrl, int32_t dwTool, tagAER_TOOL *pTool)
{
	return NO_ERROR;
}

EXPORT ErrorData AerToolTableSetTool(void *hAerCtrl, int32_t dwTool, tagAER_TOOL *pTool)
{
	return NO_ERROR;
}

EXPORT void ConvertQuadraticBezierToCubicBezier(POINT2D QP0, POINT2D QP1, POINT2D QP2, POINT2D *pCP0,
	POINT2D *pCP1, POINT2D *pCP2, POINT2D *pCP3)
{
}

EXPORT ErrorData GenerateArcSplineFromBezier(CURVE *pBezier, BEZIER_SETUP *pSetup,
	ARC_SPLINE_BUFFER *pWorkingBuffer, void *pfnOutputAnArc, void *pfnOutputALine, void *pfnOutputAJump,
	void *pvData, double dToleranceToUse, int32_t ulMaxRecurseLevels, int32_t *pulNumberOfSegments,
	BEZIER_STATISTICS *pStatistics, BOOL bFinalArcSpline)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Firmware, flash configuration and fiber                                                    */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerCardLoaderCheckVersion(void *hAerCtrl, const char *pszLodFiliename,
	BOOL *pbIsRestartRequired)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCardLoaderGetProgress(void *hAerCtrl, BOOL *pbIsLoading, double *pdProgressPercent)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCardLoaderLoadAndBurn(void *hAerCtrl, const char *pszLodFilename,
	BOOL *pbIsRestartRequired)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCardLoaderTestHyperWire(void *hAerCtrl, int32_t dwOperation, int32_t *pdwReturnValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerCardLoaderTestMemory(void *hAerCtrl, int32_t *pdwMemoryResult)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFiberAsyncFlashParamCommit(void *hAerCtrl, int32_t dwNodeNum)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFiberAsyncFlashParamGet(void *hAerCtrl, int32_t dwNodeNum, int32_t dwParamId,
	double *pdValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFiberAsyncFlashParamSet(void *hAerCtrl, int32_t dwNodeNum, int32_t dwParamId,
	double dValue)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFiberBlink(void *hAerCtrl, int32_t dwNodeNum, int32_t dwBlinkMode)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFiberSetCommunicationChannel(void *hAerCtrl, int32_t dwNodeNum, int32_t dwCommChannel)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigCommit(void *hAerCtrl, int32_t iAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigGetSerialMismatch(void *hAerCtrl, BOOL *serialMismatch)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigRead(void *hAerCtrl, int32_t iAxis, uint8_t *buffer, int32_t bufferSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigRetrieve(void *hAerCtrl, int32_t iAxis)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigWrite(void *hAerCtrl, int32_t iAxis, uint8_t *buffer, int32_t bufferSize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFlashConfigWriteSerialNumber(void *hAerCtrl, int32_t iAxis, const char *pcSerialNumber)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGetFlashConfigMemorySize(void *hAerCtrl, int32_t iAxis, int32_t *memorySize)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGetFlashConfigProgress(void *hAerCtrl, double *operationPercentage)
{
	return NO_ERROR;
}

EXPORT ErrorData AerGetFlashConfigStatus(void *hAerCtrl, int32_t iAxis, int32_t *flashConfigstatus)
{
	return NO_ERROR;
}

EXPORT ErrorData AerLoaderFirmwareBurn(void *hAerCtrl, int32_t dwNodeMask)
{
	return NO_ERROR;
}

EXPORT ErrorData AerLoaderFirmwareLoad(void *hAerCtrl, int32_t dwNodeMask, const char *pszLodFilename)
{
	return NO_ERROR;
}

EXPORT ErrorData AerLoaderGetFirmwareBurnProgress(void *hAerCtrl, BOOL *pbIsBurning,
	double *pdProgressPercent)
{
	return NO_ERROR;
}

EXPORT ErrorData AerLoaderGetFirmwareLoadProgress(void *hAerCtrl, BOOL *pbIsLoading,
	double *pdProgressPercent)
{
	return NO_ERROR;
}

EXPORT ErrorData AerLoaderResetAndIdentify(void *hAerCtrl, BOOL bDoDriveLoading, BOOL bDoCardLoading,
	LOADER_IDENTIFY *pLoaderIdentify, CARDLOADER_INFO *pCardLoaderInfo)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Fieldbus                                                                                   */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorData AerFieldbusGetDriveModbusMasterConnectionInfo(void *hAerCtrl, int16_t wConnectionNum,
	_DriveModbusMasterConnectionInfo *pConnInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFieldbusGetHilscherConnectionInfo(void *hAerCtrl, int16_t wConnectionNum,
	_HilscherConnectionInfo *pConnInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFieldbusGetPCModbusMasterConnectionInfo(void *hAerCtrl, int16_t wConnectionNum,
	_PCModbusMasterConnectionInfo *pConnInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFieldbusGetPCModbusSlaveConnectionInfo(void *hAerCtrl,
	_PCModbusSlaveConnectionInfo *pConnInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFieldbusReset(_FieldbusMapData *pFieldbusMapData)
{
	return NO_ERROR;
}

EXPORT ErrorData AerFieldbusStop(void)
{
	return NO_ERROR;
}

EXPORT void UtilFieldbusGetDefinesFilePath(char *pszPath, int32_t dwPathBytes)
{
}

EXPORT void UtilFieldbusMapDataFree(_FieldbusMapData *pMapData)
{
}

EXPORT ErrorData UtilFieldbusMapDataRead(const char *pszParamFile, _FieldbusMapData *pMapData)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Registry                                                                                   */
/* ------------------------------------------------------------------------------------------ */

static void install_directory(char *path, int32_t capacity)
{
	Dl_info info;
	char *directory = NULL;
	if (dladdr((void *)install_directory, &info) != 0 && info.dli_fname != NULL)
		directory = strdup(info.dli_fname);
	copy_text(path, capacity > 0 ? (size_t)capacity : 0, directory != NULL ? dirname(directory) : "");
	free(directory);
}

EXPORT ErrorData aerRegEnumerateAllFirewireCards(_hardwareDevice *paoDevices, int32_t maxNum,
	int32_t *actualNum)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegEnumerateAllHyperWireCards(_hardwareDevice *paoDevices, int32_t maxNum,
	int32_t *actualNum)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegEnumeratePCICardsConditional(_hardwareDevice *paoDevices, int32_t maxNum,
	int32_t *actualNum, BOOL bFiber)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetActiveOptions(tagAERINT_REG_ACTIVEOPTIONS *pOptions)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetCommServiceTimeoutDefault(int32_t *pdwCommServiceTimeoutMsec,
	int32_t *pdwCommServiceTimeoutNumTimes)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetControllerInfo(char *szControllerId, int32_t dwControllerIdBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetDeviceInfo(tagAERINT_REG_DEVICE_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData AerRegGetDeviceInfo(int32_t dwDeviceID, int32_t dwCard, tagAER_REG_DEVICE_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetDiagnosticAccess(char *pszAccess, int32_t dwAccessBytes)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetInstallDirPath(char *pszFile, int32_t dwStringSize)
{
	install_directory(pszFile, dwStringSize);
	return NO_ERROR;
}

/* The software is installed where the stand-in library is. */
EXPORT ErrorData AerRegGetInstallDirPath(char *pszFile, int32_t dwStringSize)
{
	install_directory(pszFile, dwStringSize);
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetProductKey(char *szProductKey, int32_t len)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegGetWatchdogInfo(tagAERINT_REG_WATCHDOG_INFO *pInfo)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegIsINtimeAutoloadActive(char *pszAutoloadKey, BOOL *pbAutoloadActive)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegIsINtimeISTACKConfigured(BOOL *pbStackConfigured)
{
	return NO_ERROR;
}

EXPORT ErrorData aerRegSetDeviceInfo(tagAERINT_REG_DEVICE_INFO Device)
{
	return NO_ERROR;
}

EXPORT ErrorData regGetDWORD(const char *pszRegKeyPath, const char *pszKey, int32_t *pDword)
{
	KEY(key, "registry/%s/%s", pszRegKeyPath, pszKey);
	*pDword = 0;
	get(key, pDword, sizeof(*pDword));
	return NO_ERROR;
}

EXPORT ErrorData regGetString(const char *pszRegKeyPath, const char *pszKey, char *pszValue,
	int32_t dwValueBytes)
{
	KEY(key, "registry/%s/%s", pszRegKeyPath, pszKey);
	get_string(key, pszValue, dwValueBytes > 0 ? (size_t)dwValueBytes : 0);
	return NO_ERROR;
}

EXPORT ErrorData regSetDWORD(const char *pszRegKeyPath, const char *pszKey, int32_t dword)
{
	KEY(key, "registry/%s/%s", pszRegKeyPath, pszKey);
	put(key, &dword, sizeof(dword));
	return NO_ERROR;
}

EXPORT ErrorData regSetString(const char *pszRegKeyPath, const char *pszKey, const char *pszValue)
{
	KEY(key, "registry/%s/%s", pszRegKeyPath, pszKey);
	put_string(key, pszValue);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Machine configuration                                                                      */
/* ------------------------------------------------------------------------------------------ */

/* The machine configuration: one configuration, whatever file is opened, kept while the library is
   loaded. Each setting is kept as set; a list keeps its count and its entries by index. */
#define SETTING_KEY(name, setting) KEY(name, "machine configuration/%s", setting)

static void set_setting(const char *setting, const void *value, size_t size)
{
	SETTING_KEY(key, setting);
	put(key, value, size);
}

static void get_setting(const char *setting, void *value, size_t size)
{
	SETTING_KEY(key, setting);
	get(key, value, size);
}

static void set_path(const char *setting, const char *path)
{
	SETTING_KEY(key, setting);
	put_string(key, path);
}

static void get_path(const char *setting, char *path, int32_t capacity)
{
	SETTING_KEY(key, setting);
	get_string(key, path, capacity > 0 ? (size_t)capacity : 0);
}

static int32_t list_count(const char *list)
{
	KEY(key, "machine configuration/%s/count", list);
	int32_t count = 0;
	get(key, &count, sizeof(count));
	return count;
}

static void list_set(const char *list, int32_t index, const void *entry, size_t size)
{
	KEY(key, "machine configuration/%s/%d", list, index);
	put(key, entry, size);
}

static void list_get(const char *list, int32_t index, void *entry, size_t size)
{
	KEY(key, "machine configuration/%s/%d", list, index);
	get(key, entry, size);
}

static void list_add(const char *list, const void *entry, size_t size)
{
	int32_t count = list_count(list);
	list_set(list, count, entry, size);
	KEY(key, "machine configuration/%s/count", list);
	count++;
	put(key, &count, sizeof(count));
}

/* Removes the entry at index; the later entries move down one. */
static void list_remove(const char *list, int32_t index, size_t size)
{
	int32_t count = list_count(list);
	if (index < 0 || index >= count)
		return;
	unsigned char *entry = malloc(size);
	for (int32_t i = index; i + 1 < count; i++) {
		memset(entry, 0, size);
		list_get(list, i + 1, entry, size);
		list_set(list, i, entry, size);
	}
	free(entry);
	KEY(last, "machine configuration/%s/%d", list, count - 1);
	forget(last);
	KEY(key, "machine configuration/%s/count", list);
	count--;
	put(key, &count, sizeof(count));
}

/* A galvo calibration file of the list: its path and axis */
typedef struct {
	char path[260];
	int32_t axis;
} GCalFile;

EXPORT ErrorData UtilMachineConfAccessControlFileGet(void *hMachineConfig, char *pszAccessControlFilePath,
	int32_t dwFilePathCount)
{
	get_path("access control file", pszAccessControlFilePath, dwFilePathCount);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfAccessControlFileImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfAccessControlFileSet(void *hMachineConfig,
	const char *pszAccessControlFilePath)
{
	set_path("access control file", pszAccessControlFilePath);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCalFileGet(void *hMachineConfig, int32_t dwCalFileType, char *pszCalFilePath,
	int32_t dwFilePathCount)
{
	char setting[32];
	snprintf(setting, sizeof(setting), "calibration file %d", dwCalFileType);
	get_path(setting, pszCalFilePath, dwFilePathCount);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCalFileImport(void *hMachineConfig, void *hMachineConfigToImport,
	int32_t dwCalFileType)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCalFileSet(void *hMachineConfig, int32_t dwCalFileType,
	const char *pszCalFilePath)
{
	char setting[32];
	snprintf(setting, sizeof(setting), "calibration file %d", dwCalFileType);
	set_path(setting, pszCalFilePath);
	return NO_ERROR;
}

EXPORT void UtilMachineConfClose(void *hMachineConfig)
{
	handle_free(hMachineConfig);
}

EXPORT ErrorData UtilMachineConfCNCOISetupGet(void *hMachineConfig, tagAERINT_CNC_OI_SETUP *pCNCOISetup)
{
	get_setting("operator interface setup", pCNCOISetup, sizeof(*pCNCOISetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCNCOISetupSet(void *hMachineConfig, tagAERINT_CNC_OI_SETUP CNCOISetup)
{
	set_setting("operator interface setup", &CNCOISetup, sizeof(CNCOISetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCompilerOutputDirectoryGet(void *hMachineConfig,
	char *pszCompilerOutputDirectory, int32_t dwFilePathCount)
{
	get_path("compiler output directory", pszCompilerOutputDirectory, dwFilePathCount);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCompilerOutputDirectoryImport(void *hMachineConfig,
	void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfCompilerOutputDirectorySet(void *hMachineConfig,
	const char *pszCompilerOutputDirectory)
{
	set_path("compiler output directory", pszCompilerOutputDirectory);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfDistanceLoggingFileGet(void *hMachineConfig, char *pszDistanceLoggingFilePath,
	int32_t dwFilePathCount)
{
	get_path("distance logging file", pszDistanceLoggingFilePath, dwFilePathCount);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfDistanceLoggingFileImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfDistanceLoggingFileSet(void *hMachineConfig,
	const char *pszDistanceLoggingFilePath)
{
	set_path("distance logging file", pszDistanceLoggingFilePath);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusAddDevice(void *hMachineConfig, _HILSCHER_DEVICE_ENTRY *pDeviceEntry)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusGetDevice(void *hMachineConfig, int32_t dwDeviceIndex,
	_HILSCHER_DEVICE_ENTRY *pDeviceEntry)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusGetMapFile(void *hMachineConfig, char *szMapFilePath,
	int32_t bufferSize)
{
	get_path("fieldbus map file", szMapFilePath, bufferSize);
	return NO_ERROR;
}

/* Fieldbus devices are not kept: there are none. */
EXPORT ErrorData UtilMachineConfFieldbusGetNumDevices(void *hMachineConfig, int32_t *pdwNumDevices)
{
	*pdwNumDevices = 0;
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusRemoveDevice(void *hMachineConfig, int32_t dwDeviceIndex)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusSetDevice(void *hMachineConfig, int32_t dwDeviceIndex,
	_HILSCHER_DEVICE_ENTRY *pDeviceEntry)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFieldbusSetMapFile(void *hMachineConfig, const char *szMapFilePath)
{
	set_path("fieldbus map file", szMapFilePath);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFireWireSetupGet(void *hMachineConfig, tagPCICARD_SETUP *pFireWireSetup)
{
	get_setting("firewire setup", pFireWireSetup, sizeof(*pFireWireSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFireWireSetupImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfFireWireSetupSet(void *hMachineConfig, tagPCICARD_SETUP fireWireSetup)
{
	set_setting("firewire setup", &fireWireSetup, sizeof(fireWireSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileAdd(void *hMachineConfig, const char *pszGCalFilePath, int32_t iAxis)
{
	GCalFile file = { .axis = iAxis };
	copy_text(file.path, sizeof(file.path), pszGCalFilePath);
	list_add("galvo calibration files", &file, sizeof(file));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileGet(void *hMachineConfig, int32_t dwIndex, char *pszGCalFilePath,
	int32_t dwFilePathCount, int32_t *piAxis)
{
	GCalFile file = { .axis = 0 };
	list_get("galvo calibration files", dwIndex, &file, sizeof(file));
	copy_text(pszGCalFilePath, dwFilePathCount > 0 ? (size_t)dwFilePathCount : 0, file.path);
	*piAxis = file.axis;
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileGetCount(void *hMachineConfig, int32_t *pdwCount)
{
	*pdwCount = list_count("galvo calibration files");
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileRemove(void *hMachineConfig, int32_t dwIndex)
{
	list_remove("galvo calibration files", dwIndex, sizeof(GCalFile));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfGCalFileSet(void *hMachineConfig, int32_t dwIndex,
	const char *pszGCalFilePath, int32_t iAxis)
{
	GCalFile file = { .axis = iAxis };
	copy_text(file.path, sizeof(file.path), pszGCalFilePath);
	list_set("galvo calibration files", dwIndex, &file, sizeof(file));
	return NO_ERROR;
}

EXPORT void UtilMachineConfGetPath(char *pszPath, int32_t dwPathBytes)
{
}

EXPORT ErrorData UtilMachineConfHyperWireSetupGet(void *hMachineConfig, tagPCICARD_SETUP *pHyperWireSetup)
{
	get_setting("hyperwire setup", pHyperWireSetup, sizeof(*pHyperWireSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfHyperWireSetupImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfHyperWireSetupSet(void *hMachineConfig, tagPCICARD_SETUP HyperWireSetup)
{
	set_setting("hyperwire setup", &HyperWireSetup, sizeof(HyperWireSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfImport(void *hMachineConfig, void *hMachineConfigToImport, int32_t settings)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfOpen(void **phMachineConfig, const char *pszFile)
{
	*phMachineConfig = handle_new("machine configuration");
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfParamFileGet(void *hMachineConfig, char *pszParameterFilePath,
	int32_t dwFilePathCount)
{
	get_path("parameter file", pszParameterFilePath, dwFilePathCount);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfParamFileImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfParamFileSet(void *hMachineConfig, const char *pszParameterFilePath)
{
	set_path("parameter file", pszParameterFilePath);
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoAddProgram(void *hMachineConfig,
	tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry)
{
	list_add("program automation", &programEntry, sizeof(programEntry));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoGetNumPrograms(void *hMachineConfig, int32_t *pdwNumPrograms)
{
	*pdwNumPrograms = list_count("program automation");
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoGetProgram(void *hMachineConfig, int32_t dwProgramIndex,
	tagAERINT_PROGRAM_AUTOMATION_ENTRY *pProgramEntry)
{
	list_get("program automation", dwProgramIndex, pProgramEntry, sizeof(*pProgramEntry));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoRemoveProgram(void *hMachineConfig, int32_t dwProgramIndex)
{
	list_remove("program automation", dwProgramIndex, sizeof(tagAERINT_PROGRAM_AUTOMATION_ENTRY));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfProgAutoSetProgram(void *hMachineConfig, int32_t dwProgramIndex,
	tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry)
{
	list_set("program automation", dwProgramIndex, &programEntry, sizeof(programEntry));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfRemoteServerGet(void *hMachineConfig,
	tagAERINT_REMOTE_SERVER_SETUP *pRemoteServerSetup)
{
	get_setting("remote server", pRemoteServerSetup, sizeof(*pRemoteServerSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfRemoteServerImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfRemoteServerSet(void *hMachineConfig,
	tagAERINT_REMOTE_SERVER_SETUP remoteServerSetup)
{
	set_setting("remote server", &remoteServerSetup, sizeof(remoteServerSetup));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfSave(void *hMachineConfig)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfSMCInfoGet(void *hMachineConfig, tagAERINT_SMC_INFO *pSMCInfo)
{
	get_setting("controller setup", pSMCInfo, sizeof(*pSMCInfo));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfSMCInfoImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfSMCInfoSet(void *hMachineConfig, tagAERINT_SMC_INFO SMCInfo)
{
	set_setting("controller setup", &SMCInfo, sizeof(SMCInfo));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableAddTool(void *hMachineConfig, tagAERINT_TOOL_TABLE_ENTRY toolEntry)
{
	list_add("tool table", &toolEntry, sizeof(toolEntry));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableGetNumTools(void *hMachineConfig, int32_t *pdwNumTools)
{
	*pdwNumTools = list_count("tool table");
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableGetTool(void *hMachineConfig, int32_t dwToolIndex,
	tagAERINT_TOOL_TABLE_ENTRY *pToolEntry)
{
	list_get("tool table", dwToolIndex, pToolEntry, sizeof(*pToolEntry));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableImport(void *hMachineConfig, void *hMachineConfigToImport)
{
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableRemoveTool(void *hMachineConfig, int32_t dwToolIndex)
{
	list_remove("tool table", dwToolIndex, sizeof(tagAERINT_TOOL_TABLE_ENTRY));
	return NO_ERROR;
}

EXPORT ErrorData UtilMachineConfToolTableSetTool(void *hMachineConfig, int32_t dwToolIndex,
	tagAERINT_TOOL_TABLE_ENTRY toolEntry)
{
	list_set("tool table", dwToolIndex, &toolEntry, sizeof(toolEntry));
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Linked lists                                                                               */
/* ------------------------------------------------------------------------------------------ */

EXPORT void *llAdd(void **hList, void *data)
{
	return 0;
}

EXPORT void *llAddNode(tagLL_NODE *node, void **head)
{
	return 0;
}

EXPORT void *llAddNodeEnd(tagLL_NODE *node, void **head)
{
	return 0;
}

EXPORT int32_t llContains(void **hList, void *data)
{
	return 0;
}

EXPORT void *llCreate(void **phList)
{
	return 0;
}

EXPORT void llDestroy(void **hList)
{
}

EXPORT void *llFindRemove(void **hList, void *data)
{
	return 0;
}

EXPORT void *llGet(void **hList, int32_t index)
{
	return 0;
}

EXPORT void *llInsertNode(tagLL_NODE *node, tagLL_NODE *base)
{
	return 0;
}

EXPORT void *llRemove(void **hList, int32_t index)
{
	return 0;
}

EXPORT void *llRemoveNode(tagLL_NODE *node)
{
	return 0;
}

EXPORT int32_t llSize(void **hList)
{
	return 0;
}

EXPORT void *llStackNode(tagLL_NODE *node, tagLL_NODE *base)
{
	return 0;
}

/* ------------------------------------------------------------------------------------------ */
/* Text and path helpers                                                                      */
/* ------------------------------------------------------------------------------------------ */

EXPORT void AddTrailingBackslash(char *path, int32_t pathChars)
{
}

EXPORT void aerAddAbsolutePath(char *pszFileName)
{
}

EXPORT double AerAtoDbl(char *iv_pString, int32_t *ierror, BOOL bCheck)
{
	return 0;
}

EXPORT int32_t AerIsbadflt(char *iv_pString)
{
	return 0;
}

EXPORT int32_t AerIsBadLong(char *iv_pString)
{
	return 0;
}

EXPORT BOOL AerIsSeperator(char *iv_pString, int32_t indx)
{
	return 0;
}

EXPORT BOOL AerIsTerminator(char *iv_pString, int32_t indx)
{
	return 0;
}

EXPORT int32_t AerNextWord(char *iv_pString, int32_t indxStart, int32_t *pdwIndexWordStart)
{
	return 0;
}

EXPORT BOOL CreateDACL(_SECURITY_ATTRIBUTES *pSA)
{
	return 0;
}

EXPORT int32_t createGuidString(char *guidStr, int32_t bufLen)
{
	return 0;
}

EXPORT void GetCombinedPath(char *parentDir, char *relPath, char *combined, int32_t size)
{
}

EXPORT void GetCommonApplicationDataPath(char *pszPath)
{
}

EXPORT void GetCommonDocumentsPath(char *pszPath)
{
}

EXPORT void GetCommonSignalLogPath(char *pszPath)
{
}

EXPORT void GetParentDirectory(char *path, char *parent, int32_t size)
{
}

EXPORT BOOL IsPathAbsolute(char *path)
{
	return 0;
}

EXPORT void PathRelativeToAbsolute(char *relPath, char *absPath, int32_t absPathBytes)
{
}

EXPORT void RemoveTrailingBackslash(char *path, int32_t pathChars)
{
}

EXPORT BOOL safe_snprintf(char *buffer, size_t sizeInBytes, char *format)
{
	return 0;
}

EXPORT BOOL safe_strcat(char *strDest, size_t sizeInBytes, char *strSource)
{
	return 0;
}

EXPORT BOOL safe_strcpy_s(char *Dst, size_t numberOfElements, char *Src)
{
	return 0;
}

EXPORT void StringRemove(char *outString, int32_t outStringBytes, char *inString, char removeChar)
{
}

EXPORT void StringReplace(char *str, int32_t strSize, char findChar, char replaceChar)
{
}

