// Example: shows the library dialog named on the command line (ClisCord, MytEditor or Ribbon);
// after RibbonDlg closes it prints the fields a caller reads.
using System;
using System.Windows.Forms;
using IxraTix.Net.dll;
using RuntimeRibbon;

public static class Esempio
{
    [STAThread]
    public static int Main(string[] args)
    {
        switch (args.Length == 1 ? args[0] : "")
        {
            case "ClisCord":
                Application.Run(new ClisCordDlg());
                return 0;
            case "MytEditor":
                Application.Run(new MytEditorDlg());
                return 0;
            case "Ribbon":
                var dlg = new RibbonDlg();
                dlg.ShowDialog();
                Console.WriteLine("m_createRibbon = " + dlg.m_createRibbon);
                Console.WriteLine("menuSelected = " + string.Join(", ", dlg.menuSelected ?? new System.Collections.Generic.List<string>()));
                Console.WriteLine("m_MaxNumber = " + dlg.m_MaxNumber);
                Console.WriteLine("m_bNbr = " + dlg.m_bNbr);
                return 0;
            default:
                Console.Error.WriteLine("Uso: Esempio ClisCord|MytEditor|Ribbon");
                return 2;
        }
    }
}
