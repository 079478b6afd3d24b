/*
 * EnsembleCore64.c
 *
 * A PLAIN STAND-IN for the controller's own native library, "EnsembleCore64.dll", that part 006
 * (Garvaren.Ensemble) calls through the DllImport declarations in src/Core/Wrapper.cs. It is not
 * the real library: it talks to no device, moves nothing and simulates no motion. It defines
 * every entry point declared there for EnsembleCore64.dll, with the C layout of the C# types as
 * they are marshalled, so that the library's own code runs:
 *
 *  - every call returns ErrorCode.NoError (0) and leaves the error text buffer empty;
 *  - dllOpenNetwork reports one controller (number 0, Ethernet) with two drives, one axis each
 *    (axes 0 and 1); dllCloseNetwork closes it again;
 *  - what is set through the stand-in is kept in a small table and read back: parameters,
 *    string parameters, global registers, task variables, DSP and flash memory, network node
 *    settings, machine configuration profiles, parameter file values;
 *  - everything else comes back zeroed or empty: status, diagnostics, collected data, drive
 *    information, archive listings, compiler results (a build has no errors), debug symbols;
 *  - a program or command line that is loaded and run completes at once (task state "Program
 *    Complete"); a command line's "DIM RET As <type>" gives RET that type with a zero value,
 *    and the global register statements "IGLOBAL(n) = v", "DGLOBAL(n) = v", "RET = IGLOBAL(n)"
 *    and "RET = DGLOBAL(n)" write and read the same registers as the bulk register calls;
 *  - data collection has all allocated points collected (zeroed) as soon as it is triggered.
 *
 * The library's code opens two named events per controller that the device's library publishes
 * ("Ensemble_Resetting_<name>_<type>" and "Ensemble_Reset_<name>_<type>"). Under Mono such names
 * live inside the process, so the stand-in creates them there through Mono's exported runtime
 * functions while the network is open. They are never signalled: no reset is simulated.
 *
 * Built with gcc into libEnsembleCore64.so (see build.sh); Mono maps "EnsembleCore64.dll" to it
 * through the dllmap in Garvaren.Ensemble.dll.config.
 */

#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define EXPORT __attribute__((visibility("default")))

/* ------------------------------------------------------------------------------------------ */
/* Types, as the C# declarations marshal them                                                  */
/* ------------------------------------------------------------------------------------------ */

typedef int32_t ErrorCode;              /* Garvaren.Ensemble.Core.ErrorCode */
#define NO_ERROR 0

/* enums, marshalled as 4-byte ints */
typedef int32_t FlashMode;              /* Erase = 1, Save = 2, Read = 3, Write = 4 */
typedef int32_t FlashType;              /* Integer = 1, Float = 2, Long = 3, Double = 4 */
typedef int32_t PluginAccessType;
typedef int32_t PluginMode;
typedef int32_t ProgressType;
typedef int32_t AxisMismatch;
typedef int32_t AxisCalFileType;

/* [StructLayout(LayoutKind.Sequential, Pack = 4)] structures */
#pragma pack(push, 4)

typedef struct {                        /* Communication.ConnectionInfo */
	int32_t controllerType;
	int32_t ControllerNumber;
	int32_t CommType;
	char ControllerName[32];
	char NodeTypeName[32];
	int32_t IsPlus;
	int32_t EnsembleType;
	int32_t controllerFlags;
} ConnectionInfo;

typedef struct {                        /* Commands.ReturnValues */
	int32_t IntValue;
	double DoubleValue;
	float FloatValue;
	int64_t LongValue;
	char StringValue[32];
} ReturnValues;

typedef struct {                        /* DiagPacket */
	double PositionCommand;
	double PositionFeedback;
	double PositionFeedbackAuxiliary;
	uint32_t AxisStatus;
	uint32_t AxisFault;
	float AnalogInput0;
	float AnalogInput1;
	uint16_t DigitalOutput0;
	uint16_t DigitalInput0;
	uint8_t DigitalOutput1;
	uint8_t DigitalOutput2;
	uint8_t DigitalInput1;
	uint8_t DigitalInput2;
	float CurrentCommand;
	float CurrentFeedback;
	float AmpTemperature;
	uint32_t DebugFlags;
	double ProgramPositionCommand;
	int32_t ProgramCountTask[5];
	uint32_t PacketTime;
	double ProgramPositionFeedback;
	int32_t AbsolutePosition;
	uint8_t PlaneStatus[4];
	int32_t TaskState[6];
	float AnalogInput2;
	float AnalogInput3;
	float AnalogOutput[4];
	double CountsPerUserUnit;
	float AnalogOutput4;
	float VoltageFeedback;
	float VoltageCommand;
} DiagPacket;

typedef struct {                        /* Communication.DHCPDriveNameInfo */
	char DriveName[128];
	int32_t DHCPEnabled;
} DHCPDriveNameInfo;

typedef struct {                        /* Communication.ChangeIPInfo */
	int64_t MacAddress;
	char CurrentIP[16];
	char CurrentSubnetMask[16];
	char CurrentGateway[16];
	char NewIP[16];
	char NewSubnetMask[16];
	char NewGateway[16];
} ChangeIPInfo;

typedef struct {                        /* Communication.FatalErrorInfo */
	int32_t FatalErrorCode;
	char FatalErrorString[256];
} FatalErrorInfo;

typedef struct {                        /* Communication.TaskErrorInfo */
	int32_t TaskErrorCode;
	char TaskErrorString[256];
} TaskErrorInfo;

typedef struct {                        /* Communication.IPAddressInfo */
	int32_t DriveNumber;
	int64_t MacAddress;
	char IPAddress[16];
	char SubnetMask[16];
	char Gateway[16];
} IPAddressInfo;

typedef struct {                        /* Communication.LineNumberInfo */
	int32_t LineNumber;
	char FilePath[512];
	int32_t ProgramEnd;
} LineNumberInfo;

typedef struct {                        /* Communication.InterDriveStatusInfo (bool = 4 bytes) */
	int32_t NumberOfAxisOnChain;
	int32_t ErrorStatus;
	int32_t State;
	int32_t InterDriveConfig;
	int32_t ThisAddr;
	int32_t AxisMask;
	int32_t axisMismatch;
	int32_t RebootCount;
	int32_t MasterEnumerationCount;
	int32_t SlaveEnumerationCount;
	int32_t SingleEnumerationCount;
	int32_t CommunicationErrorCount;
	int32_t BusReconfigurationCount;
	int32_t RebootLinkStatus;
	int32_t PeerToPeerMode;
} InterDriveStatusInfo;

typedef struct {                        /* Core.DirectoryStatus */
	int32_t NumberOfFiles;
	int32_t FreeMemory;
} DirectoryStatus;

typedef struct {                        /* Communication.ProfileEntry */
	char controllerName[32];
	int32_t communicationType;
	char controllerAddress[256];
} ProfileEntry;

typedef struct {                        /* Communication.StandaloneConfiguration */
	ProfileEntry ProfileEntries[1024];
	int32_t ProfileEntriesCount;
} StandaloneConfiguration;

#pragma pack(pop)

/* Sequential structures with the default packing */

typedef struct {                        /* Information.ControllerInfo */
	float AmpSize;
	int32_t SoftwareVersion;
	int32_t FPGAVersion;
	int32_t componentType;
	int32_t AmplifierType;
	int32_t HardwareVersion;
} ControllerInfo;

typedef struct {                        /* Parameters.ParameterValues */
	int32_t IntValue;
	double DoubleValue;
	float FloatValue;
	int64_t LongValue;
	char StringValue[32];
} ParameterValues;

typedef struct {                        /* Parameters.ParameterData */
	ParameterValues Value;
	ParameterValues Minimum;
	ParameterValues Maximum;
	int32_t HasBounds;
	int32_t ValueType;
	int32_t ReturnType;
	char Name[128];
} ParameterData;

typedef struct {                        /* Tasks.IntrinsicVal (char: 1 byte, string: char*) */
	char CharValue;
	int32_t IntValue;
	int64_t LongValue;
	float FloatValue;
	double DoubleValue;
	char *StringValue;
} IntrinsicVal;

typedef struct {                        /* Tasks.VariableData */
	IntrinsicVal Value;
	int32_t Type;
	int32_t Address;
	int32_t MemType;
	char Name[128];
} VariableData;

enum { CharVar = 2, IntVar = 3, LongVar = 4, FloatVar = 5, DoubleVar = 6, StringVar = 12 };

typedef struct {                        /* FlashValue */
	double DoubleValue;
	float FloatValue;
	int32_t IntegerValue;
	int64_t LongValue;
} FlashValue;

typedef struct {                        /* DataCollection.CollectionStatus */
	int32_t MaxAllowedSamples;
	int32_t AllocatedSamples;
	int32_t NumberOfPointsCollected;
	int32_t CollectionStatusMask;
	int32_t ScopeTriggerId;
} CollectionStatus;

typedef struct {                        /* Core.DateInfo */
	int32_t Day;
	int32_t Month;
	int32_t Date;
	int32_t Year;
} DateInfo;

