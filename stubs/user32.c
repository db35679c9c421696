/* Stand-in for Windows' user32, for running the game under Mono on Linux.
   Form1.OnHandleCreated adds "Launch Help Site" to the window's system menu
   through GetSystemMenu and AppendMenu. There is no system menu here, so
   GetSystemMenu gives a null handle and AppendMenu reports success. The build
   compiles this file into libuser32.so beside the exe, where Mono finds it. */
#include <stdbool.h>
#include <stddef.h>

void *GetSystemMenu(void *hWnd, bool bRevert)
{
    return NULL;
}

bool AppendMenu(void *hMenu, int uFlags, int uIDNewItem, const void *lpNewItem)
{
    return true;
}
