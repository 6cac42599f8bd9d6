/* Stand-in helper (no outside library): the C side of the terminal line protocol that
   stubs/TerminalLink/TerminalLink.cs describes, for the native SDK stand-ins (FKAttend.dll,
   SFC3KPCDLL.dll) that talk to stubs/devices/Terminal. One request, one reply, one line each. */
#ifndef TERMINAL_LINK_H
#define TERMINAL_LINK_H

#include <stddef.h>

/* Error codes of the protocol (TerminalError); TL_COMM is this side's own: no answer. */
#define TL_NONE 0
#define TL_COMM 1
#define TL_NOT_FOUND 2
#define TL_INVALID_PARAM 3
#define TL_NOT_SUPPORTED 4
#define TL_DENIED 5
#define TL_EXISTS 6
#define TL_FULL 7
#define TL_BUSY 8

#define TL_MAX_FIELDS 32

/* A reply: "ok" or "err" and its fields, unescaped. */
typedef struct
{
    char *line;
    int ok;
    int count;
    char *keys[TL_MAX_FIELDS];
    char *values[TL_MAX_FIELDS];
} tl_reply;

typedef struct tl_link tl_link;

/* Connects to host:port within timeout_ms; NULL when nothing answers. */
tl_link *tl_connect(const char *host, int port, int timeout_ms);

/* Says "bye" and closes; NULL does nothing. */
void tl_close(tl_link *link);

/* Sends COMMAND with the key, value pairs that follow (a NULL key ends them; a NULL value is sent
   empty) and reads the reply into *reply, which tl_free releases. Returns TL_NONE, the reply's
   error code, or TL_COMM when the link fails (the reply is then empty). */
int tl_call(tl_link *link, tl_reply *reply, const char *command, ...);

/* A field of the reply, or NULL. */
const char *tl_get(const tl_reply *reply, const char *key);

/* A field read as an int, or def. */
int tl_int(const tl_reply *reply, const char *key, int def);

void tl_free(tl_reply *reply);

/* Base64 text of len bytes (free it). */
char *tl_base64(const unsigned char *data, size_t len);

/* The bytes of base64 text (free them); *len gets their count. */
unsigned char *tl_unbase64(const char *text, size_t *len);

#endif
