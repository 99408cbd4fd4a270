/* Stand-in for Windows' kernel32.dll FindFirstFile / FindNextFile / FindClose, as TalvozoConvertPath
 * imports them: the path is looked up without regard to letter case, as on Windows, and the first
 * entry matching its last part comes back with its on-disk name in cFileName. */
#include <dirent.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>

typedef struct {
    int32_t attributes, times[6], sizeHigh, sizeLow, reserved0, reserved1;
    char cFileName[260];
    char cAlternateFileName[14];
} WIN32_FIND_DATA;

#define INVALID_HANDLE_VALUE ((intptr_t)-1)

/* Appends to folder the on-disk name of its entry that matches name without regard to case. */
static int find_entry(char *folder, size_t size, const char *name, char *found)
{
    DIR *d = opendir(*folder ? folder : "/");
    if (d == NULL)
        return 0;
    struct dirent *entry;
    int ok = 0;
    while ((entry = readdir(d)) != NULL) {
        if (strcasecmp(entry->d_name, name) == 0) {
            strncpy(found, entry->d_name, 259);
            found[259] = '\0';
            if (strlen(folder) + strlen(found) + 2 < size) {
                strcat(folder, "/");
                strcat(folder, found);
                ok = 1;
            }
            break;
        }
    }
    closedir(d);
    return ok;
}

intptr_t FindFirstFile(const char *path, WIN32_FIND_DATA *data)
{
    memset(data, 0, sizeof *data);
    if (path == NULL || path[0] != '/')
        return INVALID_HANDLE_VALUE;
    char parts[4096], folder[4096] = "", found[260] = "";
    strncpy(parts, path, sizeof parts - 1);
    parts[sizeof parts - 1] = '\0';
    for (char *name = strtok(parts, "/"); name != NULL; name = strtok(NULL, "/"))
        if (!find_entry(folder, sizeof folder, name, found))
            return INVALID_HANDLE_VALUE;
    if (found[0] == '\0')
        return INVALID_HANDLE_VALUE;
    strcpy(data->cFileName, found);
    return (intptr_t)1;
}

int FindNextFile(intptr_t handle, WIN32_FIND_DATA *data)
{
    /* Only the first match is ever looked up, so there is no further entry. */
    return 0;
}

int FindClose(intptr_t handle)
{
    return handle != INVALID_HANDLE_VALUE;
}
