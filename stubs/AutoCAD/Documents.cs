// Stand-in for the CAD host's document, editor and database API: only the members the plug-ins use.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// Disegno aperto nell'host, con la sua riga di comando e il suo database.
    /// </summary>
    public class Document
    {
        public Editor Editor { get; } = new Editor();
        public Database Database { get; } = new Database();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Riga di comando dell'host: qui è lo standard output.
    /// </summary>
    public class Editor
    {
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }
    }
}
