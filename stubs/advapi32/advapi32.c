/*
 * Stand-in for Windows' advapi32.dll, built as libadvapi32.so for Mono on Linux: the five security
 * functions that syrolia.SID_Owner.TokenAdjuster declares, with the signatures it declares, so that
 * TokenAdjuster.SetOwner runs here. A token holds the user of the process that opened it, and
 * SeTakeOwnershipPrivilege is held by root alone. SetNamedSecurityInfoW records the owner it is
 * given, in its string form, in the path's extended attribute user.owner_sid.
 * Mono reads the last error of a call from errno, so every function that reports one sets errno.
 */
#include <ctype.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/xattr.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INVALID_PARAMETER 87
#define ERROR_NOT_ALL_ASSIGNED 1300
#define ERROR_NO_SUCH_PRIVILEGE 1313
#define ERROR_INVALID_SID 1337

#define SE_PRIVILEGE_ENABLED 2
#define SE_TAKE_OWNERSHIP_LUID 9
#define SE_FILE_OBJECT 1
#define OWNER_SECURITY_INFORMATION 1

typedef struct
{
    uint32_t LowPart;
    int32_t HighPart;
} LUID;

/* TOKEN_PRIVILEGES with its one LUID_AND_ATTRIBUTES entry. */
typedef struct
{
    uint32_t PrivilegeCount;
    LUID Luid;
    uint32_t Attributes;
} TOKEN_PRIVILEGES;

typedef struct
{
    uid_t User;
} TOKEN;

/* Whether SeTakeOwnershipPrivilege is enabled in this process. */
static int blnTakeOwnership = 0;

int LookupPrivilegeValue(const char *lpSystemName, const char *lpName, LUID *lpLuid)
{
    if (lpName == NULL || strcmp(lpName, "SeTakeOwnershipPrivilege") != 0)
    {
        errno = ERROR_NO_SUCH_PRIVILEGE;
        return 0;
    }
    lpLuid->LowPart = SE_TAKE_OWNERSHIP_LUID;
    lpLuid->HighPart = 0;
    errno = 0;
    return 1;
}

int OpenProcessToken(void *ProcessHandle, int DesiredAccess, TOKEN **TokenHandle)
{
    TOKEN *objToken = malloc(sizeof(TOKEN));
    objToken->User = geteuid();
    *TokenHandle = objToken;
    errno = 0;
    return 1;
}

int AdjustTokenPrivileges(TOKEN *TokenHandle, int DisableAllPrivileges, const TOKEN_PRIVILEGES *NewState,
    int BufferLength, void *PreviousState, int *ReturnLength)
{
    if (TokenHandle->User != 0 || NewState->Luid.LowPart != SE_TAKE_OWNERSHIP_LUID || NewState->Luid.HighPart != 0)
    {
        /* The call runs, but the privilege is not held: Windows answers so too. */
        errno = ERROR_NOT_ALL_ASSIGNED;
        return 1;
    }
    blnTakeOwnership = (NewState->Attributes & SE_PRIVILEGE_ENABLED) != 0;
    errno = 0;
    return 1;
}

/* "S-1-<authority>-<subauthority>..." into a binary SID: revision, count, 48-bit authority
   (big-endian), then the 32-bit subauthorities. */
int ConvertStringSidToSid(const char *StringSid, unsigned char **Sid)
{
    uint32_t lngSubAuthority[15];
    unsigned long long lngAuthority, lngValue;
    int intCount = 0, intIndex;
    const char *ptrStart;
    char *ptrEnd;
    unsigned char *objSid;

    if (StringSid == NULL || strncmp(StringSid, "S-1-", 4) != 0 || !isdigit((unsigned char)StringSid[4]))
        goto invalid;
    lngAuthority = strtoull(StringSid + 4, &ptrEnd, 10);
    if (lngAuthority >> 48)
        goto invalid;
    while (*ptrEnd == '-')
    {
        ptrStart = ptrEnd + 1;
        if (intCount == 15 || !isdigit((unsigned char)*ptrStart))
            goto invalid;
        lngValue = strtoull(ptrStart, &ptrEnd, 10);
        if (lngValue > UINT32_MAX)
            goto invalid;
        lngSubAuthority[intCount++] = (uint32_t)lngValue;
    }
    if (*ptrEnd != '\0')
        goto invalid;

    objSid = malloc(8 + 4 * intCount);
    objSid[0] = 1;
    objSid[1] = (unsigned char)intCount;
    for (intIndex = 0; intIndex < 6; intIndex++)
        objSid[2 + intIndex] = (unsigned char)(lngAuthority >> (8 * (5 - intIndex)));
    for (intIndex = 0; intIndex < intCount; intIndex++)
    {
        objSid[8 + 4 * intIndex] = (unsigned char)lngSubAuthority[intIndex];
        objSid[9 + 4 * intIndex] = (unsigned char)(lngSubAuthority[intIndex] >> 8);
        objSid[10 + 4 * intIndex] = (unsigned char)(lngSubAuthority[intIndex] >> 16);
        objSid[11 + 4 * intIndex] = (unsigned char)(lngSubAuthority[intIndex] >> 24);
    }
    *Sid = objSid;
    errno = 0;
    return 1;

invalid:
    errno = ERROR_INVALID_SID;
    return 0;
}

