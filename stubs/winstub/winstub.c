/* Stands in for Windows' driver-install API on Linux: the DIFxAPI, setupapi, cfgmgr32 and kernel32
 * (GetWindowsDirectory) functions that INFInstaller32/src/InstallerUtilities.cs imports, mapped to
 * this library by <dllmap> in INFInstaller32/App.config. A folder stands for the machine:
 * $WINSTUB_ROOT (default $TMPDIR/winstub, else /tmp/winstub) holds "windows", whose "windows\inf"
 * (one name, as the caller appends "\inf") is the driver store, and devices.txt, the connected
 * devices' instance IDs, one a line (first made with one OCT device). Strings arrive as UTF-8;
 * return codes are the real API's. */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_GENERAL_SYNTAX 0xE0000003
#define ERROR_DRIVER_PACKAGE_NOT_IN_STORE 0xE0000302
#define N 4096

typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;
typedef struct { unsigned int cbSize; GUID ClassGuid; unsigned int DevInst; unsigned long long Reserved; } SP_DEVINFO_DATA;
typedef void (*LOGCALLBACK)(int type, int code, const char *text, void *context);

static LOGCALLBACK logcb;
static void *logctx;
static char dev[64][256]; /* the one device info set: its devices and class */
static int ndev;
static GUID devguid;

/* Fills root and store, making the folders and devices.txt when missing. */
static void setup(char *root, char *store)
{
    const char *r = getenv("WINSTUB_ROOT"), *t = getenv("TMPDIR");
    char f[N + 16];
    FILE *h;
    if (r && *r) snprintf(root, N, "%s", r);
    else snprintf(root, N, "%s/winstub", t && *t ? t : "/tmp");
    mkdir(root, 0777);
    snprintf(f, sizeof f, "%s/windows", root);
    mkdir(f, 0777);
    snprintf(store, N, "%s/windows\\inf", root);
    mkdir(store, 0777);
    snprintf(f, sizeof f, "%s/devices.txt", root);
    if (access(f, F_OK) && (h = fopen(f, "w"))) { fputs("USB\\VID_FFFF&PID_0133\\0001\n", h); fclose(h); }
}

/* The whole regular file, 0-terminated, or NULL. */
static char *slurp(const char *file, long *n)
{
    struct stat st;
    FILE *h;
    char *b;
    if (!file || stat(file, &st) || !S_ISREG(st.st_mode) || !(h = fopen(file, "rb"))) return NULL;
    *n = st.st_size;
    b = malloc(*n + 1);
    if (fread(b, 1, *n, h) != (size_t)*n) { free(b); b = NULL; }
    else b[*n] = 0;
    fclose(h);
    return b;
}

/* The text of the next *.inf in the store (its path in f), or NULL. */
static char *next_inf(DIR *d, const char *store, char *f, long *n)
{
    struct dirent *e;
    size_t k;
    char *t;
    while (d && (e = readdir(d)))
        if ((k = strlen(e->d_name)) > 4 && !strcasecmp(e->d_name + k - 4, ".inf"))
        {
            snprintf(f, 2 * N, "%s/%s", store, e->d_name);
            if ((t = slurp(f, n))) return t;
        }
    return NULL;
}

/* Whether the store holds an INF with the bytes b; its path goes to f. */
static int stored(const char *store, const char *b, long n, char *f)
{
    DIR *d = opendir(store);
    char *t;
    long m;
    int found = 0;
    while (!found && (t = next_inf(d, store, f, &m))) { found = m == n && !memcmp(t, b, n); free(t); }
    if (d) closedir(d);
    return found;
}

/* Copies the value of the first "key = value" line into v (up to a space or ';'). */
static int value(const char *text, const char *key, char *v)
{
    const char *p, *q;
    size_t k = strlen(key);
    for (p = text; p; p = (p = strchr(p, '\n')) ? p + 1 : NULL)
    {
        q = p + strspn(p, " \t");
        if (strncasecmp(q, key, k)) continue;
        q += k + strspn(q + k, " \t");
        if (*q++ != '=') continue;
        q += strspn(q, " \t");
        snprintf(v, 256, "%.*s", (int)strcspn(q, " \t\r\n;"), q);
        return 1;
    }
    return 0;
}

