/*
 * Stand-in for ntutil.dll (installing and removing the UPS's device driver). The installed state
 * is the flag file driver.installed (1 or 0) beside the simulated UPS's state file (upsfiles.h).
 * Exports as ValidateUPS declares them: Int64 results, cdecl.
 */
#include <stdint.h>
#include <sys/stat.h>
#include "upsfiles.h"

/* Writes the driver flag, creating its folder when missing; 1 when written. */
static int write_driver_flag(int installed)
{
    char path[4096];
    FILE *f;

    ups_file(path, sizeof(path), NULL);
    if (strrchr(path, '/') != NULL)
    {
        *strrchr(path, '/') = '\0';
        mkdir(path, 0755);
    }
    ups_file(path, sizeof(path), "driver.installed");
    f = fopen(path, "w");
    if (f == NULL)
    {
        return 0;
    }
    fprintf(f, "%d\n", installed);
    return fclose(f) == 0;
}

/* 1 when the driver is installed, 0 when that failed. */
int64_t InstallDALDARAPowerDeviceDriver(void)
{
    return write_driver_flag(1);
}

/* 0 when an installed driver was removed, 1 when none was installed or removing it failed. */
int64_t RemoveDALDARAPowerDeviceDriver(void)
{
    if (ups_read_flag("driver.installed", 0) != 1)
    {
        return 1;
    }
    return write_driver_flag(0) ? 0 : 1;
}
