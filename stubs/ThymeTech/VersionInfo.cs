// Stand-in for ThymeTech.VersionInfo, the licence details handed to the accounting SDK.
// No key exists, so both values are empty.
namespace ThymeTech
{
    public static class VersionInfo
    {
        public static string SerialNumber
        {
            get { return ""; }
        }

        public static string AuthKey
        {
            get { return ""; }
        }
    }
}
