/* Stand-in (no outside library) for FKAttend.dll, the device maker's native SDK through which
   Hardware Setup (RaltaTor.HardwareManagement1) drives the FK family of terminals (DllImports in
   src/Zaltezo/_7/DashBoardZK.cs, called as DashBoardZK.FK_*), with only the entry points the
   program calls. The calls go to the terminal stand-in (stubs/devices/Terminal) over the line
   protocol of terminal_link.h, one link per handle index; a connection takes the lowest free
   index, so the first one is 1, which is what the program checks for.
   Backup numbers as the callers use them: 0-9 fingerprints (1680 bytes of enroll data), 10 the
   password and 11 the card (the number in apnPassword, or when that is 0 in a 40-byte block of
   enroll data: "IDC_HS1:" and 32 bytes of ASCII digits scrambled by Encrypt, or "PWD_GEN:" and 8
   hex digits), 12 the face (20080 bytes).
   Results are the SDK's (DashBoardZK.De): 1 success, 0 not supported, -2 no open link, -4 the
   link was lost, -5 bad parameter, -6 busy, -7 end of the user list, -8 no such user or data,
   -10 password refused, -11 full, -12 already enrolled. */
#include "terminal_link.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

void Decrypt(unsigned char *buff, int anLen);

#define RUN_SUCCESS 1
#define RUNERR_COMM_NOT_SUPPORT 0
#define RUNERR_UNKNOWN -1
#define RUNERR_COMM_PORT_NOT_OPEN -2
#define RUNERR_READ_FAIL -4
#define RUNERR_PARAMETER -5
#define RUNERR_NO_RUN -6
#define RUNERR_ONLY_ONE_ROW -7
#define RUNERR_NO_FIND -8
#define RUNERR_MEMORY -9
#define RUNERR_INVALID_CODE -10
#define RUNERR_FP_FULL -11
#define RUNERR_FP_ID_EXIST -12

#define FP_DATA_SIZE 1680
#define PWD_DATA_SIZE 40
#define FACE_DATA_SIZE 20080
#define MAX_HANDLES 8

/* One (user, backup number) pair of the list FK_ReadAllUserID reads. */
typedef struct
{
    int id;
    int backup;
    int priv;
    int enabled;
} enrolled;

typedef struct
{
    tl_link *link;
    enrolled *list;
    int count;
    int next;
} device;

/* Indexed by handle; 0 is never handed out. */
static device devices[MAX_HANDLES + 1];

static device *open_device(int handle)
{
    if (handle < 1 || handle > MAX_HANDLES || devices[handle].link == NULL)
        return NULL;
    return &devices[handle];
}

static void drop(device *d)
{
    tl_close(d->link);
    free(d->list);
    memset(d, 0, sizeof *d);
}

static int result_of(int code)
{
    switch (code)
    {
    case TL_NONE: return RUN_SUCCESS;
    case TL_COMM: return RUNERR_READ_FAIL;
    case TL_NOT_FOUND: return RUNERR_NO_FIND;
    case TL_INVALID_PARAM: return RUNERR_PARAMETER;
    case TL_NOT_SUPPORTED: return RUNERR_COMM_NOT_SUPPORT;
    case TL_DENIED: return RUNERR_INVALID_CODE;
    case TL_EXISTS: return RUNERR_FP_ID_EXIST;
    case TL_FULL: return RUNERR_FP_FULL;
    case TL_BUSY: return RUNERR_NO_RUN;
    }
    return RUNERR_UNKNOWN;
}

/* Frees the reply and gives the SDK result of code; a lost link closes the handle. */
static int done(device *d, tl_reply *reply, int code)
{
    tl_free(reply);
    if (code == TL_COMM)
        drop(d);
    return result_of(code);
}

/* The terminal's name for a backup number's data into kind (8 bytes); 0 for a number the FK
   devices do not use. */
static int kind_of(int backup, char *kind)
{
    if (backup >= 0 && backup <= 9)
        sprintf(kind, "fp%d", backup);
    else if (backup == 10 || backup == 11 || backup == 12)
        strcpy(kind, backup == 10 ? "pwd" : backup == 11 ? "card" : "face");
    else
        return 0;
    return 1;
}

/* The backup number whose kind_of is the len characters at kind; -1 for none. */
static int backup_of(const char *kind, size_t len)
{
    char name[8];
    int backup;
    for (backup = 0; backup <= 12; backup++)
        if (kind_of(backup, name) && strlen(name) == len && strncmp(name, kind, len) == 0)
            return backup;
    return -1;
}

/* Sends command on a connected handle with the user id (unless id is NULL) and one more field
   (unless key is NULL), and gives the SDK result. */
static int request(int anHandleIndex, const char *command, const char *id, const char *key, const char *value)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    if (id != NULL)
        return done(d, &reply, tl_call(d->link, &reply, command, "id", id, key, value, NULL));
    return done(d, &reply, tl_call(d->link, &reply, command, key, value, NULL));
}

