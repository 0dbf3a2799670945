/*
 * An AutoCAD extension that prints a load message and adds the CPAK_LandXML command, which checks
 * that the module is enabled, looks up two support files through AutoCAD's file search for the
 * active drawing, and passes their paths to a new LandXMLDlg shown modally.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using IxraTix.Net.dll;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace ACStart
{
    public static class Globals
    {
        /// <summary>
        /// These instances are created when Globals is first used and are shared across commands.
        /// </summary>
        public static ClisCordDlg clisCordDlg = new ClisCordDlg();
        public static LandXMLDlg LandXMLDlg = new LandXMLDlg();
    }

    public class AdskApplication : IExtensionApplication
    {
        /// <summary>
        /// This is read again on each use, so it follows whichever document is active at that
        /// moment.
        /// </summary>
        private Editor ed => Application.DocumentManager.MdiActiveDocument.Editor;
        #region IExtensionApplication Members

        public void Initialize()
        {
            ed.WriteMessage("Modulo aggiuntivo IxraTix (AC), caricato!\n");
        }

        public void Terminate()
        {
        }
        #endregion // IExtensionApplication Members

        [CommandMethod("CPAK_LandXML")]
        public void CPAK_LandXML()
        {
            // The command stops before any file lookup or dialog when the module is not enabled.
            if (!CADPak.Util.Abilita("IxraTix"))
            {
                ed.WriteMessage("Modulo 'IxraTix' Non abilitato (AC).!\n");
                return;
            }
            var db = Application.DocumentManager.MdiActiveDocument.Database;

            var m_Province = "provinceOA.csv";
            m_Province = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.FindFile(m_Province,
                db, Autodesk.AutoCAD.DatabaseServices.FindFileHint.Default);

            var frm = new LandXMLDlg() { m_Province = m_Province };

            var m_Codici = "CODICI1.TXT";
            m_Codici = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.FindFile(m_Codici,
                db, Autodesk.AutoCAD.DatabaseServices.FindFileHint.Default);
            // A codes file that cannot be found reaches the dialog as an empty string, not null.
            if (m_Codici == null) m_Codici = String.Empty;
            frm.m_Codici = m_Codici;

            // The call is modal, so the command returns only after the dialog closes.
            frm.ShowDialog();
        }
    }
}
