/*
 * Stands in for the Windows library kernel32.dll (GetLongPathName) on this platform, where Mono has
 * no kernel32. Built as libkernel32.so; a program reaches it through a dllmap in its .exe.config.
 * Files here have no short (8.3) names, so the long name of an existing path is the path itself;
 * '\' counts as a separator, as on Windows.
 */
#include <errno.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* Returns the length copied (without the terminating zero), the size needed when the buffer is
   too small, or 0 when the path does not exist. */
unsigned int GetLongPathName(const char *shortName, char *longName, unsigned int bufferSize)
{
    size_t length;
    char *nativePath;
    struct stat status;
    int found;

    if (shortName == NULL) {
        errno = EINVAL;
        return 0;
    }
    length = strlen(shortName);
    nativePath = strdup(shortName);
    if (nativePath == NULL) {
        return 0;
    }
    for (char *c = nativePath; *c != '\0'; c++) {
        if (*c == '\\') {
            *c = '/';
        }
    }
    found = stat(nativePath, &status) == 0;
    free(nativePath);
    if (!found) {
        return 0;
    }
    if (length + 1 > bufferSize) {
        return (unsigned int)(length + 1);
    }
    memcpy(longName, shortName, length + 1);
    return (unsigned int)length;
}
