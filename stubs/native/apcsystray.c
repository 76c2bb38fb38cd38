/*
 * Stand-in for the tray program apcsystray.exe: runs, doing nothing, until it is killed, so that
 * it shows as a process named apcsystray.
 */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