/* UTF-16 to UTF-8; the result is freed by the caller. */
static char *Utf8FromUtf16(const uint16_t *strText)
{
    size_t intLength = 0, intPos = 0;
    uint32_t intChar;
    char *strResult;

    while (strText[intLength])
        intLength++;
    strResult = malloc(intLength * 3 + 1);
    for (size_t intIndex = 0; intIndex < intLength; intIndex++)
    {
        intChar = strText[intIndex];
        if (intChar >= 0xD800 && intChar < 0xDC00 && strText[intIndex + 1] >= 0xDC00 && strText[intIndex + 1] < 0xE000)
            intChar = 0x10000 + ((intChar - 0xD800) << 10) + (strText[++intIndex] - 0xDC00);
        if (intChar < 0x80)
            strResult[intPos++] = (char)intChar;
        else if (intChar < 0x800)
        {
            strResult[intPos++] = (char)(0xC0 | intChar >> 6);
            strResult[intPos++] = (char)(0x80 | (intChar & 0x3F));
        }
        else if (intChar < 0x10000)
        {
            strResult[intPos++] = (char)(0xE0 | intChar >> 12);
            strResult[intPos++] = (char)(0x80 | ((intChar >> 6) & 0x3F));
            strResult[intPos++] = (char)(0x80 | (intChar & 0x3F));
        }
        else
        {
            strResult[intPos++] = (char)(0xF0 | intChar >> 18);
            strResult[intPos++] = (char)(0x80 | ((intChar >> 12) & 0x3F));
            strResult[intPos++] = (char)(0x80 | ((intChar >> 6) & 0x3F));
            strResult[intPos++] = (char)(0x80 | (intChar & 0x3F));
        }
    }
    strResult[intPos] = '\0';
    return strResult;
}

/* Returns a Win32 error code, 0 on success. */
int SetNamedSecurityInfoW(const uint16_t *pObjectName, int ObjectType, int SecurityInfo, const unsigned char *psidOwner,
    void *psidGroup, void *pDacl, void *pSacl)
{
    char strSid[200];
    int intLength, intIndex, intResult = 0;
    unsigned long long lngAuthority = 0;
    struct stat objStat;
    char *strPath;

    if (pObjectName == NULL || ObjectType != SE_FILE_OBJECT || SecurityInfo != OWNER_SECURITY_INFORMATION || psidOwner == NULL)
        return ERROR_INVALID_PARAMETER;

    strPath = Utf8FromUtf16(pObjectName);
    if (stat(strPath, &objStat) != 0)
        intResult = ERROR_FILE_NOT_FOUND;
    else if (!blnTakeOwnership)
        intResult = ERROR_ACCESS_DENIED;
    else
    {
        for (intIndex = 0; intIndex < 6; intIndex++)
            lngAuthority = lngAuthority << 8 | psidOwner[2 + intIndex];
        intLength = sprintf(strSid, "S-%u-%llu", psidOwner[0], lngAuthority);
        for (intIndex = 0; intIndex < psidOwner[1] && intIndex < 15; intIndex++)
            intLength += sprintf(strSid + intLength, "-%u", psidOwner[8 + 4 * intIndex] | psidOwner[9 + 4 * intIndex] << 8 |
                psidOwner[10 + 4 * intIndex] << 16 | (uint32_t)psidOwner[11 + 4 * intIndex] << 24);
        if (setxattr(strPath, "user.owner_sid", strSid, intLength, 0) != 0)
            intResult = errno == ENOTSUP ? ERROR_NOT_SUPPORTED : ERROR_ACCESS_DENIED;
    }
    free(strPath);
    return intResult;
}
