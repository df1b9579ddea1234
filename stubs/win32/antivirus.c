/*
 * Stand-in for the Windows API entry points (user32.dll, kernel32.dll) the antivirus GUI imports,
 * which Mono cannot load. Built into libwin32av.so and mapped in antivirus.exe.config. There are
 * no other programs' windows here: finding and messaging them finds none and delivers nothing;
 * RegisterWindowMessage hands out a distinct number per name, as Windows does.
 */
#define _GNU_SOURCE
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int BOOL;
typedef void *HANDLE;

#define MAX_MESSAGES 256

static char *registered[MAX_MESSAGES];
static int registered_count;

/* Registered window messages lie in 0xC000..0xFFFF; the same name gives the same number. */
unsigned int RegisterWindowMessage(const char *name)
{
	for (int i = 0; i < registered_count; i++)
		if (strcmp(registered[i], name) == 0)
			return 0xC000 + i;
	if (registered_count == MAX_MESSAGES)
		return 0;
	registered[registered_count] = strdup(name);
	return 0xC000 + registered_count++;
}
unsigned int RegisterWindowMessageA(const char *name) { return RegisterWindowMessage(name); }

/* Other windows: none to find, show or message. */
HANDLE FindWindow(const char *cls, const char *title) { return 0; }
HANDLE FindWindowA(const char *cls, const char *title) { return 0; }
BOOL EnumWindows(void *callback, intptr_t lparam) { return 1; }
int GetWindowText(HANDLE hwnd, char *text, int max) { if (max > 0) text[0] = 0; return 0; }
int GetWindowTextA(HANDLE hwnd, char *text, int max) { return GetWindowText(hwnd, text, max); }
int GetWindowTextLength(HANDLE hwnd) { return 0; }
int GetWindowTextLengthA(HANDLE hwnd) { return 0; }
BOOL IsWindowVisible(HANDLE hwnd) { return 0; }
HANDLE GetShellWindow(void) { return 0; }
unsigned int GetWindowThreadProcessId(HANDLE hwnd, unsigned int *pid) { if (pid) *pid = 0; return 0; }
BOOL IsIconic(HANDLE hwnd) { return 0; }
HANDLE GetForegroundWindow(void) { return 0; }
BOOL PostMessage(HANDLE hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
BOOL PostMessageA(HANDLE hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int SendMessageA(HANDLE hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

/* Message box hooks: the GUI's message boxes are Mono's own windows, so no hook is set. */
HANDLE SetWindowsHookEx(int id, void *proc, HANDLE module, int thread) { return 0; }
HANDLE SetWindowsHookExA(int id, void *proc, HANDLE module, int thread) { return 0; }
BOOL UnhookWindowsHookEx(HANDLE hook) { return 0; }
intptr_t CallNextHookEx(HANDLE hook, int code, intptr_t wparam, intptr_t lparam) { return 0; }
int GetClassName(HANDLE hwnd, uint16_t *name, int max) { if (max > 0) name[0] = 0; return 0; }
int GetClassNameW(HANDLE hwnd, uint16_t *name, int max) { return GetClassName(hwnd, name, max); }
HANDLE GetDlgItem(HANDLE dialog, int id) { return 0; }
BOOL SetWindowText(HANDLE hwnd, const uint16_t *text) { return 0; }
BOOL SetWindowTextW(HANDLE hwnd, const uint16_t *text) { return 0; }

/* kernel32: the DLL search order is the loader's own here; there is no version.dll to load. */
BOOL SetDefaultDllDirectories(unsigned int flags) { return 1; }
HANDLE LoadLibraryEx(const uint16_t *name, HANDLE file, unsigned int flags) { return 0; }
HANDLE LoadLibraryExW(const uint16_t *name, HANDLE file, unsigned int flags) { return 0; }
int GetCurrentThreadId(void) { return (int)syscall(SYS_gettid); }