int FK_ConnectNet(int anMachineNo, const char *astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense)
{
    char machine[16], key[16];
    tl_reply reply;
    tl_link *link;
    int handle = 1, code;
    while (handle <= MAX_HANDLES && devices[handle].link != NULL)
        handle++;
    if (handle > MAX_HANDLES)
        return RUNERR_MEMORY;
    link = tl_connect(astrIpAddress, anNetPort, anTimeOut > 0 ? anTimeOut : 3000);
    if (link == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    snprintf(machine, sizeof machine, "%d", anMachineNo);
    snprintf(key, sizeof key, "%d", anNetPassword);
    code = tl_call(link, &reply, "hello", "sdk", "FKAttend", "machine", machine, "key", key, NULL);
    tl_free(&reply);
    if (code != TL_NONE)
    {
        tl_close(link);
        return result_of(code);
    }
    devices[handle].link = link;
    return handle;
}

/* No USB device is attached here. */
int FK_ConnectUSB(int anMachineNo, int anLicense)
{
    return RUNERR_COMM_PORT_NOT_OPEN;
}

/* A handle that is not connected is left alone. */
void FK_DisConnect(int anHandleIndex)
{
    device *d = open_device(anHandleIndex);
    if (d != NULL)
        drop(d);
}

int FK_EnableDevice(int anHandleIndex, unsigned char anEnableFlag)
{
    return request(anHandleIndex, "enable", NULL, "on", anEnableFlag ? "1" : "0");
}

/* The time comes as an OLE date (days since 1899-12-30, the time of day as the fraction), in the
   PC's wall-clock time; gmtime only splits it into fields. */
int FK_SetDeviceTime(int anHandleIndex, double anDateTime)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    char text[32];
    struct tm tm;
    time_t t = (time_t)((anDateTime - 25569.0) * 86400.0 + 0.5);
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    gmtime_r(&t, &tm);
    strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", &tm);
    return done(d, &reply, tl_call(d->link, &reply, "settime", "time", text, NULL));
}

/* Reads the terminal's users ("id:priv:enabled:kind+kind;...") as one entry per backup number
   for FK_GetAllUserID to hand out. */
int FK_ReadAllUserID(int anHandleIndex)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    const char *p;
    int code;
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    code = tl_call(d->link, &reply, "users", NULL);
    d->count = d->next = 0;
    p = code == TL_NONE ? tl_get(&reply, "items") : NULL;
    while (p != NULL && *p)
    {
        int id, priv, enabled, n = 0;
        if (sscanf(p, "%d:%d:%d:%n", &id, &priv, &enabled, &n) == 3 && n > 0)
        {
            for (p += n; *p && *p != ';'; p += *p == '+')
            {
                size_t len = strcspn(p, "+;");
                int backup = backup_of(p, len);
                p += len;
                if (backup < 0)
                    continue;
                d->list = realloc(d->list, (d->count + 1) * sizeof *d->list);
                d->list[d->count].id = id;
                d->list[d->count].backup = backup;
                d->list[d->count].priv = priv;
                d->list[d->count].enabled = enabled;
                d->count++;
            }
        }
        p = strchr(p, ';');
        if (p != NULL)
            p++;
    }
    return done(d, &reply, code);
}

/* The next pair of the list; -7 past its end. */
int FK_GetAllUserID(int anHandleIndex, int *apnEnrollNumber, int *apnBackupNumber, int *apnMachinePrivilege, int *apnEnable)
{
    device *d = open_device(anHandleIndex);
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    if (d->next >= d->count)
        return RUNERR_ONLY_ONE_ROW;
    *apnEnrollNumber = d->list[d->next].id;
    *apnBackupNumber = d->list[d->next].backup;
    *apnMachinePrivilege = d->list[d->next].priv;
    *apnEnable = d->list[d->next].enabled;
    d->next++;
    return RUN_SUCCESS;
}

/* A template or face goes to apnEnrollData (1680 or 20080 bytes); a password or card number to
   apnPassword, with the first 40 bytes of apnEnrollData cleared. */
int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int *apnMachinePrivilege, unsigned char *apnEnrollData, int *apnPassword)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    char id[16], kind[8];
    int code;
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    if (!kind_of(anBackupNumber, kind))
        return RUNERR_PARAMETER;
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    code = tl_call(d->link, &reply, "getdata", "id", id, "kind", kind, NULL);
    if (code == TL_NONE)
    {
        const char *data = tl_get(&reply, "data");
        *apnMachinePrivilege = tl_int(&reply, "priv", 0);
        *apnPassword = 0;
        if (anBackupNumber == 10 || anBackupNumber == 11)
        {
            *apnPassword = (int)(unsigned)strtoul(data ? data : "0", NULL, 10);
            memset(apnEnrollData, 0, PWD_DATA_SIZE);
        }
        else
        {
            size_t len, size = anBackupNumber == 12 ? FACE_DATA_SIZE : FP_DATA_SIZE;
            unsigned char *bytes = tl_unbase64(data, &len);
            memset(apnEnrollData, 0, size);
            memcpy(apnEnrollData, bytes, len < size ? len : size);
            free(bytes);
        }
    }
    return done(d, &reply, code);
}

