/*
 * Holds the short command-line switch strings such as "-s", "-l" and "-rp" as constants, with no
 * logic of their own.
 */
namespace BelraRix
{
   internal class CheckUpdates
   {
      internal const string strSilently = "-s";
      internal const string strWithPrompt = "-l";
      internal const string strRegister = "-r";
      internal const string strRegisterProdUpdate = "-rp";
      internal const string strRegisterCustomer = "-rc";
      
   }
}
