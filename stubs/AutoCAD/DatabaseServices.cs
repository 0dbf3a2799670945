// Stand-in for the CAD host's database services: Database, FindFileHint and HostApplicationServices.FindFile.
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Database
    {
    }

    public enum FindFileHint
    {
        Default
    }

    public class HostApplicationServices
    {
        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        /// <summary>
        /// Cartelle dei moduli caricati, in cui si cercano anche i file di supporto.
        /// </summary>
        public List<string> CartelleModuli { get; } = new List<string>();

        /// <summary>
        /// Cerca il file nella cartella corrente, nelle cartelle della variabile ACAD e in quelle dei moduli
        /// caricati; restituisce il percorso completo, o null se il file non c'è.
        /// </summary>
        public string FindFile(string fileName, Database database, FindFileHint hint)
        {
            var cartelle = new List<string> { Directory.GetCurrentDirectory() };
            var acad = Environment.GetEnvironmentVariable("ACAD");
            if (!string.IsNullOrEmpty(acad))
            {
                cartelle.AddRange(acad.Split(new[] { ';', Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries));
            }
            cartelle.AddRange(CartelleModuli);
            foreach (var cartella in cartelle)
            {
                var percorso = Path.Combine(cartella, fileName);
                if (File.Exists(percorso))
                {
                    return Path.GetFullPath(percorso);
                }
            }
            return null;
        }
    }
}
