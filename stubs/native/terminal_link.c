/* Stand-in helper (no outside library): see terminal_link.h. */
#include "terminal_link.h"

#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <poll.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

struct tl_link
{
    int fd;
    char *buf;
    size_t used;
    size_t cap;
};

tl_link *tl_connect(const char *host, int port, int timeout_ms)
{
    struct addrinfo hints, *found = NULL, *a;
    char service[16];
    int fd = -1;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(service, sizeof service, "%d", port);
    if (host == NULL || getaddrinfo(host, service, &hints, &found) != 0)
        return NULL;
    for (a = found; a != NULL && fd < 0; a = a->ai_next)
    {
        struct pollfd p;
        int err = 0;
        socklen_t len = sizeof err;
        fd = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
        if (fd < 0)
            continue;
        fcntl(fd, F_SETFL, fcntl(fd, F_GETFL) | O_NONBLOCK);
        if (connect(fd, a->ai_addr, a->ai_addrlen) != 0)
        {
            p.fd = fd;
            p.events = POLLOUT;
            if (errno != EINPROGRESS || poll(&p, 1, timeout_ms) != 1
                || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) != 0 || err != 0)
            {
                close(fd);
                fd = -1;
                continue;
            }
        }
        fcntl(fd, F_SETFL, fcntl(fd, F_GETFL) & ~O_NONBLOCK);
    }
    freeaddrinfo(found);
    if (fd < 0)
        return NULL;
    {
        struct timeval tv = { 15, 0 };
        tl_link *link = calloc(1, sizeof *link);
        setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
        link->fd = fd;
        return link;
    }
}

static int send_all(int fd, const char *data, size_t len)
{
    while (len > 0)
    {
        ssize_t n = send(fd, data, len, MSG_NOSIGNAL);
        if (n <= 0)
            return 0;
        data += n;
        len -= (size_t)n;
    }
    return 1;
}

void tl_close(tl_link *link)
{
    if (link == NULL)
        return;
    send_all(link->fd, "bye\n", 4);
    close(link->fd);
    free(link->buf);
    free(link);
}

/* Text buffer that grows. */
typedef struct
{
    char *s;
    size_t len;
    size_t cap;
} text;

static void put(text *t, const char *s, size_t n)
{
    if (t->len + n + 1 > t->cap)
    {
        t->cap = (t->len + n + 1) * 2;
        t->s = realloc(t->s, t->cap);
    }
    memcpy(t->s + t->len, s, n);
    t->len += n;
    t->s[t->len] = 0;
}

static void put_escaped(text *t, const char *v)
{
    for (; v != NULL && *v; v++)
    {
        switch (*v)
        {
        case '%': put(t, "%25", 3); break;
        case ' ': put(t, "%20", 3); break;
        case '\t': put(t, "%09", 3); break;
        case '\r': put(t, "%0D", 3); break;
        case '\n': put(t, "%0A", 3); break;
        default: put(t, v, 1); break;
        }
    }
}

static void unescape(char *v)
{
    char *out = v;
    for (; *v; v++)
    {
        if (*v == '%' && v[1] && v[2])
        {
            char hex[3] = { v[1], v[2], 0 };
            *out++ = (char)strtol(hex, NULL, 16);
            v += 2;
        }
        else
            *out++ = *v;
    }
    *out = 0;
}

/* Reads one line (without its "\n") into a new string; NULL when the link fails. */
static char *read_line(tl_link *link)
{
    for (;;)
    {
        char *nl = link->used > 0 ? memchr(link->buf, '\n', link->used) : NULL;
        if (nl != NULL)
        {
            size_t n = (size_t)(nl - link->buf);
            char *line = malloc(n + 1);
            memcpy(line, link->buf, n);
            line[n] = 0;
            if (n > 0 && line[n - 1] == '\r')
                line[n - 1] = 0;
            memmove(link->buf, nl + 1, link->used - n - 1);
            link->used -= n + 1;
            return line;
        }
        if (link->used + 4096 > link->cap)
        {
            link->cap = (link->used + 4096) * 2;
            link->buf = realloc(link->buf, link->cap);
        }
        {
            ssize_t got = recv(link->fd, link->buf + link->used, link->cap - link->used, 0);
            if (got <= 0)
                return NULL;
            link->used += (size_t)got;
        }
    }
}