typedef struct {                        /* Core.TimeInfo */
	int32_t Hour;
	int32_t Minute;
	char DayTime[5];
} TimeInfo;

typedef struct {                        /* Core.FileInfo */
	char Name[32];
	int32_t FileSize;
	int32_t UserAttributes;
	int32_t SystemAttributes;
	DateInfo ModifiedDate;
	TimeInfo ModifiedTime;
} FileInfo;

typedef struct {                        /* Communication.TaskUsageStatInfo */
	int32_t TimeSlotMeasurementMode;
	int32_t Task0_B, Task1, Task2, Task3, Task4;
	int32_t Task0_B1, Task0_A1, Task0_B2, Task0_A2, Task0_A;
	int32_t PseudoIdleTask;
	int32_t TimeSlotMeasurement[20];
	int32_t NumOfSamplesCommanded;
	int32_t TotalSamples;
	double TotalTime;
	int32_t SamplesRemaining;
	double TimeRemaining;
} TaskUsageStatInfo;

typedef struct {                        /* Core.FirmwareUpdateStatus */
	int32_t Status;
} FirmwareUpdateStatus;

/* ------------------------------------------------------------------------------------------ */
/* The controller the stand-in reports                                                         */
/* ------------------------------------------------------------------------------------------ */

#define CONTROLLER_NAME "StandIn"
#define COMM_ETHERNET   2               /* CommunicationType.Ethernet */
#define DRIVE_COUNT     2               /* drive i carries axis i */
#define AXIS_MASK       0x3
#define TASK_COUNT      9               /* entries of the task state array */

enum { TaskIdle = 1, TaskProgramReady = 2, TaskProgramPaused = 4, TaskProgramComplete = 5 };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int network_open;
static int task_states[TASK_COUNT] = { TaskIdle, TaskIdle, TaskIdle, TaskIdle, TaskIdle,
	TaskIdle, TaskIdle, TaskIdle, TaskIdle };
static VariableData ret_variables[TASK_COUNT];   /* "RET" of the last command line per task */
static CollectionStatus collection;
static int32_t collection_rate;
static int32_t loader_running;
static int32_t ethernet_timeout, ethernet_retries;
static StandaloneConfiguration saved_configuration;  /* what dllUtilMachineConfSave stored */

/* The table of values set through the stand-in: a key and the bytes last set under it */
#include "../../common/value_table.h"

static void put_string(const char *key, const char *text)
{
	put(key, text != NULL ? text : "", text != NULL ? strlen(text) + 1 : 1);
}

/* Reads a string set under key into buffer (capacity bytes); "" when nothing was set. */
static void get_string(const char *key, char *buffer, size_t capacity)
{
	if (buffer == NULL || capacity == 0)
		return;
	buffer[0] = '\0';
	get(key, buffer, capacity);
	buffer[capacity - 1] = '\0';
}

static void copy_text(char *buffer, size_t capacity, const char *text)
{
	if (buffer == NULL || capacity == 0)
		return;
	snprintf(buffer, capacity, "%s", text != NULL ? text : "");
}

#define KEY(name, ...) char name[320]; snprintf(name, sizeof(name), __VA_ARGS__)

static void set_task_state(int task, int state)
{
	pthread_mutex_lock(&lock);
	if (task >= 0 && task < TASK_COUNT)
		task_states[task] = state;
	pthread_mutex_unlock(&lock);
}

/* ------------------------------------------------------------------------------------------ */
/* The reset events the library's code opens (Information.cs, ControllerResetWaiter)           */
/* ------------------------------------------------------------------------------------------ */

/* Mono's exported runtime functions, found in the running process (absent elsewhere). */
#define MONO_FUNCTION(name, type) ((type)dlsym(RTLD_DEFAULT, name))

static uint32_t reset_events[2];        /* GC handles of the two events while the network is open */
static void *reset_events_domain;

static void publish_reset_events(const char *controllerName, const char *communicationType)
{
	void *(*domain_get)(void) = MONO_FUNCTION("mono_domain_get", void *(*)(void));
	void *(*get_corlib)(void) = MONO_FUNCTION("mono_get_corlib", void *(*)(void));
	void *(*class_from_name)(void *, const char *, const char *) =
		MONO_FUNCTION("mono_class_from_name", void *(*)(void *, const char *, const char *));
	void *(*method_from_name)(void *, const char *, int) =
		MONO_FUNCTION("mono_class_get_method_from_name", void *(*)(void *, const char *, int));
	void *(*object_new)(void *, void *) = MONO_FUNCTION("mono_object_new", void *(*)(void *, void *));
	void *(*string_new)(void *, const char *) = MONO_FUNCTION("mono_string_new", void *(*)(void *, const char *));
	void *(*runtime_invoke)(void *, void *, void **, void **) =
		MONO_FUNCTION("mono_runtime_invoke", void *(*)(void *, void *, void **, void **));
	uint32_t (*gchandle_new)(void *, int) = MONO_FUNCTION("mono_gchandle_new", uint32_t (*)(void *, int));

	if (!domain_get || !get_corlib || !class_from_name || !method_from_name || !object_new || !string_new ||
	    !runtime_invoke || !gchandle_new)
		return;
	void *domain = domain_get();
	if (reset_events[0] != 0 && reset_events_domain == domain)
		return;
	void *eventClass = class_from_name(get_corlib(), "System.Threading", "EventWaitHandle");
	void *constructor = eventClass != NULL ? method_from_name(eventClass, ".ctor", 3) : NULL;
	if (domain == NULL || constructor == NULL)
		return;

	/* new EventWaitHandle(false, EventResetMode.AutoReset, name): opens the event if it exists */
	const char *kinds[] = { "Resetting", "Reset" };
	for (int i = 0; i < 2; i++) {
		char name[160];
		snprintf(name, sizeof(name), "Ensemble_%s_%s_%s", kinds[i], controllerName, communicationType);
		uint8_t initialState = 0;
		int32_t mode = 0;
		void *exception = NULL;
		void *args[] = { &initialState, &mode, string_new(domain, name) };
		void *event = object_new(domain, eventClass);
		runtime_invoke(constructor, event, args, &exception);
		reset_events[i] = exception == NULL ? gchandle_new(event, 0) : 0;
	}
	reset_events_domain = domain;
}

static void release_reset_events(void)
{
	void *(*domain_get)(void) = MONO_FUNCTION("mono_domain_get", void *(*)(void));
	void (*gchandle_free)(uint32_t) = MONO_FUNCTION("mono_gchandle_free", void (*)(uint32_t));
	for (int i = 0; i < 2; i++) {
		if (reset_events[i] != 0 && domain_get && gchandle_free && domain_get() == reset_events_domain)
			gchandle_free(reset_events[i]);
		reset_events[i] = 0;
	}
}

/* ------------------------------------------------------------------------------------------ */
/* Network, controller and drive information                                                   */
/* ------------------------------------------------------------------------------------------ */

static void describe_controller(ConnectionInfo *info)
{
	memset(info, 0, sizeof(*info));
	info->ControllerNumber = 0;
	info->CommType = COMM_ETHERNET;
	copy_text(info->ControllerName, sizeof(info->ControllerName), CONTROLLER_NAME);
}

