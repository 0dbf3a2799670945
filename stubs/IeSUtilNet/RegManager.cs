// Replacement for IeSUtilNet.RegManager (the maker's utility library, not served): reads and writes string
// values under Software\<app>[\<section>] through Microsoft.Win32.Registry, which Mono implements.
using Microsoft.Win32;

namespace IeSUtilNet
{
    public class RegManager
    {
        /// <summary>
        /// Radice del registro in cui si trova la chiave Software\&lt;app&gt;.
        /// </summary>
        public enum RegEntries
        {
            HKCU_Software,
            LMHKEY_LOCAL_MACHINE,
            HKLMOREHKLOCMACHINE
        }

        private static RegistryKey Radice(RegEntries entry)
        {
            return entry == RegEntries.HKCU_Software ? Registry.CurrentUser : Registry.LocalMachine;
        }

        private static string Chiave(string app, string section)
        {
            return string.IsNullOrEmpty(section) ? @"Software\" + app : @"Software\" + app + @"\" + section;
        }

        /// <summary>
        /// Legge il valore; restituisce false, lasciando value com'è, quando la chiave o il valore non ci sono.
        /// </summary>
        public bool get(RegEntries entry, string app, string section, string name, ref string value, bool stringa)
        {
            using (var key = Radice(entry).OpenSubKey(Chiave(app, section)))
            {
                var letto = key?.GetValue(name);
                if (letto == null)
                {
                    return false;
                }
                value = letto.ToString();
                return true;
            }
        }

        /// <summary>
        /// Scrive il valore, creando la chiave se manca.
        /// </summary>
        public void set(RegEntries entry, string app, string section, string name, string value, RegistryValueKind kind)
        {
            using (var key = Radice(entry).CreateSubKey(Chiave(app, section)))
            {
                key.SetValue(name, value, kind);
            }
        }
    }
}
