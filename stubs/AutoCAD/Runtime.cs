// Stand-in for the CAD host's runtime API (Autodesk.AutoCAD.Runtime): only the members the plug-ins use.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Classe di avvio di un modulo: l'host la crea al caricamento e chiama Initialize, poi Terminate alla chiusura.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    /// <summary>
    /// Rende un metodo un comando dell'host, chiamato con il suo nome globale.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}
