/*
 * Display names of several Windows releases, kept as string constants.
 */
namespace WebserverRequest
{
   
    internal class OSNameConstants
    {
        internal const string Win7 = "Windows 7";
        internal const string WinVista = "Windows Vista";
        internal const string WinXP = "Windows XP";
        internal const string Win2000 = "Windows 2000";
    }
}
