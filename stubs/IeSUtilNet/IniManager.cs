// Replacement for IeSUtilNet.IniManager (the maker's utility library, not served): reads and writes an INI
// file as the Windows profile API does. Section and key names compare case-insensitively, sections and
// keys come back in file order, numbers are written and read with the invariant culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IeSUtilNet
{
    public class IniManager
    {
        private readonly string path;

        public IniManager(string path)
        {
            this.path = path;
        }

        private List<string> Righe()
        {
            return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
        }

        private static string NomeSezione(string riga)
        {
            var r = riga.Trim();
            return r.StartsWith("[") && r.Contains("]") ? r.Substring(1, r.IndexOf(']') - 1).Trim() : null;
        }

        private static bool Uguale(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Indici della riga d'intestazione della sezione e della prima riga dopo la sezione; -1 se manca.
        /// </summary>
        private static int TrovaSezione(List<string> righe, string section, out int fine)
        {
            int inizio = righe.FindIndex(r => Uguale(NomeSezione(r), section));
            fine = inizio;
            if (inizio >= 0)
            {
                fine = righe.FindIndex(inizio + 1, r => NomeSezione(r) != null);
                if (fine < 0)
                {
                    fine = righe.Count;
                }
            }
            return inizio;
        }

        /// <summary>
        /// Coppie chiave/valore della sezione, con l'indice della riga; i commenti (;) sono saltati.
        /// </summary>
        private static IEnumerable<(int riga, string chiave, string valore)> Chiavi(List<string> righe, string section)
        {
            int inizio = TrovaSezione(righe, section, out int fine);
            for (int i = inizio + 1; inizio >= 0 && i < fine; i++)
            {
                var r = righe[i].Trim();
                int uguale = r.IndexOf('=');
                if (uguale > 0 && !r.StartsWith(";"))
                {
                    yield return (i, r.Substring(0, uguale).Trim(), r.Substring(uguale + 1).Trim());
                }
            }
        }

        private string Valore(string section, string key)
        {
            return Chiavi(Righe(), section).Where(c => Uguale(c.chiave, key)).Select(c => c.valore).FirstOrDefault();
        }

        public string Read(string section, string key, string defaultValue)
        {
            return Valore(section, key) ?? defaultValue;
        }

        public double Read(string section, string key, double defaultValue)
        {
            var valore = Valore(section, key);
            return string.IsNullOrEmpty(valore) ? defaultValue : double.Parse(valore, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Come GetPrivateProfileInt: conta solo le cifre iniziali, quindi "45.5" dà 45.
        /// </summary>
        public int Read(string section, string key, int defaultValue)
        {
            var cifre = Regex.Match(Valore(section, key) ?? "", @"^-?\d+");
            return cifre.Success ? int.Parse(cifre.Value, CultureInfo.InvariantCulture) : defaultValue;
        }

        /// <summary>
        /// Scrive la chiave; la sezione o la chiave mancante si aggiunge in coda, un valore null cancella la chiave.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            var righe = Righe();
            var esistente = Chiavi(righe, section).Where(c => Uguale(c.chiave, key)).Select(c => c.riga).DefaultIfEmpty(-1).First();
            var nuova = key + "=" + value;
            if (esistente >= 0)
            {
                if (value == null)
                {
                    righe.RemoveAt(esistente);
                }
                else
                {
                    righe[esistente] = nuova;
                }
            }
            else if (value != null)
            {
                int inizio = TrovaSezione(righe, section, out int fine);
                if (inizio < 0)
                {
                    righe.Add("[" + section + "]");
                    righe.Add(nuova);
                }
                else
                {
                    while (fine > inizio + 1 && righe[fine - 1].Trim() == "")
                    {
                        fine--;
                    }
                    righe.Insert(fine, nuova);
                }
            }
            File.WriteAllLines(path, righe);
        }

        public void Write(string section, string key, double value)
        {
            Write(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(string section, string key, int value)
        {
            Write(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void DeleteSection(string section)
        {
            var righe = Righe();
            int inizio = TrovaSezione(righe, section, out int fine);
            if (inizio >= 0)
            {
                righe.RemoveRange(inizio, fine - inizio);
                File.WriteAllLines(path, righe);
            }
        }

        /// <summary>
        /// Nomi delle sezioni in ordine di file; null quando il file non c'è.
        /// </summary>
        public string[] ReadSections()
        {
            return File.Exists(path) ? Righe().Select(NomeSezione).Where(s => s != null).ToArray() : null;
        }

        public string[] ReadKeys(string section)
        {
            return File.Exists(path) ? Chiavi(Righe(), section).Select(c => c.chiave).ToArray() : null;
        }
    }
}
