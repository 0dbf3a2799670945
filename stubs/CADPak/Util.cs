// Stand-in for the CADPak licence library (not served by any registry).
// It always refuses: no key, setting or switch enables a module here.
namespace CADPak
{
    public static class Util
    {
        /// <summary>
        /// Controlla la licenza del modulo indicato; questa sostituzione la nega sempre.
        /// </summary>
        public static bool Abilita(string modulo)
        {
            return false;
        }
    }
}
