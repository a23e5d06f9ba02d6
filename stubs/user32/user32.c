/*
 * Stand-in for the Windows user32.dll calls that BelreDor reaches (P/Invoke); Mono on Linux has
 * no user32. Mapped by the dllmap entries in BelreDor/App.config (BelreDor.exe.config) and
 * built into the exe's output as libuser32stub.so by stubs/GaldefenControl/GaldefenControl.targets.
 * Each call does nothing: window placement, the system cursor and the mouse belong to the
 * Windows desktop, which is not here. Calls that report success return true (1).
 */
#include <stdint.h>

int MoveWindow(void *hwnd, int x, int y, int width, int height, int repaint) { return 1; }
int SendMessageA(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t LoadCursorFromFile(const void *file) { return 0; }
int SetSystemCursor(intptr_t cursor, unsigned int id) { return 1; }
int SetCursorPos(int x, int y) { return 1; }
void mouse_event(unsigned int flags, int dx, int dy, unsigned int data, uintptr_t extra) { }
int SystemParametersInfo(unsigned int action, unsigned int param, void *pv, unsigned int winini) { return 1; }
int ReleaseCapture(void) { return 1; }
