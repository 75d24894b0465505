// Stand-in for ThymeTech.ConfigFile, the vendor's settings file. The program only creates one
// and passes it to forms, so it has no members.
namespace ThymeTech
{
    public class ConfigFile
    {
    }
}
