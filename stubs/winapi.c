/* Stand-in for Windows under Mono on Linux: the shell32, user32 and kernel32 functions that
   DrivePurge calls (declared in src/WinAPI.cs), mapped to this library by App.config.
   Strings arrive as UTF-8; an HICON is a libgdiplus image. */
#define _GNU_SOURCE
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

extern char **environ;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipDisposeImage(void *image);
extern int GdiplusStartup(uintptr_t *token, const void *input, void *output);

static void *blank_icon(void)
{
  void *h = NULL;
  /* 32bpp ARGB, all transparent; GDI+ is started first when System.Drawing has not yet done it */
  if (GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A, NULL, &h) == 18) {
    struct { uint32_t version; void *callback; int32_t noThread, noCodecs; } input = { 1, NULL, 0, 0 };
    uintptr_t token;
    GdiplusStartup(&token, &input, NULL);
    GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A, NULL, &h);
  }
  return h;
}

/* $XDG_DATA_HOME/sub, or ~/.local/share/sub */
static void data_dir(char *buf, size_t n, const char *sub)
{
  const char *x = getenv("XDG_DATA_HOME");
  if (x && *x) snprintf(buf, n, "%s/%s", x, sub);
  else snprintf(buf, n, "%s/.local/share/%s", getenv("HOME"), sub);
}

/* ---- shell32 ---- */

typedef struct {
  void *hIcon;
  intptr_t iIcon;
  uint32_t dwAttributes;
  char szDisplayName[260];
  char szTypeName[80];
} SHFILEINFO;

intptr_t SHGetFileInfo(const char *path, uint32_t attrs, SHFILEINFO *psfi, uint32_t cb, uint32_t flags)
{
  if (flags & 0x100) psfi->hIcon = blank_icon();                        /* SHGFI_ICON */
  if (flags & 0x400) {                                                   /* SHGFI_TYPENAME: "TXT File" */
    const char *dot = strrchr(path, '.');
    if (dot && !strpbrk(dot, "/\\") && dot[1]) {
      snprintf(psfi->szTypeName, sizeof psfi->szTypeName, "%s File", dot + 1);
      for (char *c = psfi->szTypeName; *c != ' '; c++) *c = toupper((unsigned char)*c);
    } else strcpy(psfi->szTypeName, "File");
  }
  return 1;
}

int ExtractIconEx(const char *file, int index, void **large, void **small, int n)
{
  for (int i = 0; i < n; i++) {
    if (large) large[i] = blank_icon();
    if (small) small[i] = blank_icon();
  }
  return n;
}

/* FOLDERID_LocalAppDataLow; the folder is LocalLow beside Mono's LocalApplicationData */
int SHGetKnownFolderPath(const unsigned char *rfid, uint32_t flags, void *token, char **path)
{
  static const unsigned char localLow[16] = { 0xA4, 0xA1, 0x20, 0xA5, 0x80, 0x17, 0xF6, 0x4F,
                                              0xBD, 0x18, 0x16, 0x73, 0x43, 0xC5, 0xAF, 0x16 };
  char buf[4096];
  *path = NULL;
  if (memcmp(rfid, localLow, 16) != 0) return (int)0x80004005;          /* E_FAIL */
  data_dir(buf, sizeof buf, "LocalLow");
  *path = strdup(buf);                                                   /* freed by FreeCoTaskMem */
  return 0;
}

typedef struct {                       /* SHELLEXECUTEINFO, up to the fields used here */
  int32_t cbSize;
  uint32_t fMask;
  void *hwnd;
  const char *lpVerb;
  const char *lpFile;
} SHELLEXECUTEINFO;

/* stands in for the shell's dialog, e.g. the file properties */
int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
  printf("%s %s\n", info->lpVerb, info->lpFile);
  fflush(stdout);
  return 1;
}

typedef struct {                       /* SHFILEOPSTRUCT, up to the fields used here */
  void *hwnd;
  uint32_t wFunc;
  const char *pFrom;
  const char *pTo;
  uint16_t fFlags;
} SHFILEOPSTRUCT;

static int remove_entry(const char *p, const struct stat *st, int type, struct FTW *ftw)
{
  return remove(p);
}