/* The digits a password or card block carries into digits (33 bytes): "IDC_HS1:" and 32 bytes of
   ASCII digits scrambled by Encrypt, or "PWD_GEN:" and 8 hex digits. 0 when it is neither. */
static int block_number(const unsigned char *data, char *digits)
{
    unsigned char plain[33] = { 0 };
    if (memcmp(data, "IDC_HS1:", 8) == 0)
    {
        memcpy(plain, data + 8, 32);
        Decrypt(plain, 32);
        strcpy(digits, (const char *)plain);
        return 1;
    }
    if (memcmp(data, "PWD_GEN:", 8) == 0)
    {
        memcpy(plain, data + 8, 8);
        sprintf(digits, "%lu", strtoul((const char *)plain, NULL, 16));
        return 1;
    }
    return 0;
}

/* Stores one backup number of a user (who is created if new); see the top for the layouts. */
int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, const unsigned char *apnEnrollData, int anPassword)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    char id[16], kind[8], priv[16], digits[33];
    char *encoded = NULL;
    int code;
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    if (!kind_of(anBackupNumber, kind))
        return RUNERR_PARAMETER;
    if (anBackupNumber == 10 || anBackupNumber == 11)
    {
        if (anPassword != 0)
            snprintf(digits, sizeof digits, "%u", (unsigned)anPassword);
        else if (!block_number(apnEnrollData, digits))
            return RUNERR_PARAMETER;
    }
    else
        encoded = tl_base64(apnEnrollData, anBackupNumber == 12 ? FACE_DATA_SIZE : FP_DATA_SIZE);
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    snprintf(priv, sizeof priv, "%d", anMachinePrivilege);
    code = tl_call(d->link, &reply, "setdata", "id", id, "kind", kind, "data", encoded ? encoded : digits, "priv", priv, NULL);
    free(encoded);
    return done(d, &reply, code);
}

/* The terminal keeps what it is sent at once: nothing is left to save. */
int FK_SaveEnrollData(int anHandleIndex)
{
    return open_device(anHandleIndex) != NULL ? RUN_SUCCESS : RUNERR_COMM_PORT_NOT_OPEN;
}

int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber)
{
    char id[16], kind[8];
    if (open_device(anHandleIndex) == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    if (!kind_of(anBackupNumber, kind))
        return RUNERR_PARAMETER;
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    return request(anHandleIndex, "deldata", id, "kind", kind);
}

/* Deletes all users and their enroll data. */
int FK_EmptyEnrollData(int anHandleIndex)
{
    return request(anHandleIndex, "clearusers", NULL, NULL, NULL);
}

int FK_EmptyGeneralLogData(int anHandleIndex)
{
    return request(anHandleIndex, "clearlogs", NULL, NULL, NULL);
}

/* The terminal keeps no management log: there is nothing to empty. */
int FK_EmptySuperLogData(int anHandleIndex)
{
    return open_device(anHandleIndex) != NULL ? RUN_SUCCESS : RUNERR_COMM_PORT_NOT_OPEN;
}

/* Takes the manager privilege from every user. */
int FK_BenumbAllManager(int anHandleIndex)
{
    return request(anHandleIndex, "clearadmins", NULL, NULL, NULL);
}

/* Privilege and enabled flag belong to the user, whatever the backup number. */
int FK_ModifyPrivilege(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege)
{
    char id[16], priv[16];
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    snprintf(priv, sizeof priv, "%d", anMachinePrivilege);
    return request(anHandleIndex, "setuser", id, "priv", priv);
}

int FK_EnableUser(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anEnableFlag)
{
    char id[16];
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    return request(anHandleIndex, "setuser", id, "enabled", anEnableFlag ? "1" : "0");
}

/* Names the user, who is created if new. */
int FK_SetUserName(int anHandleIndex, int anEnrollNumber, const char *astrUserName)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    char id[16];
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    snprintf(id, sizeof id, "%d", anEnrollNumber);
    return done(d, &reply, tl_call(d->link, &reply, "setuser", "id", id, "name", astrUserName, "create", "1", NULL));
}

/* The photo is apnPhotoLength bytes of an image; the terminal refuses anything else (-5). */
int FK_SetEnrollPhoto(int anHandleIndex, int apEnrollNumber, const unsigned char *apPhotoImage, int apnPhotoLength)
{
    device *d = open_device(anHandleIndex);
    tl_reply reply;
    char id[16], *encoded;
    int code;
    if (d == NULL)
        return RUNERR_COMM_PORT_NOT_OPEN;
    snprintf(id, sizeof id, "%d", apEnrollNumber);
    encoded = tl_base64(apPhotoImage, apnPhotoLength > 0 ? (size_t)apnPhotoLength : 0);
    code = tl_call(d->link, &reply, "setphoto", "id", id, "data", encoded, NULL);
    free(encoded);
    return done(d, &reply, code);
}
