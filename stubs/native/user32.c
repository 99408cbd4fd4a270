/* Stand-in for Windows' user32.dll GetClassLong / SetClassLong, as PluginForm imports them:
 * one class value kept per window handle. */
#include <stdint.h>

#define MAX_WINDOWS 256
static intptr_t handles[MAX_WINDOWS];
static int values[MAX_WINDOWS];
static int count;

static int slot(intptr_t hwnd)
{
    for (int i = 0; i < count; i++)
        if (handles[i] == hwnd)
            return i;
    if (count == MAX_WINDOWS)
        return -1;
    handles[count] = hwnd;
    values[count] = 0;
    return count++;
}

int GetClassLong(intptr_t hwnd, int index)
{
    int i = slot(hwnd);
    return i < 0 ? 0 : values[i];
}

int SetClassLong(intptr_t hwnd, int index, int value)
{
    int i = slot(hwnd);
    if (i < 0)
        return 0;
    int previous = values[i];
    values[i] = value;
    return previous;
}
