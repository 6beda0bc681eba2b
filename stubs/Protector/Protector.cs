// Stand-in for the obfuscator's and protector's runtime hooks that the published build calls at its start
// (string decryption set-up and anti-tamper checks). They are part of the protection tool, not of the program,
// and have nothing to do here; the licence checks are the program's own (Licensing.LicenseManager).
namespace Bootstrap
{
    internal static class Initializer
    {
        public static void Initialize()
        {
        }
    }
}

namespace Protection
{
    internal static class Protector
    {
        public static void Protect()
        {
        }
    }
}
