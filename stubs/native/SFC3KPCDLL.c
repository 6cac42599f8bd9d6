/* Stand-in for SFC3KPCDLL.dll, the native SDK of the TSG terminals, with only the entry points the
   program calls through sfc3k.SFC3KPCDLL (src/sfc3k/SFC3KPCDLL.cs): Hardware Setup
   (RaltaTor.HardwareManagement1) and Program.GetXmlHeader. The device calls go to the terminal
   stand-in (stubs/devices/Terminal) over the line protocol of terminal_link.h, one link per machine
   number. Each call returns nonzero for success.
   Strings are UTF-16. The XML travels as a BSTR: the characters follow a 4-byte count of their
   bytes in one malloc block (the runtime's StringToBSTR/FreeBSTR under Mono). A BSTR replaced here
   is freed here and its successor made the same way, for the caller's FreeBSTR.
   Enroll data (src/sfc3k/Constants.cs: 1680 bytes, one user, kept whole in tblEnroll.FPData1):
     0   int      privilege (0 user, 1 manager)
     4   int      enabled (0/1)
     8   char[16] password digits, NUL-padded ("" none)
     24  char[24] card number digits, NUL-padded ("" none)
     48  int      backup number (0-9) of the fingerprint that follows; -1 none
     52  int      its length in bytes
     56  bytes    the template: the user's lowest-numbered fingerprint (a face does not fit)
   The ack timeout (milliseconds) is kept per machine number for the callers that raise it and put
   it back; the link itself waits terminal_link's 15 seconds for each reply. */
#include "terminal_link.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ENROLL_DATA_SIZE 1680
#define TEMPLATE_AT 56
#define MACHINES 16

typedef struct
{
    int used;
    int number;
    tl_link *link;
    int ack_timeout;
    char *ids;
    char *next;
} machine;

static machine machines[MACHINES];
static unsigned short *user_name;

static machine *find(int number, int create)
{
    int i;
    for (i = 0; i < MACHINES; i++)
        if (machines[i].used && machines[i].number == number)
            return &machines[i];
    for (i = 0; create && i < MACHINES; i++)
        if (!machines[i].used)
        {
            machines[i].used = 1;
            machines[i].number = number;
            machines[i].ack_timeout = 15000;
            return &machines[i];
        }
    return NULL;
}

/* The machine's link, or NULL (tl_call then answers TL_COMM). */
static tl_link *link_of(int number)
{
    machine *m = find(number, 0);
    return m != NULL ? m->link : NULL;
}

/* True for TL_NONE; a link that no longer answers is dropped. */
static int done(int number, int code)
{
    machine *m = find(number, 0);
    if (code == TL_COMM && m != NULL && m->link != NULL)
    {
        tl_close(m->link);
        m->link = NULL;
    }
    return code == TL_NONE;
}

/* Sends a command with the id (unless 0) and one other field (unless key is NULL, which ends the
   fields for tl_call); true when the device answers ok. */
static int simple(int number, const char *command, int id, const char *key, const char *value)
{
    tl_reply r;
    char text[16];
    int code;
    snprintf(text, sizeof text, "%d", id);
    if (id == 0)
        code = tl_call(link_of(number), &r, command, key, value, NULL);
    else
        code = tl_call(link_of(number), &r, command, "id", text, key, value, NULL);
    tl_free(&r);
    return done(number, code);
}

/* UTF-8 text of NUL-ended UTF-16 (free it). */
static char *utf8_of(const unsigned short *s)
{
    size_t n = 0, i;
    char *out, *o;
    while (s != NULL && s[n])
        n++;
    out = o = malloc(n * 3 + 1);
    for (i = 0; i < n; i++)
    {
        unsigned c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80)
            *o++ = (char)c;
        else if (c < 0x800)
        {
            *o++ = (char)(0xC0 | c >> 6);
            *o++ = (char)(0x80 | (c & 63));
        }
        else if (c < 0x10000)
        {
            *o++ = (char)(0xE0 | c >> 12);
            *o++ = (char)(0x80 | (c >> 6 & 63));
            *o++ = (char)(0x80 | (c & 63));
        }
        else
        {
            *o++ = (char)(0xF0 | c >> 18);
            *o++ = (char)(0x80 | (c >> 12 & 63));
            *o++ = (char)(0x80 | (c >> 6 & 63));
            *o++ = (char)(0x80 | (c & 63));
        }
    }
    *o = 0;
    return out;
}