EXPORT ErrorCode dllOpenNetwork(void **argument1, int32_t *argument2, char *argument3)
{
	ConnectionInfo *list = malloc(sizeof(ConnectionInfo));
	describe_controller(list);
	publish_reset_events(list->ControllerName, "Ethernet");
	pthread_mutex_lock(&lock);
	network_open = 1;
	pthread_mutex_unlock(&lock);
	*argument1 = list;
	*argument2 = 1;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeOpenNetworkAllocation(void *argument1, int32_t argument2, char *argument3)
{
	free(argument1);
	return NO_ERROR;
}

static void close_network(void)
{
	release_reset_events();
	pthread_mutex_lock(&lock);
	network_open = 0;
	for (int i = 0; i < TASK_COUNT; i++)
		task_states[i] = TaskIdle;
	pthread_mutex_unlock(&lock);
}

EXPORT ErrorCode dllCloseNetwork(char *argument1)
{
	close_network();
	return NO_ERROR;
}

EXPORT ErrorCode dllCloseAllDrives(char *argument1)
{
	close_network();
	return NO_ERROR;
}

EXPORT ErrorCode dllGetDriveList(int32_t argument1, ConnectionInfo *argument2, char *argument3)
{
	describe_controller(argument2);
	return NO_ERROR;
}

/* The stand-in searches no network: nothing is found. */
EXPORT ErrorCode dllIdentifyNetwork(void **argument1, int32_t *argument2, char *argument3)
{
	*argument1 = NULL;
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllUsbIdentifyNetwork(void **argument1, int32_t *argument2, char *argument3)
{
	*argument1 = NULL;
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeIdentifyNetworkAllocation(void *argument1, int32_t argument2, char *argument3)
{
	free(argument1);
	return NO_ERROR;
}

static int32_t drives_on_network(void)
{
	pthread_mutex_lock(&lock);
	int32_t count = network_open ? DRIVE_COUNT : 0;
	pthread_mutex_unlock(&lock);
	return count;
}

EXPORT ErrorCode dllGetNumberDrives(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = DRIVE_COUNT;
	return NO_ERROR;
}

EXPORT ErrorCode dllGetTotalNumDrives(int32_t *argument1, char *argument2)
{
	*argument1 = drives_on_network();
	return NO_ERROR;
}

EXPORT ErrorCode dllGetNumEthernetDrives(int32_t *argument1, char *argument2)
{
	*argument1 = drives_on_network();
	return NO_ERROR;
}

EXPORT ErrorCode dllGetNumUsbDrives(int32_t *argument1, char *argument2)
{
	*argument1 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllGetDriveIndexInfo(int32_t argument1, int32_t argument2, int32_t *argument3,
	ControllerInfo *argument4, char *argument5)
{
	*argument3 = argument2 >= 0 && argument2 < DRIVE_COUNT ? 1 << argument2 : 0;
	memset(argument4, 0, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllInterDriveReset(int32_t argument1, int32_t *argument2, int32_t *argument3, char *argument4)
{
	*argument2 = AXIS_MASK;
	*argument3 = 0;                 /* AxisMismatch.None */
	return NO_ERROR;
}

EXPORT ErrorCode dllInterDriveGetStatus(int32_t argument1, InterDriveStatusInfo *argument2, char *argument3)
{
	memset(argument2, 0, sizeof(*argument2));
	argument2->NumberOfAxisOnChain = DRIVE_COUNT;
	argument2->AxisMask = AXIS_MASK;
	return NO_ERROR;
}

EXPORT ErrorCode dllReEnumerateAxisMap(int32_t argument1, int32_t *argument2, AxisMismatch *argument3, char *argument4)
{
	*argument2 = DRIVE_COUNT;
	*argument3 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllDriveInfo(int32_t argument1, int32_t argument2, ControllerInfo *argument3, char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetDriveInfo(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	double *argument5, char *argument6)
{
	*argument5 = 0;
	return NO_ERROR;
}

/* The item arrays (argument2..argument5) are the caller's fresh, zeroed arrays: left as they are. */
EXPORT ErrorCode dllGetDriveItems(int32_t argument1, void *argument2, void *argument3, void *argument4,
	void *argument5, int32_t argument6, char *argument7)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllGetDriveInfoAll(int32_t argument1, int32_t argument2, int32_t argument3, void **argument4,
	char *argument5)
{
	*argument4 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeDriveInfoAll(void **argument1, char *argument2)
{
	free(*argument1);
	*argument1 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllBlinkAxis(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllRebootDriveNum(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllRebootInDemoMode(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllSetPassword(int32_t argument1, char *argument2, char *argument3, char *argument4)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllGetActiveFeatures(int32_t argument1, int32_t argument2, int32_t *argument3, char *argument4)
{
	*argument3 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllFeatureSetup(int32_t argument1, char *argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllGetFatalError(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllGetFatalErrorString(int32_t argument1, FatalErrorInfo *argument2, char *argument3)
{
	memset(argument2, 0, sizeof(*argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetErrorMessage(ErrorCode argument1, char *argument2, char *argument3)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Parameters                                                                                  */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllPutParameter(int32_t argument1, int32_t argument2, int32_t argument3, ParameterData *argument4,
	char *argument5)
{
	KEY(key, "parameter/%d/%d/%.128s", argument2, argument3, argument4->Name);
	put(key, &argument4->Value, sizeof(argument4->Value));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetParameter(int32_t argument1, int32_t argument2, int32_t argument3, ParameterData *argument4,
	char *argument5)
{
	KEY(key, "parameter/%d/%d/%.128s", argument2, argument3, argument4->Name);
	memset(&argument4->Value, 0, sizeof(argument4->Value));
	get(key, &argument4->Value, sizeof(argument4->Value));
	return NO_ERROR;
}

/* An array of ten ParameterData, one per axis, freed by dllFreeParameterAllAxis. */
EXPORT ErrorCode dllGetParameterAllAxis(int32_t argument1, char *argument2, void **argument3, char *argument4)
{
	ParameterData *all = calloc(10, sizeof(ParameterData));
	for (int axis = 0; axis < 10; axis++) {
		copy_text(all[axis].Name, sizeof(all[axis].Name), argument2);
		dllGetParameter(argument1, axis, 0, &all[axis], argument4);
	}
	*argument3 = all;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeParameterAllAxis(void **argument1, char *argument2)
{
	free(*argument1);
	*argument1 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllSetParameterByNumber(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	double argument5, char *argument6)
{
	KEY(key, "parameter#/%d/%d/%d", argument2, argument3, argument4);
	put(key, &argument5, sizeof(argument5));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetParameterByNumber(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	double *argument5, char *argument6)
{
	KEY(key, "parameter#/%d/%d/%d", argument2, argument3, argument4);
	*argument5 = 0;
	get(key, argument5, sizeof(*argument5));
	return NO_ERROR;
}

EXPORT ErrorCode dllSetStringParameter(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	char *argument5, char *argument6)
{
	KEY(key, "string parameter/%d/%d/%d", argument2, argument3, argument4);
	put_string(key, argument5);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetStringParameter(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	char *argument5, int32_t argument6, char *argument7)
{
	KEY(key, "string parameter/%d/%d/%d", argument2, argument3, argument4);
	get_string(key, argument5, argument6 > 0 ? (size_t)argument6 : 0);
	return NO_ERROR;
}

/* Back to defaults: the stand-in's default is "nothing set". */
EXPORT ErrorCode dllSetDefaultParameters(int32_t argument1, char *argument2)
{
	forget("parameter");
	forget("string parameter");
	return NO_ERROR;
}

EXPORT ErrorCode dllSaveParameters(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Parameter files: a handle holding the values set on it                                      */
/* ------------------------------------------------------------------------------------------ */

typedef struct {
	char prefix[48];                /* key prefix of this file's values in the table */
} ParameterFile;

/* The key prefix of a parameter file's values (a null handle has a prefix of its own). */
static const char *file_prefix(void *handle)
{
	return handle != NULL ? ((ParameterFile *)handle)->prefix : "parameter file 0/";
}

static ParameterFile *parameter_file_new(void)
{
	static unsigned long next;
	ParameterFile *file = malloc(sizeof(ParameterFile));
	pthread_mutex_lock(&lock);
	snprintf(file->prefix, sizeof(file->prefix), "parameter file %lu/", ++next);
	pthread_mutex_unlock(&lock);
	return file;
}

EXPORT ErrorCode dllParameterFileOpen(char *argument1, void **argument2, char *argument3)
{
	*argument2 = parameter_file_new();
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileGetDefault(void **argument1, char *argument2)
{
	*argument1 = parameter_file_new();
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileClose(void *argument1, char *argument2)
{
	ParameterFile *file = argument1;
	if (file != NULL) {
		forget(file->prefix);
		free(file);
	}
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileSave(void *argument1, char *argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileSetAxisMask(void *argument1, uint32_t argument2, char *argument3)
{
	KEY(key, "%saxis mask", file_prefix(argument1));
	put(key, &argument2, sizeof(argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileGetAxisMask(void *argument1, uint32_t *argument2, char *argument3)
{
	KEY(key, "%saxis mask", file_prefix(argument1));
	*argument2 = 0;
	get(key, argument2, sizeof(*argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileSetValue(void *argument1, uint32_t argument2, uint32_t argument3, double argument4,
	char *argument5)
{
	KEY(key, "%svalue/%u", file_prefix(argument1), argument2);
	put(key, &argument4, sizeof(argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileGetValue(void *argument1, uint32_t argument2, uint32_t argument3, double *argument4,
	char *argument5)
{
	KEY(key, "%svalue/%u", file_prefix(argument1), argument2);
	*argument4 = 0;
	get(key, argument4, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileSetValueString(void *argument1, uint32_t argument2, uint32_t argument3,
	char *argument4, char *argument5)
{
	KEY(key, "%sstring/%u", file_prefix(argument1), argument2);
	put_string(key, argument4);
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileGetValueString(void *argument1, uint32_t argument2, uint32_t argument3,
	char *argument4, uint32_t argument5, char *argument6)
{
	KEY(key, "%sstring/%u", file_prefix(argument1), argument2);
	get_string(key, argument4, argument5);
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileSetData(void *argument1, char *argument2, char *argument3)
{
	KEY(key, "%sdata", file_prefix(argument1));
	put_string(key, argument2);
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterFileGetData(void *argument1, char *argument2, char *argument3, uint32_t argument4,
	char *argument5)
{
	KEY(key, "%sdata", file_prefix(argument1));
	get_string(key, argument3, argument4);
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterSendToController(int32_t argument1, void *argument2, int32_t argument3, char *argument4)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllParameterRetrieveFromController(int32_t argument1, void *argument2, int32_t argument3,
	char *argument4)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Registers, variables, DSP and flash memory                                                  */
/* ------------------------------------------------------------------------------------------ */

static void set_integer_register(int32_t address, int32_t value)
{
	KEY(key, "integer register/%d", address);
	put(key, &value, sizeof(value));
}

static int32_t integer_register(int32_t address)
{
	KEY(key, "integer register/%d", address);
	int32_t value = 0;
	get(key, &value, sizeof(value));
	return value;
}

static void set_double_register(int32_t address, double value)
{
	KEY(key, "double register/%d", address);
	put(key, &value, sizeof(value));
}

static double double_register(int32_t address)
{
	KEY(key, "double register/%d", address);
	double value = 0;
	get(key, &value, sizeof(value));
	return value;
}

EXPORT ErrorCode dllSetBulkIntegerReg(int32_t argument1, int32_t argument2, int32_t argument3, void *argument4,
	char *argument5)
{
	for (int32_t i = 0; i < argument3; i++)
		set_integer_register(argument2 + i, ((int32_t *)argument4)[i]);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetBulkIntegerReg(int32_t argument1, int32_t argument2, int32_t argument3, void *argument4,
	char *argument5)
{
	for (int32_t i = 0; i < argument3; i++)
		((int32_t *)argument4)[i] = integer_register(argument2 + i);
	return NO_ERROR;
}

EXPORT ErrorCode dllSetBulkDoubleReg(int32_t argument1, int32_t argument2, int32_t argument3, void *argument4,
	char *argument5)
{
	for (int32_t i = 0; i < argument3; i++)
		set_double_register(argument2 + i, ((double *)argument4)[i]);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetBulkDoubleReg(int32_t argument1, int32_t argument2, int32_t argument3, void *argument4,
	char *argument5)
{
	for (int32_t i = 0; i < argument3; i++)
		((double *)argument4)[i] = double_register(argument2 + i);
	return NO_ERROR;
}

/* A task variable as kept in the table: the value fields without the string pointer. */
typedef struct {
	int32_t Type;
	char CharValue;
	int32_t IntValue;
	int64_t LongValue;
	float FloatValue;
	double DoubleValue;
	char StringValue[];
} StoredVariable;

/* Hands a string back through VariableData: the marshaller frees the field after the call. */
static void return_string(VariableData *variable, const char *text)
{
	free(variable->Value.StringValue);
	variable->Value.StringValue = strdup(text);
}

EXPORT ErrorCode dllPutIntrinsicVariable(int32_t argument1, int32_t argument2, VariableData *argument3,
	char *argument4)
{
	const char *text = argument3->Value.StringValue != NULL ? argument3->Value.StringValue : "";
	size_t size = sizeof(StoredVariable) + strlen(text) + 1;
	StoredVariable *stored = calloc(1, size);
	stored->Type = argument3->Type;
	stored->CharValue = argument3->Value.CharValue;
	stored->IntValue = argument3->Value.IntValue;
	stored->LongValue = argument3->Value.LongValue;
	stored->FloatValue = argument3->Value.FloatValue;
	stored->DoubleValue = argument3->Value.DoubleValue;
	strcpy(stored->StringValue, text);
	KEY(key, "variable/%d/%.128s", argument2, argument3->Name);
	put(key, stored, size);
	free(stored);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetIntrinsicVariable(int32_t argument1, int32_t argument2, VariableData *argument3,
	char *argument4)
{
	if (strncmp(argument3->Name, "RET", sizeof(argument3->Name)) == 0 && argument2 >= 0 && argument2 < TASK_COUNT) {
		pthread_mutex_lock(&lock);
		VariableData ret = ret_variables[argument2];
		pthread_mutex_unlock(&lock);
		argument3->Type = ret.Type;
		argument3->Value.CharValue = ret.Value.CharValue;
		argument3->Value.IntValue = ret.Value.IntValue;
		argument3->Value.LongValue = ret.Value.LongValue;
		argument3->Value.FloatValue = ret.Value.FloatValue;
		argument3->Value.DoubleValue = ret.Value.DoubleValue;
		if (ret.Type == StringVar)
			return_string(argument3, "");
		return NO_ERROR;
	}

	KEY(key, "variable/%d/%.128s", argument2, argument3->Name);
	pthread_mutex_lock(&lock);
	Entry *e = find(key);
	StoredVariable *stored = NULL;
	if (e != NULL) {
		stored = malloc(e->size);
		memcpy(stored, e->data, e->size);
	}
	pthread_mutex_unlock(&lock);
	if (stored == NULL)
		return NO_ERROR;
	argument3->Type = stored->Type;
	argument3->Value.CharValue = stored->CharValue;
	argument3->Value.IntValue = stored->IntValue;
	argument3->Value.LongValue = stored->LongValue;
	argument3->Value.FloatValue = stored->FloatValue;
	argument3->Value.DoubleValue = stored->DoubleValue;
	if (stored->Type == StringVar)
		return_string(argument3, stored->StringValue);
	free(stored);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetVarAddress(int32_t argument1, int32_t argument2, VariableData *argument3, char *argument4)
{
	argument3->Address = 0;
	return NO_ERROR;
}

static ErrorCode write_memory(const char *kind, int32_t address, const void *value, size_t size)
{
	KEY(key, "dsp memory/%s/%d", kind, address);
	put(key, value, size);
	return NO_ERROR;
}

static ErrorCode read_memory(const char *kind, int32_t address, ReturnValues *result, void *value, size_t size)
{
	KEY(key, "dsp memory/%s/%d", kind, address);
	memset(result, 0, sizeof(*result));
	get(key, value, size);
	return NO_ERROR;
}

EXPORT ErrorCode dllWriteDSPMemInt(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4)
{
	return write_memory("int", argument2, &argument3, sizeof(argument3));
}

EXPORT ErrorCode dllWriteDSPMemLng(int32_t argument1, int32_t argument2, int64_t argument3, char *argument4)
{
	return write_memory("long", argument2, &argument3, sizeof(argument3));
}

EXPORT ErrorCode dllWriteDSPMemFlt(int32_t argument1, int32_t argument2, float argument3, char *argument4)
{
	return write_memory("float", argument2, &argument3, sizeof(argument3));
}

EXPORT ErrorCode dllWriteDSPMemDbl(int32_t argument1, int32_t argument2, double argument3, char *argument4)
{
	return write_memory("double", argument2, &argument3, sizeof(argument3));
}

EXPORT ErrorCode dllReadDSPMemInt(int32_t argument1, int32_t argument2, ReturnValues *argument3, char *argument4)
{
	int32_t value = 0;
	read_memory("int", argument2, argument3, &value, sizeof(value));
	argument3->IntValue = value;
	return NO_ERROR;
}

EXPORT ErrorCode dllReadDSPMemLng(int32_t argument1, int32_t argument2, ReturnValues *argument3, char *argument4)
{
	int64_t value = 0;
	read_memory("long", argument2, argument3, &value, sizeof(value));
	argument3->LongValue = value;
	return NO_ERROR;
}

EXPORT ErrorCode dllReadDSPMemFlt(int32_t argument1, int32_t argument2, ReturnValues *argument3, char *argument4)
{
	float value = 0;
	read_memory("float", argument2, argument3, &value, sizeof(value));
	argument3->FloatValue = value;
	return NO_ERROR;
}

EXPORT ErrorCode dllReadDSPMemDbl(int32_t argument1, int32_t argument2, ReturnValues *argument3, char *argument4)
{
	double value = 0;
	read_memory("double", argument2, argument3, &value, sizeof(value));
	argument3->DoubleValue = value;
	return NO_ERROR;
}

/* Flash values are kept per axis and address; a read gives what was last written there. */
static ErrorCode flash_command(int32_t axis, FlashMode mode, FlashType type, int32_t address, FlashValue value,
	FlashValue *result)
{
	KEY(key, "flash/%d/%d/%d", axis, type, address);
	if (mode == 4) {                        /* Write */
		put(key, &value, sizeof(value));
	} else if (mode == 3) {                 /* Read */
		memset(result, 0, sizeof(*result));
		get(key, result, sizeof(*result));
	} else if (mode == 1) {                 /* Erase */
		KEY(prefix, "flash/%d/", axis);
		forget(prefix);
	}
	return NO_ERROR;
}

EXPORT ErrorCode dllFlashCommandAxis(int32_t argument1, int32_t argument2, FlashMode argument3, FlashType argument4,
	int32_t argument5, FlashValue argument6, FlashValue *argument7, char *argument8)
{
	return flash_command(argument2, argument3, argument4, argument5, argument6, argument7);
}

EXPORT ErrorCode dllFlashCommand(int32_t argument1, FlashMode argument2, FlashType argument3, int32_t argument4,
	FlashValue argument5, FlashValue *argument6, char *argument7)
{
	return flash_command(1023, argument2, argument3, argument4, argument5, argument6);
}

EXPORT ErrorCode dllWriteFlashConfigMemory(int32_t argument1, int32_t argument2, uint8_t *argument3, int32_t argument4,
	char *argument5)
{
	KEY(key, "flash config/%d", argument2);
	put(key, argument3, argument4 > 0 ? (size_t)argument4 : 0);
	return NO_ERROR;
}

EXPORT ErrorCode dllReadFlashConfigMemory(int32_t argument1, int32_t argument2, uint8_t *argument3, int32_t *argument4,
	char *argument5)
{
	KEY(key, "flash config/%d", argument2);
	pthread_mutex_lock(&lock);
	Entry *e = find(key);
	size_t size = e != NULL ? e->size : 0;
	if (size > (size_t)(*argument4 > 0 ? *argument4 : 0))
		size = *argument4 > 0 ? (size_t)*argument4 : 0;
	if (size > 0)
		memcpy(argument3, e->data, size);
	pthread_mutex_unlock(&lock);
	*argument4 = (int32_t)size;
	return NO_ERROR;
}

EXPORT ErrorCode dllRetrieveFlashConfigMemory(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllCommitFlashConfigMemory(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllFlashConfigApply(int32_t argument1, int32_t argument2, int32_t *argument3, char *argument4)
{
	*argument3 = 0;
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Tasks, programs and command lines                                                           */
/* ------------------------------------------------------------------------------------------ */

static const char *skip_spaces(const char *text)
{
	while (*text == ' ' || *text == '\t')
		text++;
	return text;
}

/* Matches word (case-insensitive) at text, returns what follows it or NULL. */
static const char *match(const char *text, const char *word)
{
	size_t length = strlen(word);
	return strncasecmp(text, word, length) == 0 ? skip_spaces(text + length) : NULL;
}

/* "IGLOBAL(" or "DGLOBAL(" n ")": the register kind ('I' or 'D') and number, or 0. */
static const char *global_register(const char *text, char *kind, int32_t *address)
{
	const char *rest = match(text, "IGLOBAL");
	*kind = 'I';
	if (rest == NULL) {
		rest = match(text, "DGLOBAL");
		*kind = 'D';
	}
	if (rest == NULL || *rest != '(')
		return NULL;
	char *end;
	*address = (int32_t)strtol(rest + 1, &end, 10);
	end = (char *)skip_spaces(end);
	return *end == ')' ? skip_spaces(end + 1) : NULL;
}

/* Runs a command line on a task: only what sets RET and the global registers has an effect. */
static void run_line(int32_t task, const char *code)
{
	VariableData ret;
	memset(&ret, 0, sizeof(ret));
	const char *line = code;
	while (line != NULL && *line != '\0') {
		const char *text = skip_spaces(line), *rest, *value;
		char kind;
		int32_t address;
		if ((rest = match(text, "DIM")) != NULL && (rest = match(rest, "RET")) != NULL &&
		    (rest = match(rest, "As")) != NULL) {
			if (match(rest, "INTEGER"))
				ret.Type = IntVar;
			else if (match(rest, "DOUBLE"))
				ret.Type = DoubleVar;
			else if (match(rest, "FLOAT"))
				ret.Type = FloatVar;
			else if (match(rest, "LONG"))
				ret.Type = LongVar;
			else if (match(rest, "STRING"))
				ret.Type = StringVar;
		} else if ((rest = match(text, "RET")) != NULL && *rest == '=' &&
		           (rest = global_register(skip_spaces(rest + 1), &kind, &address)) != NULL) {
			if (kind == 'I')
				ret.Value.IntValue = integer_register(address);
			else
				ret.Value.DoubleValue = double_register(address);
		} else if ((rest = global_register(text, &kind, &address)) != NULL && *rest == '=') {
			value = skip_spaces(rest + 1);
			if (kind == 'I')
				set_integer_register(address, (int32_t)strtol(value, NULL, 10));
			else
				set_double_register(address, strtod(value, NULL));
		}
		line = strchr(line, '\n');
		if (line != NULL)
			line++;
	}
	if (task >= 0 && task < TASK_COUNT) {
		pthread_mutex_lock(&lock);
		ret_variables[task] = ret;
		pthread_mutex_unlock(&lock);
	}
	set_task_state(task, TaskProgramComplete);
}

EXPORT ErrorCode dllBuildOpenLoadLine(int32_t argument1, char *argument2, int32_t argument3, int32_t *argument4,
	void **argument5, int32_t argument6, VariableData *argument7, char *argument8, char *argument9)
{
	*argument4 = 0;                 /* no build errors */
	*argument5 = NULL;
	run_line(argument3, argument2 != NULL ? argument2 : "");
	return NO_ERROR;
}

EXPORT ErrorCode dllImmediateCommand(int32_t argument1, char *argument2, int32_t argument3, ReturnValues *argument4,
	char *argument5)
{
	memset(argument4, 0, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllImmediateMDICommand(int32_t argument1, int32_t argument2, char *argument3, ReturnValues *argument4,
	char *argument5)
{
	memset(argument4, 0, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllCommandExecute(int32_t argument1, int32_t argument2, char *argument3, char *argument4,
	void *argument5, int32_t *argument6, char *argument7)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllCommandWait(int32_t argument1, int32_t argument2, char *argument3, double *argument4,
	char *argument5)
{
	*argument4 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllAbortAllAxisMotion(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

/* An array of TASK_COUNT task states, freed by dllFreeTaskStateAllocation. */
EXPORT ErrorCode dllGetTaskStates(int32_t argument1, void **argument2, char *argument3)
{
	int32_t *states = malloc(sizeof(int32_t) * TASK_COUNT);
	pthread_mutex_lock(&lock);
	for (int i = 0; i < TASK_COUNT; i++)
		states[i] = task_states[i];
	pthread_mutex_unlock(&lock);
	*argument2 = states;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeTaskStateAllocation(void *argument1, char *argument2)
{
	free(argument1);
	return NO_ERROR;
}

/* An array of TASK_COUNT task error codes (none), freed by dllFreeTaskErrorAllocation. */
EXPORT ErrorCode dllGetTaskErrors(int32_t argument1, void **argument2, char *argument3)
{
	*argument2 = calloc(TASK_COUNT, sizeof(int32_t));
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeTaskErrorAllocation(void *argument1, char *argument2)
{
	free(argument1);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetTaskErrorString(int32_t argument1, int32_t argument2, TaskErrorInfo *argument3, char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetTaskUsageStats(int32_t argument1, TaskUsageStatInfo *argument2, char *argument3)
{
	memset(argument2, 0, sizeof(*argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllTriggerTaskUsageStats(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4)
{
	return NO_ERROR;
}

static void open_program(int32_t task, const char *fileName)
{
	KEY(key, "program/%d", task);
	put_string(key, fileName);
	set_task_state(task, TaskProgramReady);
}

EXPORT ErrorCode dllOpenApplication(int32_t argument1, int32_t argument2, char *argument3, char *argument4)
{
	open_program(argument2, argument3);
	return NO_ERROR;
}

EXPORT ErrorCode dllOpenImmediateApplication(char *argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllLoadApplication(int32_t argument1, int32_t argument2, char *argument3)
{
	set_task_state(argument2, TaskProgramReady);
	return NO_ERROR;
}

/* A program that runs completes at once: the stand-in moves nothing. */
EXPORT ErrorCode dllRunApplication(int32_t argument1, int32_t argument2, char *argument3)
{
	set_task_state(argument2, TaskProgramComplete);
	return NO_ERROR;
}

EXPORT ErrorCode dllRunDownloadedProgram(int32_t argument1, int32_t argument2, char *argument3, char *argument4)
{
	open_program(argument2, argument3);
	set_task_state(argument2, TaskProgramComplete);
	return NO_ERROR;
}

EXPORT ErrorCode dllPauseApplication(int32_t argument1, int32_t argument2, char *argument3)
{
	set_task_state(argument2, TaskProgramPaused);
	return NO_ERROR;
}

static void close_program(int32_t task)
{
	KEY(key, "program/%d", task);
	forget(key);
	set_task_state(task, TaskIdle);
}

EXPORT ErrorCode dllCloseApplication(int32_t argument1, int32_t argument2, char *argument3)
{
	close_program(argument2);
	return NO_ERROR;
}

EXPORT ErrorCode dllResetTask(int32_t argument1, int32_t argument2, char *argument3)
{
	close_program(argument2);
	return NO_ERROR;
}

EXPORT ErrorCode dllResetAllTasks(int32_t argument1, char *argument2)
{
	for (int task = 0; task < TASK_COUNT; task++)
		close_program(task);
	return NO_ERROR;
}

EXPORT ErrorCode dllStopTask(int32_t argument1, int32_t argument2, char *argument3)
{
	set_task_state(argument2, TaskIdle);
	return NO_ERROR;
}

EXPORT ErrorCode dllStartTaskWithNoProgram(int32_t argument1, int32_t argument2, char *argument3)
{
	set_task_state(argument2, TaskIdle);
	return NO_ERROR;
}

EXPORT ErrorCode dllStepApplication(int32_t argument1, int32_t argument2, LineNumberInfo *argument3, char *argument4)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllStepApplicationNoWait(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllStepApplicationOut(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllStepApplicationOverLine(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

/* The program last opened on the task (buffer of 260 characters, as the caller makes it). */
EXPORT ErrorCode dllReadProgramName(int32_t argument1, int32_t argument2, char *argument3, char *argument4)
{
	KEY(key, "program/%d", argument2);
	get_string(key, argument3, 260);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetLineNumber(int32_t argument1, int32_t argument2, LineNumberInfo *argument3, char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetLineNumberFile(int32_t argument1, int32_t argument2, int32_t argument3,
	LineNumberInfo *argument4, char *argument5)
{
	memset(argument4, 0, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllSetBreakpoint(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllClearBreakpoint(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllClearAllBreakpoints(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

/* Callbacks: print and input requests never arrive, so what is read is empty. */
EXPORT ErrorCode dllSetCallbackActive(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllReadPrintString(int32_t argument1, char *argument2, char *argument3)
{
	copy_text(argument2, 1, "");
	return NO_ERROR;
}

EXPORT ErrorCode dllReadInputPrompt(int32_t argument1, char *argument2, char *argument3)
{
	copy_text(argument2, 1, "");
	return NO_ERROR;
}

EXPORT ErrorCode dllReadInputDefault(int32_t argument1, char *argument2, char *argument3)
{
	copy_text(argument2, 1, "");
	return NO_ERROR;
}

EXPORT ErrorCode dllWriteInputData(int32_t argument1, char *argument2, char *argument3)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Compiler and debug symbols: every build succeeds with no errors, symbols are empty          */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllCompile(char *argument1, int32_t argument2, int32_t *argument3, void **argument4, char *argument5,
	char *argument6)
{
	*argument3 = 0;
	*argument4 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllQuickCompile(char *argument1, int32_t *argument2, void **argument3, char *argument4,
	char *argument5)
{
	*argument2 = 0;
	*argument3 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllAssemble(char *argument1, int32_t argument2, int32_t *argument3, char *argument4)
{
	*argument3 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeCompileErrors(void **argument1, char *argument2)
{
	free(*argument1);
	*argument1 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllAreSymbolsLoaded(int32_t argument1, int32_t argument2, int32_t *argument3, char *argument4,
	char *argument5)
{
	*argument3 = 0;
	copy_text(argument4, 1, "");
	return NO_ERROR;
}

EXPORT ErrorCode dllValidateSymbols(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

/* The symbols of a task as an XML document: here one without any symbols. */
EXPORT ErrorCode dllDumpReferencesXmlString(int32_t argument1, int32_t argument2, void **argument3, char *argument4)
{
	*argument3 = strdup("<symbols/>");
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeReferecesXmlString(void **argument1, char *argument2)
{
	free(*argument1);
	*argument1 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllDumpAllReferences(char *argument1)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Status, diagnostics and data collection                                                     */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllDriveDiagPacket(int32_t argument1, int32_t argument2, DiagPacket *argument3, char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

/* The value array is the caller's fresh, zeroed array: left as it is. */
EXPORT ErrorCode dllGetStatusItems(int32_t argument1, int32_t argument2, void *argument3, void *argument4,
	int32_t argument5, char *argument6)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllGetPoscap(int32_t argument1, int32_t argument2, int32_t argument3, double *argument4,
	int32_t *argument5, char *argument6)
{
	*argument4 = 0;
	*argument5 = 0;
	return NO_ERROR;
}

/* Ten positions and ten trap flags, freed by dllFreePoscapAllAxis. */
EXPORT ErrorCode dllGetPoscapAllAxis(int32_t argument1, int32_t argument2, void **argument3, void **argument4,
	char *argument5)
{
	*argument3 = calloc(10, sizeof(double));
	*argument4 = calloc(10, sizeof(int32_t));
	return NO_ERROR;
}

EXPORT ErrorCode dllFreePoscapAllAxis(void **argument1, void **argument2, char *argument3)
{
	free(*argument1);
	free(*argument2);
	*argument1 = NULL;
	*argument2 = NULL;
	return NO_ERROR;
}

enum { MemoryAllocated = 1 << 0, Triggered = 1 << 2, Done = 1 << 3, Aborted = 1 << 4 };

EXPORT ErrorCode dllAllocateCollectMemory(int32_t argument1, int32_t argument2, char *argument3)
{
	pthread_mutex_lock(&lock);
	memset(&collection, 0, sizeof(collection));
	collection.AllocatedSamples = argument2;
	collection.CollectionStatusMask = MemoryAllocated;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeCollectMemory(int32_t argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	memset(&collection, 0, sizeof(collection));
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* A triggered collection has all allocated points at once (zeroed data). */
static void trigger_collection(int32_t rate)
{
	pthread_mutex_lock(&lock);
	collection_rate = rate;
	collection.NumberOfPointsCollected = collection.AllocatedSamples;
	collection.CollectionStatusMask |= Triggered | Done;
	collection.CollectionStatusMask &= ~Aborted;
	pthread_mutex_unlock(&lock);
}

EXPORT ErrorCode dllTriggerScopeCollect(int32_t argument1, int32_t argument2, char *argument3)
{
	trigger_collection(argument2);
	return NO_ERROR;
}

EXPORT ErrorCode dllTriggerScopeCollectTask(int32_t argument1, int32_t argument2, int32_t argument3, char *argument4)
{
	trigger_collection(argument2);
	return NO_ERROR;
}

EXPORT ErrorCode dllHaltDataCollect(int32_t argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	collection.CollectionStatusMask |= Aborted;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetCollectStatus(int32_t argument1, CollectionStatus *argument2, char *argument3)
{
	pthread_mutex_lock(&lock);
	*argument2 = collection;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllSetupMemoryData(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	int32_t argument5, char *argument6)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllSetupOptionalData(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllConfigureOptionalData(int32_t argument1, int32_t argument2, int32_t argument3, int32_t argument4,
	int32_t argument5, char *argument6)
{
	return NO_ERROR;
}

/* The dumps leave the caller's zeroed arrays as they are and report the collection rate. */
static ErrorCode dump(int32_t *rate)
{
	pthread_mutex_lock(&lock);
	*rate = collection_rate;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllDumpScopeData(int32_t argument1, void *argument2, void *argument3, void *argument4,
	void *argument5, int32_t *argument6, int32_t argument7, char *argument8)
{
	return dump(argument6);
}

EXPORT ErrorCode dllDumpScopeDataPosCmd(int32_t argument1, void *argument2, void *argument3, void *argument4,
	int32_t *argument5, int32_t argument6, char *argument7)
{
	return dump(argument5);
}

EXPORT ErrorCode dllDumpScopeDataPosFbk(int32_t argument1, void *argument2, void *argument3, int32_t *argument4,
	int32_t argument5, char *argument6)
{
	return dump(argument4);
}

EXPORT ErrorCode dllDumpScopeDataOpt(int32_t argument1, int32_t argument2, void *argument3, int32_t *argument4,
	int32_t argument5, char *argument6)
{
	return dump(argument4);
}

EXPORT ErrorCode dllDumpScopeDataAIn(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataAOut(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataCurCmd(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataCurFbk(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataDIn(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataDOut(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataDrvStat(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataExtFbk(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataFltStat(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

EXPORT ErrorCode dllDumpScopeDataPrgLn(int32_t argument1, void *argument2, int32_t *argument3, int32_t argument4,
	char *argument5)
{
	return dump(argument3);
}

/* ------------------------------------------------------------------------------------------ */
/* Archive (the controller's file system): empty                                               */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllGetArchiveDirectory(int32_t argument1, void **argument2, int32_t *argument3, char *argument4)
{
	*argument2 = NULL;
	*argument3 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllGetArchiveDirectoryAxis(int32_t argument1, int32_t argument2, void **argument3, int32_t *argument4,
	char *argument5)
{
	*argument3 = NULL;
	*argument4 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllFreeArchiveDirectoryAllocation(void *argument1, int32_t argument2, char *argument3)
{
	free(argument1);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetArchiveFileInfo(int32_t argument1, char *argument2, FileInfo *argument3, char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetArchiveFileInfoAxis(int32_t argument1, int32_t argument2, char *argument3, FileInfo *argument4,
	char *argument5)
{
	memset(argument4, 0, sizeof(*argument4));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetArchiveStatus(int32_t argument1, DirectoryStatus *argument2, char *argument3)
{
	memset(argument2, 0, sizeof(*argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetArchiveStatusAxis(int32_t argument1, int32_t argument2, DirectoryStatus *argument3,
	char *argument4)
{
	memset(argument3, 0, sizeof(*argument3));
	return NO_ERROR;
}

EXPORT ErrorCode dllSaveToArchive(int32_t argument1, char *argument2, int32_t argument3, int32_t argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllSaveToArchiveAxis(int32_t argument1, int32_t argument2, char *argument3, int32_t argument4,
	int32_t argument5, char *argument6)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllRetreiveFromArchive(int32_t argument1, char *argument2, char *argument3, int32_t argument4,
	char *argument5)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllRetreiveFromArchiveAxis(int32_t argument1, int32_t argument2, char *argument3, char *argument4,
	int32_t argument5, char *argument6)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllEraseArchive(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllEraseArchiveAxis(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllEraseArchiveFile(int32_t argument1, char *argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllEraseArchiveFileAxis(int32_t argument1, int32_t argument2, char *argument3, char *argument4)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllOptimizeArchive(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllOptimizeArchiveAxis(int32_t argument1, int32_t argument2, char *argument3)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Network node settings (per drive index): what is set is read back                           */
/* ------------------------------------------------------------------------------------------ */

static void set_node_value(const char *bus, int32_t drive, const char *item, const void *value, size_t size)
{
	KEY(key, "node/%s/%d/%s", bus, drive, item);
	put(key, value, size);
}

static int32_t node_flag(const char *bus, int32_t drive, const char *item)
{
	KEY(key, "node/%s/%d/%s", bus, drive, item);
	int32_t value = 0;
	get(key, &value, sizeof(value));
	return value;
}

static ErrorCode set_node_flag(const char *bus, int32_t drive, const char *item, int32_t value)
{
	set_node_value(bus, drive, item, &value, sizeof(value));
	return NO_ERROR;
}

static ErrorCode set_node_name(const char *bus, int32_t drive, const char *name)
{
	KEY(key, "node/%s/%d/name", bus, drive);
	put_string(key, name);
	return NO_ERROR;
}

static ErrorCode get_dhcp_drive_name(const char *bus, int32_t drive, DHCPDriveNameInfo *info)
{
	KEY(key, "node/%s/%d/name", bus, drive);
	memset(info, 0, sizeof(*info));
	get_string(key, info->DriveName, sizeof(info->DriveName));
	info->DHCPEnabled = node_flag(bus, drive, "dhcp");
	return NO_ERROR;
}

EXPORT ErrorCode dllSetDriveName(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_name("ethernet", argument1, argument2);
}

EXPORT ErrorCode dllSetUsbDriveName(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_name("usb", argument1, argument2);
}

EXPORT ErrorCode dllSetDHCPEnable(int32_t argument1, int32_t argument2, char *argument3)
{
	return set_node_flag("ethernet", argument1, "dhcp", argument2);
}

EXPORT ErrorCode dllSetUsbDHCPEnable(int32_t argument1, int32_t argument2, char *argument3)
{
	return set_node_flag("usb", argument1, "dhcp", argument2);
}

EXPORT ErrorCode dllGetDHCPDriveName(int32_t argument1, DHCPDriveNameInfo *argument2, char *argument3)
{
	return get_dhcp_drive_name("ethernet", argument1, argument2);
}

EXPORT ErrorCode dllGetUsbDHCPDriveName(int32_t argument1, DHCPDriveNameInfo *argument2, char *argument3)
{
	return get_dhcp_drive_name("usb", argument1, argument2);
}

EXPORT ErrorCode dllSetDNameLock(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_flag("ethernet", argument1, "name lock", 1);
}

EXPORT ErrorCode dllSetUsbDNameLock(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_flag("usb", argument1, "name lock", 1);
}

EXPORT ErrorCode dllClearDNameLock(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_flag("ethernet", argument1, "name lock", 0);
}

EXPORT ErrorCode dllClearUsbDNameLock(int32_t argument1, char *argument2, char *argument3)
{
	return set_node_flag("usb", argument1, "name lock", 0);
}

EXPORT ErrorCode dllGetDNameLockStatus(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = node_flag("ethernet", argument1, "name lock");
	return NO_ERROR;
}

EXPORT ErrorCode dllGetUsbDNameLockStatus(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = node_flag("usb", argument1, "name lock");
	return NO_ERROR;
}

/* The new address is echoed back in ChangeIPInfo; the current one is not known here. */
EXPORT ErrorCode dllChangeIP(int32_t argument1, char *argument2, char *argument3, char *argument4,
	ChangeIPInfo *argument5, char *argument6)
{
	memset(argument5, 0, sizeof(*argument5));
	copy_text(argument5->NewIP, sizeof(argument5->NewIP), argument2);
	copy_text(argument5->NewSubnetMask, sizeof(argument5->NewSubnetMask), argument3);
	copy_text(argument5->NewGateway, sizeof(argument5->NewGateway), argument4);
	return NO_ERROR;
}

EXPORT ErrorCode dllSetUsbIPAddress(int32_t argument1, char *argument2, char *argument3, char *argument4,
	char *argument5)
{
	IPAddressInfo info;
	memset(&info, 0, sizeof(info));
	info.DriveNumber = argument1;
	copy_text(info.IPAddress, sizeof(info.IPAddress), argument2);
	copy_text(info.SubnetMask, sizeof(info.SubnetMask), argument3);
	copy_text(info.Gateway, sizeof(info.Gateway), argument4);
	set_node_value("usb", argument1, "ip address", &info, sizeof(info));
	return NO_ERROR;
}

EXPORT ErrorCode dllGetUsbIPAddress(int32_t argument1, IPAddressInfo *argument2, char *argument3)
{
	KEY(key, "node/usb/%d/ip address", argument1);
	memset(argument2, 0, sizeof(*argument2));
	argument2->DriveNumber = argument1;
	get(key, argument2, sizeof(*argument2));
	return NO_ERROR;
}

EXPORT ErrorCode dllToggleStart(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllToggleStop(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllUsbToggleStart(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllUsbToggleStop(int32_t argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllPing(char *argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllSetEthernetTimeout(int32_t argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	ethernet_timeout = argument1;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetEthernetTimeout(int32_t *argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	*argument1 = ethernet_timeout;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllSetEthernetMaxRetrys(int32_t argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	ethernet_retries = argument1;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetEthernetMaxRetrys(int32_t *argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	*argument1 = ethernet_retries;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Machine configuration: profiles kept in the caller's StandaloneConfiguration                */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllUtilMachineConfOpen(void *argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	memcpy(argument1, &saved_configuration, sizeof(saved_configuration));
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllUtilMachineConfSave(void *argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	memcpy(&saved_configuration, argument1, sizeof(saved_configuration));
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllUtilMachineConfClose(void *argument1, char *argument2)
{
	memset(argument1, 0, sizeof(StandaloneConfiguration));
	return NO_ERROR;
}

EXPORT ErrorCode dllUtilMachineConfProfileGetCount(void *argument1, int32_t *argument2, char *argument3)
{
	*argument2 = ((StandaloneConfiguration *)argument1)->ProfileEntriesCount;
	return NO_ERROR;
}

static void set_profile(ProfileEntry *entry, const char *name, int32_t communicationType)
{
	memset(entry, 0, sizeof(*entry));
	copy_text(entry->controllerName, sizeof(entry->controllerName), name);
	entry->communicationType = communicationType;
}

EXPORT ErrorCode dllUtilMachineConfProfileAdd(void *argument1, char *argument2, int32_t argument3, char *argument4)
{
	StandaloneConfiguration *configuration = argument1;
	if (configuration->ProfileEntriesCount < 1024)
		set_profile(&configuration->ProfileEntries[configuration->ProfileEntriesCount++], argument2, argument3);
	return NO_ERROR;
}

EXPORT ErrorCode dllUtilMachineConfProfileSet(void *argument1, int32_t argument2, char *argument3, int32_t argument4,
	char *argument5)
{
	StandaloneConfiguration *configuration = argument1;
	if (argument2 >= 0 && argument2 < configuration->ProfileEntriesCount)
		set_profile(&configuration->ProfileEntries[argument2], argument3, argument4);
	return NO_ERROR;
}

/* The name buffer holds 32 characters, as the caller makes it. */
EXPORT ErrorCode dllUtilMachineConfProfileGet(void *argument1, int32_t argument2, char *argument3, int32_t *argument4,
	char *argument5)
{
	StandaloneConfiguration *configuration = argument1;
	if (argument2 >= 0 && argument2 < configuration->ProfileEntriesCount) {
		ProfileEntry *entry = &configuration->ProfileEntries[argument2];
		copy_text(argument3, 32, entry->controllerName);
		*argument4 = entry->communicationType;
	}
	return NO_ERROR;
}

EXPORT ErrorCode dllUtilMachineConfProfileRemove(void *argument1, int32_t argument2, char *argument3)
{
	StandaloneConfiguration *configuration = argument1;
	int32_t count = configuration->ProfileEntriesCount;
	if (argument2 >= 0 && argument2 < count) {
		memmove(&configuration->ProfileEntries[argument2], &configuration->ProfileEntries[argument2 + 1],
			sizeof(ProfileEntry) * (size_t)(count - argument2 - 1));
		configuration->ProfileEntriesCount = count - 1;
	}
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Calibration files: handles holding the tables added to them                                 */
/* ------------------------------------------------------------------------------------------ */

typedef struct {
	uint16_t count;
	void *tables[64];
} CalibrationFile;

static ErrorCode create_calibration_file(void **handle)
{
	*handle = calloc(1, sizeof(CalibrationFile));
	return NO_ERROR;
}

static ErrorCode close_calibration_file(void *handle)
{
	free(handle);
	return NO_ERROR;
}

static ErrorCode add_table(void *handle, void *table)
{
	CalibrationFile *file = handle;
	pthread_mutex_lock(&lock);
	if (file != NULL && file->count < 64)
		file->tables[file->count++] = table;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

static ErrorCode remove_table(void *handle, void *table)
{
	CalibrationFile *file = handle;
	pthread_mutex_lock(&lock);
	for (uint16_t i = 0; file != NULL && i < file->count; i++) {
		if (file->tables[i] == table) {
			memmove(&file->tables[i], &file->tables[i + 1], sizeof(void *) * (size_t)(file->count - i - 1));
			file->count--;
			break;
		}
	}
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

static ErrorCode number_of_tables(void *handle, uint16_t *count)
{
	pthread_mutex_lock(&lock);
	*count = handle != NULL ? ((CalibrationFile *)handle)->count : 0;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

static ErrorCode get_table(void *handle, uint32_t index, void **table)
{
	CalibrationFile *file = handle;
	pthread_mutex_lock(&lock);
	*table = file != NULL && index < file->count ? file->tables[index] : NULL;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

/* Converted data: none. */
static ErrorCode no_data(uint32_t *size)
{
	*size = 0;
	return NO_ERROR;
}

static ErrorCode zero(uint32_t *value)
{
	*value = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile1DEmpty(void **argument1, char *argument2)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile1DFromBinaryFileData(void **argument1, uint8_t *argument2,
	uint32_t argument3, char *argument4)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile1DFromFlashConfigData(void **argument1, uint8_t *argument2,
	uint32_t argument3, uint32_t argument4, uint32_t argument5, char *argument6)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile1DFromTextData(void **argument1, uint8_t *argument2, uint32_t argument3,
	char *argument4)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile2DEmpty(void **argument1, char *argument2)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile2DFromBinaryFileData(void **argument1, uint8_t *argument2,
	uint32_t argument3, char *argument4)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile2DFromFlashConfigData(void **argument1, uint8_t *argument2,
	uint32_t argument3, uint32_t argument4, uint32_t argument5, char *argument6)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCreateBinaryCalibrationFile2DFromTextData(void **argument1, uint8_t *argument2, uint32_t argument3,
	char *argument4)
{
	return create_calibration_file(argument1);
}

EXPORT ErrorCode dllCloseBinaryCalibrationFile1D(void *argument1, char *argument2)
{
	return close_calibration_file(argument1);
}

EXPORT ErrorCode dllCloseBinaryCalibrationFile2D(void *argument1, char *argument2)
{
	return close_calibration_file(argument1);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DAddTable(void *argument1, void *argument2, char *argument3)
{
	return add_table(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DAddTable(void *argument1, void *argument2, char *argument3)
{
	return add_table(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DRemoveTable(void *argument1, void *argument2, char *argument3)
{
	return remove_table(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DRemoveTable(void *argument1, void *argument2, char *argument3)
{
	return remove_table(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DGetNumTables(void *argument1, uint16_t *argument2, char *argument3)
{
	return number_of_tables(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DGetNumTables(void *argument1, uint16_t *argument2, char *argument3)
{
	return number_of_tables(argument1, argument2);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DGetTable(void *argument1, uint32_t argument2, void **argument3,
	char *argument4)
{
	return get_table(argument1, argument2, argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DGetTable(void *argument1, uint32_t argument2, void **argument3,
	char *argument4)
{
	return get_table(argument1, argument2, argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DGetAxisFile(void *argument1, uint32_t argument2, void **argument3,
	char *argument4)
{
	*argument3 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibrationFile2DGetAxisFile(void *argument1, uint32_t argument2, void **argument3,
	char *argument4)
{
	*argument3 = NULL;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibrationFile1DGetFileVersion(void *argument1, uint16_t *argument2, char *argument3)
{
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibrationFile2DGetFileVersion(void *argument1, uint16_t *argument2, char *argument3)
{
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibrationFile1DConvertToBinaryAxisData(void *argument1, uint8_t *argument2,
	uint32_t *argument3, char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DConvertToBinaryFileData(void *argument1, uint8_t *argument2,
	uint32_t *argument3, char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile1DConvertToTextData(void *argument1, uint8_t *argument2, uint32_t *argument3,
	char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DConvertToBinaryAxisData(void *argument1, uint8_t *argument2,
	uint32_t *argument3, char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DConvertToBinaryFileData(void *argument1, uint8_t *argument2,
	uint32_t *argument3, char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationFile2DConvertToTextData(void *argument1, uint8_t *argument2, uint32_t *argument3,
	char *argument4)
{
	return no_data(argument3);
}

EXPORT ErrorCode dllBinaryCalibration1DResolveConflicts(void *argument1, void *argument2, uint32_t argument3,
	uint32_t argument4, void *argument5, uint32_t *argument6, void **argument7, char *argument8)
{
	*argument6 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibration2DResolveConflicts(void *argument1, void *argument2, uint32_t argument3,
	uint32_t argument4, void *argument5, uint32_t *argument6, void **argument7, char *argument8)
{
	*argument6 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllBinaryCalibrationTable1DGetNumPoints(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable1DGetStorageFormat(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable1DGetTableAxes(void *argument1, uint32_t *argument2, uint32_t *argument3,
	char *argument4)
{
	zero(argument2);
	return zero(argument3);
}

EXPORT ErrorCode dllBinaryCalibrationTable1DGetTableFormat(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable1DGetTablePrecision(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetNumColumns(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetNumRows(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetStorageFormat(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetTableAxes(void *argument1, uint32_t *argument2, uint32_t *argument3,
	uint32_t *argument4, uint32_t *argument5, uint32_t *argument6, char *argument7)
{
	zero(argument2);
	zero(argument3);
	zero(argument4);
	zero(argument5);
	return zero(argument6);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetTableFormat(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllBinaryCalibrationTable2DGetTablePrecision(void *argument1, uint32_t *argument2, char *argument3)
{
	return zero(argument2);
}

EXPORT ErrorCode dllCheckCalFile(char *argument1, AxisCalFileType *argument2, char *argument3)
{
	*argument2 = 0;                 /* AxisCalFileType.Invalid: the stand-in reads no files */
	return NO_ERROR;
}

EXPORT ErrorCode dllProcessAxisCalFile(char *argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllProcessAxisCalFile2D(char *argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllUpgradeAxisCalFile(char *argument1, char *argument2)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllProcessCamFile(char *argument1, char *argument2)
{
	return NO_ERROR;
}

/* ------------------------------------------------------------------------------------------ */
/* Firmware, plugins, loader and the software environment                                      */
/* ------------------------------------------------------------------------------------------ */

EXPORT ErrorCode dllLoadFirmware(char *argument1, FirmwareUpdateStatus *argument2, char *argument3)
{
	argument2->Status = 0;          /* UpdateStatus.NoStatus */
	return NO_ERROR;
}

EXPORT ErrorCode dllBurnFirmware(FirmwareUpdateStatus *argument1, char *argument2)
{
	argument1->Status = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllSetLoaderRunning(int32_t argument1, uint32_t argument2, char *argument3)
{
	pthread_mutex_lock(&lock);
	loader_running = (int32_t)argument2;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllIsLoaderRunning(int32_t *argument1, char *argument2)
{
	pthread_mutex_lock(&lock);
	*argument1 = loader_running;
	pthread_mutex_unlock(&lock);
	return NO_ERROR;
}

EXPORT ErrorCode dllPluginCheckStarted(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllPluginCheckValid(int32_t argument1, int32_t *argument2, char *argument3)
{
	*argument2 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllAxisPluginStarted(int32_t argument1, int32_t argument2, int32_t *argument3, char *argument4)
{
	*argument3 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllPluginCommand(int32_t argument1, PluginAccessType argument2, PluginMode argument3,
	int32_t argument4, char *argument5, char *argument6)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllPluginDumpData(int32_t argument1, PluginAccessType argument2, int32_t argument3,
	int32_t *argument4, int32_t *argument5, char *argument6)
{
	*argument5 = 0;
	return NO_ERROR;
}

EXPORT ErrorCode dllPluginFreeDumpData(int32_t argument1, int32_t *argument2, char *argument3)
{
	return NO_ERROR;
}

EXPORT ErrorCode dllGetStatusBar(ProgressType *argument1, double *argument2, char *argument3)
{
	*argument1 = 0;                 /* ProgressType.None */
	*argument2 = 0;
	return NO_ERROR;
}

/* This process is the one using the library. */
EXPORT ErrorCode dllGetNumOfProcs(int32_t *argument1, char *argument2)
{
	*argument1 = 1;
	return NO_ERROR;
}

/* Where this library is installed (buffers of 260 characters, as the callers make them). */
static void library_directory(char *buffer)
{
	Dl_info info;
	buffer[0] = '\0';
	if (dladdr((void *)library_directory, &info) != 0 && info.dli_fname != NULL) {
		char *path = strdup(info.dli_fname);
		copy_text(buffer, 260, dirname(path));
		free(path);
	}
}

EXPORT ErrorCode dllGetInstallDir(char *argument1)
{
	library_directory(argument1);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetBinDir(char *argument1)
{
	library_directory(argument1);
	return NO_ERROR;
}

EXPORT ErrorCode dllGetApplicationDataDir(char *argument1)
{
	copy_text(argument1, 1, "");
	return NO_ERROR;
}
