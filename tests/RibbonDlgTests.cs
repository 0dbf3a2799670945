/*
 * Drives a RibbonDlg through its MenuList list box, MaxNumber text box and radio buttons, then
 * checks the fields it leaves behind: menuSelected, m_MaxNumber, m_bNbr and m_createRibbon. Each
 * test runs inside ConFinestra, which shows the dialog on the shared UI thread. Seleziona then
 * picks items by their text before a handler is invoked.
 */
using System.Linq;
using System.Windows.Forms;
using RuntimeRibbon;
using Xunit;

namespace IxraTix.Tests
{
    public class RibbonDlgTests
    {
        /// <summary>
        /// The dialog and the asserts in prova all run on the Ui thread, and Ui.Esegui rethrows a
        /// failed assert to the test runner. The using disposes the dialog even when prova throws
        /// and Close is skipped.
        /// </summary>
        private static void ConFinestra(System.Action<RibbonDlg, ListBox> prova)
        {
            Ui.Esegui(() =>
            {
                using (var dlg = new RibbonDlg())
                {
                    dlg.Show();
                    prova(dlg, Ui.Campo<ListBox>(dlg, "MenuList"));
                    dlg.Close();
                }
            });
        }

        private static void Seleziona(ListBox menu, params string[] voci)
        {
            menu.ClearSelected();
            foreach (var voce in voci)
            {
                // IndexOf returns -1 for text that is not in the list, so a mistyped item makes
                // SetSelected throw instead of silently selecting nothing.
                menu.SetSelected(menu.Items.IndexOf(voce), true);
            }
        }

        [Fact]
        public void SiApreConIMenuOrdinatiERigheMassimeDue()
        {
            ConFinestra((dlg, menu) =>
            {
                var voci = menu.Items.Cast<string>().ToList();
                Assert.Equal(14, voci.Count);
                // Comparing the list with its own sorted copy checks that it is already in
                // current-culture order, without naming all 14 items.
                Assert.Equal(voci.OrderBy(v => v, System.StringComparer.CurrentCulture), voci);
                Assert.True(Ui.Campo<RadioButton>(dlg, "rMaxRow").Checked);
                Assert.Equal("2", Ui.Campo<TextBox>(dlg, "MaxNumber").Text);
                Assert.False(string.IsNullOrWhiteSpace(Ui.Campo<TextBox>(dlg, "textBox1").Text));
            });
        }

        [Fact]
        public void CreazioneRibbonRestituisceMenuLimiteETipo()
        {
            ConFinestra((dlg, menu) =>
            {
                Seleziona(menu, "MapCom", "Catasto");
                Ui.Campo<TextBox>(dlg, "MaxNumber").Text = "5";
                Ui.Campo<RadioButton>(dlg, "rMaxBtnPerRow").Checked = true;
                Ui.Clic(dlg, "CrateRibbon_Click");
                // The items were picked as MapCom then Catasto, but they come back in the list's
                // sorted order.
                Assert.Equal(new[] { "Catasto", "MapCom" }, dlg.menuSelected);
                Assert.Equal(5, dlg.m_MaxNumber);
                Assert.True(dlg.m_bNbr);
                Assert.True(dlg.m_createRibbon);
            });
        }

        [Fact]
        public void UnLimiteFuoriDa1A5VieneRifiutato()
        {
            ConFinestra((dlg, menu) =>
            {
                Seleziona(menu, "Beam");
                Ui.Campo<TextBox>(dlg, "MaxNumber").Text = "6";
                using (var risposte = new Risponditore())
                {
                    // The Risponditore must exist before the click, because the modal message box
                    // blocks this call until the timer answers it. Disposing it rethrows any error
                    // raised while answering.
                    Ui.Campo<Button>(dlg, "CrateRibbon").PerformClick();
                    Assert.Equal(new[] { "Il numero di righe deve essere compreso tra 1 e 5!" }, risposte.Messaggi);
                }
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.Empty(dlg.menuSelected);
                Assert.False(dlg.m_createRibbon);
                Assert.Equal(0, dlg.m_MaxNumber);
            });
        }

        [Fact]
        public void RimuoveRibbonRestituisceLaSelezioneSenzaCreare()
        {
            ConFinestra((dlg, menu) =>
            {
                Seleziona(menu, "IxraTix", "CPAK");
                Ui.Clic(dlg, "DeleteRibbon_Click");
                Assert.Equal(new[] { "CPAK", "IxraTix" }, dlg.menuSelected);
                Assert.False(dlg.m_createRibbon);
            });
        }
    }
}