/* A new BSTR of UTF-8 text (its characters, NUL-ended). */
static unsigned short *bstr_of(const char *s)
{
    unsigned *block = malloc(4 + (strlen(s) + 1) * 2);
    unsigned short *out = (unsigned short *)(block + 1), *o = out;
    while (*s)
    {
        unsigned char b = (unsigned char)*s++;
        unsigned c = b < 0x80 ? b : b >= 0xF0 ? b & 7u : b >= 0xE0 ? b & 15u : b & 31u;
        int extra = b < 0x80 ? 0 : b >= 0xF0 ? 3 : b >= 0xE0 ? 2 : 1;
        for (; extra > 0 && (*s & 0xC0) == 0x80; extra--)
            c = c << 6 | (*s++ & 63);
        if (c >= 0x10000)
        {
            *o++ = (unsigned short)(0xD800 + ((c - 0x10000) >> 10));
            *o++ = (unsigned short)(0xDC00 + ((c - 0x10000) & 0x3FF));
        }
        else
            *o++ = (unsigned short)c;
    }
    *o = 0;
    *block = (unsigned)((o - out) * 2);
    return out;
}

static void bstr_free(unsigned short *s)
{
    if (s != NULL)
        free((unsigned *)s - 1);
}

/* Replaces the BSTR *xml with its text followed by <tag>value</tag> (value escaped). */
static void xml_add(unsigned short **xml, const char *tag, const char *value)
{
    char *old = utf8_of(*xml), *text, *o;
    text = o = malloc(strlen(old) + 2 * strlen(tag) + 5 * strlen(value) + 6);
    o += sprintf(o, "%s<%s>", old, tag);
    for (; *value; value++)
    {
        if (*value == '&')
            o += sprintf(o, "&amp;");
        else if (*value == '<')
            o += sprintf(o, "&lt;");
        else if (*value == '>')
            o += sprintf(o, "&gt;");
        else
            *o++ = *value;
    }
    sprintf(o, "</%s>", tag);
    bstr_free(*xml);
    *xml = bstr_of(text);
    free(old);
    free(text);
}

unsigned char _XML_AddString(unsigned short **lpszXML, const unsigned short *lpszTagname, const unsigned short *lpszValue)
{
    char *tag = utf8_of(lpszTagname), *value = utf8_of(lpszValue);
    xml_add(lpszXML, tag, value);
    free(tag);
    free(value);
    return 1;
}

unsigned char _XML_AddInt(unsigned short **lpszXML, const unsigned short *lpszTagname, int nValue)
{
    char *tag = utf8_of(lpszTagname), value[16];
    snprintf(value, sizeof value, "%d", nValue);
    xml_add(lpszXML, tag, value);
    free(tag);
    return 1;
}

void _Disconnect(int dwMachineNumber)
{
    machine *m = find(dwMachineNumber, 0);
    if (m == NULL || m->link == NULL)
        return;
    tl_close(m->link);
    m->link = NULL;
}

unsigned char _ConnectTcpip(int dwMachineNumber, const unsigned short *lpszIPAddress, int dwPortNumber, int dwPassWord)
{
    machine *m = find(dwMachineNumber, 1);
    char *host, number[16], key[16];
    tl_reply r;
    int code;
    if (m == NULL)
        return 0;
    _Disconnect(dwMachineNumber);
    host = utf8_of(lpszIPAddress);
    m->link = tl_connect(host, dwPortNumber, 3000);
    free(host);
    snprintf(number, sizeof number, "%d", dwMachineNumber);
    snprintf(key, sizeof key, "%d", dwPassWord);
    code = tl_call(m->link, &r, "hello", "sdk", "SFC3KPCDLL", "machine", number, "key", key, NULL);
    tl_free(&r);
    if (code != TL_NONE)
        _Disconnect(dwMachineNumber);
    return code == TL_NONE;
}

unsigned char _EnableDevice(int dwMachineNumber, unsigned char bFlag)
{
    return simple(dwMachineNumber, "enable", 0, "on", bFlag ? "1" : "0");
}

int _GetAckTimeOut(int dwMachineNumber)
{
    machine *m = find(dwMachineNumber, 1);
    return m != NULL ? m->ack_timeout : 15000;
}

