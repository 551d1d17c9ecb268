/*
 * Stand-in for the Windows user32.dll, which these machines lack.
 * Built as libuser32.so beside PozadiZWebky.exe, where Mono finds it for DllImport("user32.dll").
 * It exports only what the program calls: there is no Windows desktop and no window here.
 */
#include <stdio.h>

typedef struct { int Left, Top, Right, Bottom; } RECT;

/* 20 = SPI_SETDESKWALLPAPER: the picture's path is written out instead of setting a wallpaper. */
int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
    if (uAction != 20)
        return 0;
    fprintf(stderr, "wallpaper: %s\n", lpvParam);
    return 1;
}

void *GetForegroundWindow(void) { return 0; }

void *GetDesktopWindow(void) { return 0; }

void *GetShellWindow(void) { return 0; }

int GetWindowRect(void *hwnd, RECT *rc) { return 0; }
