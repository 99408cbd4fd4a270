/* Stand-in for xrstdio.dlr's xrfwrite_stdout, as Printer2 imports it: writes the bytes to the
 * process's standard output. */
#include <stdint.h>
#include <unistd.h>

intptr_t xrfwrite_stdout(const char *buffer, intptr_t count)
{
    intptr_t written = 0;
    while (written < count) {
        ssize_t n = write(1, buffer + written, (size_t)(count - written));
        if (n <= 0)
            break;
        written += n;
    }
    return written;
}