int tl_call(tl_link *link, tl_reply *reply, const char *command, ...)
{
    text req = { NULL, 0, 0 };
    const char *key;
    char *p, *rest;
    va_list args;
    memset(reply, 0, sizeof *reply);
    if (link == NULL)
        return TL_COMM;
    put(&req, command, strlen(command));
    va_start(args, command);
    while ((key = va_arg(args, const char *)) != NULL)
    {
        const char *value = va_arg(args, const char *);
        put(&req, " ", 1);
        put(&req, key, strlen(key));
        put(&req, "=", 1);
        put_escaped(&req, value);
    }
    va_end(args);
    put(&req, "\n", 1);
    if (!send_all(link->fd, req.s, req.len))
    {
        free(req.s);
        return TL_COMM;
    }
    free(req.s);
    reply->line = read_line(link);
    if (reply->line == NULL)
        return TL_COMM;
    p = strtok_r(reply->line, " ", &rest);
    reply->ok = p != NULL && strcmp(p, "ok") == 0;
    while ((p = strtok_r(NULL, " ", &rest)) != NULL && reply->count < TL_MAX_FIELDS)
    {
        char *eq = strchr(p, '=');
        if (eq == NULL || eq == p)
            continue;
        *eq = 0;
        unescape(eq + 1);
        reply->keys[reply->count] = p;
        reply->values[reply->count] = eq + 1;
        reply->count++;
    }
    return reply->ok ? TL_NONE : tl_int(reply, "code", TL_COMM);
}

const char *tl_get(const tl_reply *reply, const char *key)
{
    int i;
    for (i = 0; i < reply->count; i++)
        if (strcmp(reply->keys[i], key) == 0)
            return reply->values[i];
    return NULL;
}

int tl_int(const tl_reply *reply, const char *key, int def)
{
    const char *v = tl_get(reply, key);
    char *end;
    long n;
    if (v == NULL || *v == 0)
        return def;
    n = strtol(v, &end, 10);
    return *end == 0 ? (int)n : def;
}

void tl_free(tl_reply *reply)
{
    free(reply->line);
    memset(reply, 0, sizeof *reply);
}

static const char B64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

char *tl_base64(const unsigned char *data, size_t len)
{
    char *out = malloc((len + 2) / 3 * 4 + 1), *o = out;
    size_t i;
    for (i = 0; i < len; i += 3)
    {
        unsigned v = (unsigned)data[i] << 16 | (i + 1 < len ? (unsigned)data[i + 1] << 8 : 0) | (i + 2 < len ? data[i + 2] : 0);
        *o++ = B64[v >> 18 & 63];
        *o++ = B64[v >> 12 & 63];
        *o++ = i + 1 < len ? B64[v >> 6 & 63] : '=';
        *o++ = i + 2 < len ? B64[v & 63] : '=';
    }
    *o = 0;
    return out;
}

unsigned char *tl_unbase64(const char *text, size_t *len)
{
    size_t n = text == NULL ? 0 : strlen(text);
    unsigned char *out = malloc(n / 4 * 3 + 3);
    unsigned v = 0;
    int bits = 0;
    *len = 0;
    for (; n > 0; n--, text++)
    {
        const char *at = *text ? strchr(B64, *text) : NULL;
        if (at == NULL)
            continue;
        v = v << 6 | (unsigned)(at - B64);
        bits += 6;
        if (bits >= 8)
        {
            bits -= 8;
            out[(*len)++] = (unsigned char)(v >> bits);
        }
    }
    return out;
}
