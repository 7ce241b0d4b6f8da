/*
 * Stand-in for the Windows user32 and winmm functions the client declares by DllImport.
 * Not Windows: there are no windows to find, no window DCs and no real sound devices.
 * Built twice from this one source, as libuser32.so and libwinmm.so; Mono finds them via LD_LIBRARY_PATH.
 */
#include <stdint.h>
#include <string.h>

typedef void *HANDLE;

/* user32: there are no other windows, so nothing is found and every window call just succeeds. */
HANDLE FindWindowEx(HANDLE parent, HANDLE after, const char *cls, const char *title) { return 0; }
intptr_t SendMessage(HANDLE hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 1; }
int ReleaseCapture(void) { return 1; }
int AnimateWindow(HANDLE hwnd, int ms, int flags) { return 1; }
int ShowWindowAsync(HANDLE hwnd, int cmd) { return 1; }
int SetForegroundWindow(HANDLE hwnd) { return 1; }
HANDLE GetWindowDC(HANDLE hwnd) { return 0; }
int ReleaseDC(HANDLE hwnd, HANDLE hdc) { return hdc != 0; }

/* winmm: one playback and one recording device. */
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALPARAM 11

unsigned waveOutGetNumDevs(void) { return 1; }
unsigned waveInGetNumDevs(void) { return 1; }

/* Caps layout: WORD wMid, WORD wPid, DWORD vDriverVersion, char szPname[n], DWORD dwFormats,
   WORD wChannels, WORD wReserved, then (playback only) DWORD dwSupport. The name is 8-bit
   (Mono marshals CharSet.Auto as UTF-8); its length n is what the caller's size leaves over. */
static unsigned fill_caps(unsigned id, char *caps, int size, int tail, const char *name)
{
    int n = size - 8 - tail;
    uint16_t mid = 1, pid = 1, channels = 2;
    uint32_t version = 0x0100, formats = 0xFFF;
    if (id != 0)
        return MMSYSERR_BADDEVICEID;
    if (caps == 0 || n < 1)
        return MMSYSERR_INVALPARAM;
    memset(caps, 0, size);
    memcpy(caps, &mid, 2);
    memcpy(caps + 2, &pid, 2);
    memcpy(caps + 4, &version, 4);
    strncpy(caps + 8, name, n - 1);
    memcpy(caps + 8 + n, &formats, 4);
    memcpy(caps + 12 + n, &channels, 2);
    return 0;
}

unsigned waveOutGetDevCaps(unsigned id, char *caps, int size) { return fill_caps(id, caps, size, 12, "Stand-in playback device"); }
unsigned waveInGetDevCaps(unsigned id, char *caps, int size) { return fill_caps(id, caps, size, 8, "Stand-in recording device"); }
