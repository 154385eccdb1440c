/* Stand-in for Windows' user32.dll (hot keys, clipboard listener, clipboard owner), which Linux lacks.
   Built with gcc into libuser32.so beside the program, where Mono finds it for "user32.dll".
   Each call answers as Windows does when it cannot serve it: false, a null handle, an empty text. */
#include <stddef.h>

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 0; }

int UnregisterHotKey(void *hwnd, int id) { return 0; }

int AddClipboardFormatListener(void *hwnd) { return 0; }

int RemoveClipboardFormatListener(void *hwnd) { return 0; }

void *GetOpenClipboardWindow(void) { return NULL; }

int GetWindowText(int hwnd, char *title, int max)
{
    if (title != NULL && max > 0)
    {
        title[0] = '\0';
    }
    return 0;
}
