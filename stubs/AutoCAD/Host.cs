// Stand-in for the CAD host program: loads the plug-in DLL named first on the command line, creates each
// IExtensionApplication and calls Initialize, runs the commands named after it (or typed one a line on
// standard input) by their [CommandMethod] name, then calls Terminate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD
{
    /// <summary>
    /// An instance command runs on one object per declaring type, reused on every call and shared
    /// with the IExtensionApplication object created at load, whereas AutoCAD makes a separate
    /// instance for each document; names match case-insensitively, a later duplicate name replaces
    /// an earlier one, and a failing command prints its inner message and the loop continues.
    /// </summary>
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Uso: acad <modulo.dll> [comando ...]");
                return 2;
            }
            var modulo = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            HostApplicationServices.Current.CartelleModuli.Add(Path.GetDirectoryName(modulo.Location));

            var istanze = new Dictionary<Type, object>();
            var applicazioni = new List<IExtensionApplication>();
            foreach (var tipo in modulo.GetTypes().Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract))
            {
                var app = (IExtensionApplication)Activator.CreateInstance(tipo);
                istanze[tipo] = app;
                applicazioni.Add(app);
                app.Initialize();
            }

            var comandi = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var metodo in modulo.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)))
            {
                foreach (CommandMethodAttribute attr in metodo.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                {
                    comandi[attr.GlobalName] = metodo;
                }
            }

            IEnumerable<string> daEseguire = args.Length > 1 ? args.Skip(1) : LeggiComandi();
            foreach (var nome in daEseguire.Select(c => c.Trim()).Where(c => c != ""))
            {
                if (!comandi.TryGetValue(nome, out var metodo))
                {
                    Console.WriteLine("Comando sconosciuto: \"" + nome + "\".");
                    continue;
                }
                object istanza = null;
                if (!metodo.IsStatic && !istanze.TryGetValue(metodo.DeclaringType, out istanza))
                {
                    istanza = Activator.CreateInstance(metodo.DeclaringType);
                    istanze[metodo.DeclaringType] = istanza;
                }
                try
                {
                    metodo.Invoke(istanza, null);
                }
                catch (TargetInvocationException ex)
                {
                    Console.WriteLine("Errore nel comando " + nome + ": " + ex.InnerException.Message);
                }
            }

            foreach (var app in applicazioni)
            {
                app.Terminate();
            }
            return 0;
        }

        private static IEnumerable<string> LeggiComandi()
        {
            string riga;
            while ((riga = Console.ReadLine()) != null)
            {
                yield return riga;
            }
        }
    }
}