static void guidtext(const GUID *g, char *v)
{
    snprintf(v, 64, "{%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X}", g->d1, g->d2, g->d3,
             g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
}

static int note(int type, int code, const char *text)
{
    if (logcb) logcb(type, code, text, logctx);
    return code;
}

/* Copies an INF into the store as oem<N>.inf, reusing the copy of the same bytes. */
static int copy_in(const char *inf, char *f)
{
    char root[N], store[N];
    long n;
    int i = 0, e = 0;
    FILE *h;
    char *b = slurp(inf, &n);
    setup(root, store);
    if (!b) return ERROR_FILE_NOT_FOUND;
    if (!strcasestr(b, "[Version]")) e = ERROR_GENERAL_SYNTAX;
    else if (!stored(store, b, n, f))
    {
        while (snprintf(f, 2 * N, "%s/oem%d.inf", store, i++), !access(f, F_OK)) ;
        if (!(h = fopen(f, "wb"))) e = errno;
        else { if (fwrite(b, 1, n, h) != (size_t)n) e = errno; fclose(h); }
    }
    free(b);
    return e;
}

/* Deletes a stored INF and its .PNF. */
static void drop(char *f)
{
    remove(f);
    strcpy(f + strlen(f) - 3, "PNF");
    remove(f);
}

/* Reads devices.txt into lines; with skip, writes it back without that line. */
static int devices(char lines[][256], int max, const char *skip)
{
    char root[N], store[N], f[N + 16];
    int n = 0, i;
    FILE *h;
    setup(root, store);
    snprintf(f, sizeof f, "%s/devices.txt", root);
    if ((h = fopen(f, "r")))
    {
        while (n < max && fgets(lines[n], 256, h))
            if ((lines[n][strcspn(lines[n], "\r\n")] = 0, *lines[n])) n++;
        fclose(h);
    }
    if (skip && (h = fopen(f, "w")))
    {
        for (i = 0; i < n; i++)
            if (strcmp(lines[i], skip)) fprintf(h, "%s\n", lines[i]);
        fclose(h);
    }
    return n;
}

/* ---- DIFxAPI ---- */
void SetDifxLogCallback(LOGCALLBACK callback, void *context)
{
    logcb = callback;
    logctx = context;
}

int DriverPackageInstall(const char *inf, int flags, void *info, int *reboot)
{
    char f[2 * N], m[3 * N];
    int e = copy_in(inf, f);
    *reboot = 0;
    if (e) snprintf(m, sizeof m, "Installing '%s' failed", inf ? inf : "");
    else snprintf(m, sizeof m, "Installed '%s' as '%s'", inf, f);
    return note(e ? 3 : 0, e, m);
}

int DriverPackagePreinstall(const char *inf, int flags)
{
    int reboot;
    return DriverPackageInstall(inf, flags, NULL, &reboot);
}

int DriverPackageUninstall(const char *inf, int flags, void *info, int *reboot)
{
    char root[N], store[N], f[2 * N], m[3 * N];
    long n;
    int e = ERROR_DRIVER_PACKAGE_NOT_IN_STORE;
    char *b = slurp(inf, &n);
    *reboot = 0;
    setup(root, store);
    if (b && stored(store, b, n, f))
    {
        snprintf(m, sizeof m, "Removed '%s' from the driver store", f);
        drop(f);
        e = 0;
    }
    else snprintf(m, sizeof m, "'%s' is not in the driver store", inf ? inf : "");
    free(b);
    return note(e ? 3 : 0, e, m);
}

/* ---- setupapi ---- */
int SetupCopyOEMInf(const char *inf, const char *media, int type, int style, const char *dest,
                    int size, int required, const char *component)
{
    char f[2 * N];
    return copy_in(inf, f) == 0;
}

int SetupUninstallOEMInf(const char *name, unsigned int flags, void *reserved)
{
    char root[N], store[N], f[2 * N];
    const char *b = name ? name + strlen(name) : NULL;
    setup(root, store);
    while (b && b > name && b[-1] != '/' && b[-1] != '\\') b--;
    snprintf(f, sizeof f, "%s/%s", store, b ? b : "");
    if (!b || !*b || access(f, F_OK)) { errno = ERROR_FILE_NOT_FOUND; return 0; }
    drop(f);
    return 1;
}

int SetupDiClassGuidsFromNameA(const char *name, GUID *guids, unsigned int size, unsigned int *required)
{
    char root[N], store[N], f[2 * N], v[256];
    GUID g;
    long n;
    char *t;
    int found = 0;
    DIR *d;
    setup(root, store);
    d = opendir(store);
    while (!found && (t = next_inf(d, store, f, &n)))
    {
        found = name && value(t, "Class", v) && !strcasecmp(v, name) && value(t, "ClassGuid", v)
            && sscanf(v, "{%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx}", &g.d1, &g.d2, &g.d3,
                      &g.d4[0], &g.d4[1], &g.d4[2], &g.d4[3], &g.d4[4], &g.d4[5], &g.d4[6], &g.d4[7]) == 11;
        free(t);
    }
    if (d) closedir(d);
    *required = found;
    if (!found) return 1;
    if (size < 1) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    *guids = g;
    return 1;
}

/* The present devices whose hardware ID a stored INF of that class names. */
void *SetupDiGetClassDevsA(const GUID *guid, unsigned int enumerator, void *hwnd, unsigned int flags)
{
    char root[N], store[N], f[2 * N], v[256], id[64], all[64][256], hw[256];
    int i, n = devices(all, 64, NULL), found;
    long m;
    char *t;
    DIR *d;
    setup(root, store);
    guidtext(guid, id);
    devguid = *guid;
    for (ndev = i = 0; i < n; i++)
    {
        strcpy(hw, all[i]);
        if (strrchr(hw, '\\')) *strrchr(hw, '\\') = 0;
        d = opendir(store);
        for (found = 0; !found && (t = next_inf(d, store, f, &m)); free(t))
            found = value(t, "ClassGuid", v) && !strcasecmp(v, id) && strcasestr(t, hw);
        if (d) closedir(d);
        if (found) strcpy(dev[ndev++], all[i]);
    }
    return (void *)1;
}

int SetupDiEnumDeviceInfo(void *set, unsigned int index, SP_DEVINFO_DATA *data)
{
    if (index >= (unsigned int)ndev) { errno = ERROR_NO_MORE_ITEMS; return 0; }
    data->ClassGuid = devguid;
    data->DevInst = index + 1;
    return 1;
}

int SetupDiCallClassInstaller(unsigned int function, void *set, SP_DEVINFO_DATA *data)
{
    char all[64][256];
    if (function != 5 || !data || data->DevInst < 1 || data->DevInst > (unsigned int)ndev)
    { errno = ERROR_INVALID_PARAMETER; return 0; }
    devices(all, 64, dev[data->DevInst - 1]);
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *set)
{
    ndev = 0;
    return 1;
}

/* ---- cfgmgr32 ---- */
unsigned int CM_Locate_DevNode(unsigned int *devinst, const char *id, unsigned int flags)
{
    *devinst = 1;
    return 0;
}

unsigned int CM_Reenumerate_DevNode(unsigned int devinst, unsigned int flags)
{
    return 0;
}

/* ---- kernel32 ---- */
unsigned int GetWindowsDirectory(char *buffer, unsigned int size)
{
    char root[N], store[N];
    int n;
    setup(root, store);
    n = strlen(root) + strlen("/windows");
    if ((unsigned int)n >= size) return n + 1;
    snprintf(buffer, size, "%s/windows", root);
    return n;
}