void _SetAckTimeOut(int dwMachineNumber, int nTimeout)
{
    machine *m = find(dwMachineNumber, 1);
    if (m != NULL)
        m->ack_timeout = nTimeout;
}

/* Reads the user list that GetAllUserID then hands out, one enroll number a call. */
unsigned char _ReadAllUserID(int dwMachineNumber)
{
    machine *m = find(dwMachineNumber, 0);
    tl_reply r;
    int code = tl_call(link_of(dwMachineNumber), &r, "users", NULL);
    if (code == TL_NONE)
    {
        free(m->ids);
        m->ids = m->next = strdup(tl_get(&r, "items") != NULL ? tl_get(&r, "items") : "");
    }
    tl_free(&r);
    return done(dwMachineNumber, code);
}

/* The next enroll number of the list; its data come from GetEnrollData (dwEnrollData is left). */
unsigned char _GetAllUserID(int dwMachineNumber, int *dwEnrollNumber, unsigned char *dwEnrollData)
{
    machine *m = find(dwMachineNumber, 0);
    char *end;
    (void)dwEnrollData;
    if (m == NULL || m->next == NULL || *m->next == 0)
        return 0;
    *dwEnrollNumber = (int)strtol(m->next, &end, 10);
    end = strchr(end, ';');
    m->next = end != NULL ? end + 1 : m->next + strlen(m->next);
    return 1;
}

unsigned char _GetEnrollData(int dwMachineNumber, int dwEnrollNumber, unsigned char *dwEnrollData)
{
    tl_reply r;
    char id[16], kind[4] = "";
    const char *kinds, *fp;
    int code, value;
    snprintf(id, sizeof id, "%d", dwEnrollNumber);
    code = tl_call(link_of(dwMachineNumber), &r, "getuser", "id", id, NULL);
    if (code != TL_NONE)
    {
        tl_free(&r);
        return done(dwMachineNumber, code);
    }
    memset(dwEnrollData, 0, ENROLL_DATA_SIZE);
    value = tl_int(&r, "priv", 0);
    memcpy(dwEnrollData, &value, 4);
    value = tl_int(&r, "enabled", 1);
    memcpy(dwEnrollData + 4, &value, 4);
    snprintf((char *)dwEnrollData + 8, 16, "%s", tl_get(&r, "pwd") != NULL ? tl_get(&r, "pwd") : "");
    snprintf((char *)dwEnrollData + 24, 24, "%s", tl_get(&r, "card") != NULL ? tl_get(&r, "card") : "");
    kinds = tl_get(&r, "kinds");
    fp = kinds != NULL ? strstr(kinds, "fp") : NULL;
    if (fp != NULL)
        memcpy(kind, fp, 3);
    tl_free(&r);
    value = -1;
    if (kind[0])
    {
        code = tl_call(link_of(dwMachineNumber), &r, "getdata", "id", id, "kind", kind, NULL);
        if (code == TL_NONE)
        {
            size_t len;
            unsigned char *bytes = tl_unbase64(tl_get(&r, "data"), &len);
            int size = (int)len;
            if (len <= ENROLL_DATA_SIZE - TEMPLATE_AT)
            {
                value = kind[2] - '0';
                memcpy(dwEnrollData + 52, &size, 4);
                memcpy(dwEnrollData + TEMPLATE_AT, bytes, len);
            }
            free(bytes);
        }
        tl_free(&r);
        if (code != TL_NONE)
            return done(dwMachineNumber, code);
    }
    memcpy(dwEnrollData + 48, &value, 4);
    return 1;
}