static void make_dirs(char *path)
{
  for (char *s = path + 1; *s; s++)
    if (*s == '/') { *s = 0; mkdir(path, 0700); *s = '/'; }
  mkdir(path, 0700);
}

/* moves the full path p into the freedesktop trash: Trash/files/NAME and Trash/info/NAME.trashinfo */
static int trash(const char *p)
{
  char dir[2048], base[512], info[4096], dst[4096], url[3 * 4096], date[32];
  const char *name = strrchr(p, '/');
  int fd = -1;
  if (!name++ || !*name) return -1;
  data_dir(dir, sizeof dir, "Trash/files");
  make_dirs(dir);
  data_dir(dir, sizeof dir, "Trash/info");
  make_dirs(dir);
  data_dir(dir, sizeof dir, "Trash");
  for (int i = 1; fd < 0; i++) {
    if (i == 1) snprintf(base, sizeof base, "%s", name);
    else snprintf(base, sizeof base, "%s.%d", name, i);
    snprintf(info, sizeof info, "%s/info/%s.trashinfo", dir, base);
    fd = open(info, O_WRONLY | O_CREAT | O_EXCL, 0600);
    if (fd < 0 && errno != EEXIST) return -1;
  }
  char *u = url;
  for (const unsigned char *c = (const unsigned char *)p; *c; c++)
    u += sprintf(u, isalnum(*c) || strchr("/-_.~", *c) ? "%c" : "%%%02X", *c);
  time_t now = time(NULL);
  strftime(date, sizeof date, "%Y-%m-%dT%H:%M:%S", localtime(&now));
  dprintf(fd, "[Trash Info]\nPath=%s\nDeletionDate=%s\n", url, date);
  close(fd);
  snprintf(dst, sizeof dst, "%s/files/%s", dir, base);
  int r = rename(p, dst);
  if (r != 0 && errno == EXDEV) {      /* another file system: mv copies and deletes */
    pid_t pid;
    int status;
    char *argv[] = { "mv", "-T", "--", (char *)p, dst, NULL };
    r = posix_spawnp(&pid, "mv", NULL, NULL, argv, environ) == 0 && waitpid(pid, &status, 0) == pid
        && WIFEXITED(status) && WEXITSTATUS(status) == 0 ? 0 : -1;
  }
  if (r != 0) unlink(info);
  return r;
}

/* FO_DELETE only: the full path in pFrom goes to the trash with FOF_ALLOWUNDO, else it is deleted;
   0 when it was done. pFrom is a list ending in two NULs, but Mono passes a string only up to its
   first NUL, so just the first path arrives here and nothing after it may be read. */
int SHFileOperation(SHFILEOPSTRUCT *op)
{
  char p[4096];
  size_t n;
  if (op->wFunc != 3 || !op->pFrom) return 0x402;
  snprintf(p, sizeof p, "%s", op->pFrom);
  for (char *c = p; *c; c++) if (*c == '\\') *c = '/';                /* as MONO_IOMAP reads them */
  for (n = strlen(p); n > 1 && p[n - 1] == '/'; n--) p[n - 1] = 0;
  if (op->fFlags & 0x40) return trash(p) == 0 ? 0 : 0x402;               /* FOF_ALLOWUNDO */
  return nftw(p, remove_entry, 16, FTW_DEPTH | FTW_PHYS) == 0 ? 0 : 0x402;
}

/* ---- user32: there are no other windows to find here ---- */

int DestroyIcon(void *hIcon)
{
  return GdipDisposeImage(hIcon) == 0;
}

int EnumWindows(void *callback, void *lParam) { return 1; }
int GetWindowThreadProcessId(void *hWnd, int32_t *processId) { *processId = 0; return 0; }
void *GetWindow(void *hWnd, int32_t uCmd) { return NULL; }
int GetWindowTextLength(void *hWnd) { return 0; }
int IsIconic(void *hWnd) { return 0; }
int ShowWindow(void *hWnd, uint32_t nCmdShow) { return 0; }
int SetForegroundWindow(void *hWnd) { return 0; }

/* ---- kernel32 ---- */

/* there are no short names here: the path as given */
uint32_t GetLongPathName(const char *path, char *longPath, uint32_t size)
{
  size_t n = strlen(path);
  if (n + 1 > size) return n + 1;
  memcpy(longPath, path, n + 1);
  return n;
}
