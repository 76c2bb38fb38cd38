/*
 * Stand-in for drvutil.dll (UPS presence and hibernation checks), read from the simulated UPS's
 * files (see upsfiles.h). Exports as ValidateUPS and RuntimePanel.cs declare them: each
 * returns a C# bool, which is marshalled as a 4-byte Win32 BOOL, so int here (cdecl, the only
 * convention on x86-64 Linux).
 */
#include "upsfiles.h"

/* The state file's present=1|0; a missing file or key counts as present, as the simulated UPS
   starts with present=1 when it creates its state file. */
int IsUPSPresent(void)
{
    return ups_state_flag("present", 1);
}

int IsUPSPresentOnInstall(void)
{
    return ups_state_flag("present", 1);
}

/* hibernation.state as the powercfg.exe stand-in writes it; a missing file means disabled. */
int IsHibernationEnabled(void)
{
    return ups_read_flag("hibernation.state", 0) == 1;
}