unsigned char _SetEnrollData(int dwMachineNumber, int dwEnrollNumber, const unsigned char *dwEnrollData)
{
    tl_reply r;
    char id[16], priv[16], enabled[4], pwd[17], card[25], kind[4];
    int code, value, size;
    snprintf(id, sizeof id, "%d", dwEnrollNumber);
    memcpy(&value, dwEnrollData, 4);
    snprintf(priv, sizeof priv, "%d", value);
    memcpy(&value, dwEnrollData + 4, 4);
    snprintf(enabled, sizeof enabled, "%d", value != 0);
    snprintf(pwd, sizeof pwd, "%.16s", (const char *)dwEnrollData + 8);
    snprintf(card, sizeof card, "%.24s", (const char *)dwEnrollData + 24);
    code = tl_call(link_of(dwMachineNumber), &r, "setuser", "id", id, "priv", priv, "enabled", enabled,
        "pwd", pwd, "card", card, "create", "1", NULL);
    tl_free(&r);
    memcpy(&value, dwEnrollData + 48, 4);
    memcpy(&size, dwEnrollData + 52, 4);
    if (code == TL_NONE && value >= 0 && value <= 9 && size > 0 && size <= ENROLL_DATA_SIZE - TEMPLATE_AT)
    {
        char *data = tl_base64(dwEnrollData + TEMPLATE_AT, (size_t)size);
        snprintf(kind, sizeof kind, "fp%d", value);
        code = tl_call(link_of(dwMachineNumber), &r, "setdata", "id", id, "kind", kind, "data", data, NULL);
        tl_free(&r);
        free(data);
    }
    return done(dwMachineNumber, code);
}

/* Deletes the user with all its enroll data. */
unsigned char _DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber)
{
    return simple(dwMachineNumber, "deluser", dwEnrollNumber, NULL, NULL);
}

/* Deletes all users with their enroll data. */
unsigned char _EmptyEnrollData(int dwMachineNumber)
{
    return simple(dwMachineNumber, "clearusers", 0, NULL, NULL);
}

/* Clears all the data the terminal keeps: its users and its logs. */
unsigned char _ClearKeeperData(int dwMachineNumber)
{
    return simple(dwMachineNumber, "clearusers", 0, NULL, NULL) && simple(dwMachineNumber, "clearlogs", 0, NULL, NULL);
}

unsigned char _ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwMachinePrivilege)
{
    char priv[16];
    snprintf(priv, sizeof priv, "%d", dwMachinePrivilege);
    return simple(dwMachineNumber, "setuser", dwEnrollNumber, "priv", priv);
}

/* The name comes back in a string of this library's, valid until the next call ("" on failure). */
unsigned char _GetUserName(int dwMachineNumber, int dwEnrollNumber, unsigned short **lpszName)
{
    tl_reply r;
    char id[16];
    int code;
    snprintf(id, sizeof id, "%d", dwEnrollNumber);
    code = tl_call(link_of(dwMachineNumber), &r, "getuser", "id", id, NULL);
    bstr_free(user_name);
    user_name = bstr_of(code == TL_NONE && tl_get(&r, "name") != NULL ? tl_get(&r, "name") : "");
    *lpszName = user_name;
    tl_free(&r);
    return done(dwMachineNumber, code);
}

/* Sets the name, creating the user when there is none. */
unsigned char _SetUserName(int dwMachineNumber, int dwEnrollNumber, unsigned short **lpszName)
{
    tl_reply r;
    char id[16], *name = utf8_of(*lpszName);
    int code;
    snprintf(id, sizeof id, "%d", dwEnrollNumber);
    code = tl_call(link_of(dwMachineNumber), &r, "setuser", "id", id, "name", name, "create", "1", NULL);
    tl_free(&r);
    free(name);
    return done(dwMachineNumber, code);
}

/* Runs the request named by the <REQUEST> tag of the BSTR *lpszReqNResXML and puts the response
   there: StartQuickEnroll and FinishQuickEnroll, which open and close a batch of SetEnrollData
   calls (each of which the stand-in carries out at once). False when the machine is not connected
   or the request is another. */
unsigned char _GeneralOperationXML(int dwMachineNumber, unsigned short **lpszReqNResXML)
{
    char *xml = utf8_of(*lpszReqNResXML), *start = strstr(xml, "<REQUEST>"), *end;
    unsigned short *response = bstr_of("");
    unsigned char ok = 0;
    if (start != NULL && (end = strstr(start, "</REQUEST>")) != NULL)
    {
        start += strlen("<REQUEST>");
        *end = 0;
        ok = link_of(dwMachineNumber) != NULL && (strcmp(start, "StartQuickEnroll") == 0 || strcmp(start, "FinishQuickEnroll") == 0);
    }
    if (ok)
    {
        xml_add(&response, "RESPONSE", start);
        xml_add(&response, "ResultCode", "Success");
        bstr_free(*lpszReqNResXML);
        *lpszReqNResXML = response;
    }
    else
        bstr_free(response);
    free(xml);
    return ok;
}
