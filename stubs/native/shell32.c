/* Stand-in for Windows' shell32.dll (built as libshell32.so). ExtractIcon gives a blank 32x32 icon
 * as a libgdiplus image, which is what Mono's Icon.FromHandle takes; ShellExecute starts a program. */
#include <spawn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

extern char **environ;

typedef struct { uint32_t version; void *callback; int suppressThread; int suppressCodecs; } GdiplusStartupInput;
int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

void *ExtractIcon(int hInst, const char *exeFileName, int iconIndex)
{
    static uintptr_t token;
    GdiplusStartupInput input = { 1, NULL, 0, 0 };
    void *bitmap = NULL, *icon = NULL;
    if (!token)
        GdiplusStartup(&token, &input, NULL);
    if (GdipCreateBitmapFromScan0(32, 32, 0, 0x26200A /* 32bpp ARGB */, NULL, &bitmap) != 0)
        return NULL;
    GdipCreateHICONFromBitmap(bitmap, &icon);
    GdipDisposeImage(bitmap);
    return icon;
}

/* Runs file (Windows path separators allowed) with parameters as its one argument. Like Windows,
 * returns a value above 32 on success and 2 (file not found) when there is no such program. */
intptr_t ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                      const char *directory, int showCmd)
{
    char *path = strdup(file ? file : "");
    char *argv[3] = { path, (char *)parameters, NULL };
    pid_t pid;
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    int started = access(path, X_OK) == 0 && posix_spawn(&pid, path, NULL, NULL, argv, environ) == 0;
    free(path);
    return started ? 42 : 2;
}
