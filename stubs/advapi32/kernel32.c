/*
 * Stand-in for Windows' kernel32.dll, built as libkernel32.so for Mono on Linux: CloseHandle and
 * LocalFree, the functions that syrolia.SID_Owner.TokenAdjuster declares from it. CloseHandle closes a
 * token that the advapi32 stand-in's OpenProcessToken opened, LocalFree a SID that its
 * ConvertStringSidToSid made (blocks of memory that it allocated).
 * Mono reads the last error of a call from errno.
 */
#include <errno.h>
#include <stdlib.h>

int CloseHandle(void *handle)
{
    free(handle);
    errno = 0;
    return 1;
}

void *LocalFree(void *hMem)
{
    free(hMem);
    errno = 0;
    return NULL;
}
