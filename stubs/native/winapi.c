/*
 * Stand-in for the Windows API calls the main program makes: kernel32's GetUserDefaultLCID and
 * GetDiskFreeSpaceExA, user32's ShowWindowAsync, answered from this machine. Signatures as
 * PowerChuteCS declares them (GetDiskFreeSpaceExA returns a C# long there).
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <sys/statvfs.h>

static const struct
{
    const char *name;
    int lcid;
} locales[] =
{
    { "en_US", 0x0409 }, { "en_GB", 0x0809 }, { "en_CA", 0x1009 }, { "en_AU", 0x0C09 },
    { "de_DE", 0x0407 }, { "de_AT", 0x0C07 }, { "de_CH", 0x0807 }, { "fr_FR", 0x040C },
    { "fr_CA", 0x0C0C }, { "es_ES", 0x0C0A }, { "es_MX", 0x080A }, { "it_IT", 0x0410 },
    { "nl_NL", 0x0413 }, { "pt_BR", 0x0416 }, { "pt_PT", 0x0816 }, { "pl_PL", 0x0415 },
    { "ru_RU", 0x0419 }, { "sv_SE", 0x041D }, { "ja_JP", 0x0411 }, { "ko_KR", 0x0412 },
    { "zh_CN", 0x0804 }, { "zh_TW", 0x0404 }
};

/* The LCID of the user's locale (LC_ALL, else LANG, e.g. en_US.UTF-8 gives 1033); the C locale
   gives LOCALE_INVARIANT and a locale not listed above LOCALE_CUSTOM_DEFAULT. */
int GetUserDefaultLCID(void)
{
    const char *name = getenv("LC_ALL");
    size_t length;
    size_t i;

    if (name == NULL || *name == '\0')
    {
        name = getenv("LANG");
    }
    if (name == NULL || *name == '\0' || strcmp(name, "C") == 0 || strncmp(name, "C.", 2) == 0
        || strcmp(name, "POSIX") == 0)
    {
        return 0x007F;
    }
    length = strcspn(name, ".@");
    for (i = 0; i < sizeof(locales) / sizeof(locales[0]); i++)
    {
        if (strlen(locales[i].name) == length && strncmp(name, locales[i].name, length) == 0)
        {
            return locales[i].lcid;
        }
    }
    return 0x0C00;
}

/* The free bytes available to the caller, the total bytes and the total free bytes of the file
   system holding lpDirectoryName (NULL: the current folder); nonzero on success. */
int64_t GetDiskFreeSpaceExA(const char *lpDirectoryName, int64_t *lpFreeBytesAvailableToCaller,
                            int64_t *lpTotalNumberOfBytes, int64_t *lpTotalNumberOfFreeBytes)
{
    struct statvfs fs;

    if (statvfs(lpDirectoryName != NULL ? lpDirectoryName : ".", &fs) != 0)
    {
        return 0;
    }
    if (lpFreeBytesAvailableToCaller != NULL)
    {
        *lpFreeBytesAvailableToCaller = (int64_t)fs.f_bavail * fs.f_frsize;
    }
    if (lpTotalNumberOfBytes != NULL)
    {
        *lpTotalNumberOfBytes = (int64_t)fs.f_blocks * fs.f_frsize;
    }
    if (lpTotalNumberOfFreeBytes != NULL)
    {
        *lpTotalNumberOfFreeBytes = (int64_t)fs.f_bfree * fs.f_frsize;
    }
    return 1;
}

/* Showing another process's window is not possible from here: answers 0, no window was shown. */
int ShowWindowAsync(void *hWnd, int nCmdShow)
{
    (void)hWnd;
    (void)nCmdShow;
    return 0;
}
