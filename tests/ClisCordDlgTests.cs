using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxraTix.Net.dll;
using Xunit;

namespace IxraTix.Tests
{
    public class ClisCordDlgTests
    {
        private static string CopiaDati(string cartella)
        {
            var file = Path.Combine(cartella, "profilo.ini");
            File.Copy(Ui.Dati("profilo.ini"), file);
            return file;
        }

        private static void ConFinestra(Action<ClisCordDlg, string> prova)
        {
            var cartella = Ui.Cartella();
            Ui.Esegui(() =>
            {
                using (var dlg = new ClisCordDlg())
                {
                    dlg.Show();
                    prova(dlg, cartella);
                    dlg.Close();
                }
            });
        }

        private static void Apri(ClisCordDlg dlg, string file)
        {
            using (new Risponditore(Risponditore.File(file)))
            {
                Ui.Clic(dlg, "btnSeleziona_Click");
            }
        }

        private static string Testo(ClisCordDlg dlg, string campo) => Ui.Campo<Control>(dlg, campo).Text;

        /// <summary>
        /// Griglia principale (dettaglio = false) o di dettaglio della griglia del profilo.
        /// </summary>
        private static DataGridView Griglia(ClisCordDlg dlg, bool dettaglio = false)
        {
            var divisore = Risponditore.Trova<SplitContainer>(Ui.Campo<Control>(dlg, "grdProfile"), _ => true);
            return (DataGridView)(dettaglio ? divisore.Panel2 : divisore.Panel1).Controls.Cast<Control>().SingleOrDefault();
        }

        private static string[] Intestazioni(DataGridView griglia) =>
            griglia.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();

        private static void Espandi(DataGridView griglia, int riga)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(griglia, new object[] { new DataGridViewCellEventArgs(0, riga) });
            Application.DoEvents();
        }

        [Fact]
        public void SelezionaCaricaCampiRigheESezioni()
        {
            ConFinestra((dlg, cartella) =>
            {
                Apri(dlg, CopiaDati(cartella));
                Assert.Equal("Rilievo prova", Testo(dlg, "edtTitolo"));
                Assert.Equal("100.5", Testo(dlg, "edtX"));
                Assert.Equal("2D", Testo(dlg, "cmbGeometria"));
                Assert.Equal("Sessadecimali", Testo(dlg, "cmbAngoloAzimut"));
                Assert.Equal("Orizzontale", Testo(dlg, "cmbTipoDistanza"));
                Assert.Equal("_S", Testo(dlg, "edtSuffissoLayer"));

                var griglia = Griglia(dlg);
                Assert.Equal(new[] { "", "Da", "A", "Azimut", "Zenit", "Distanza", "Codice punto", "Descrizione", "Polare" }, Intestazioni(griglia));
                Assert.Equal(3, griglia.RowCount);
                Assert.Equal("P2", griglia.Rows[1].Cells["a"].Value);
                Assert.Equal(true, griglia.Rows[1].Cells["polare"].Value);
                Assert.Equal("muro nord", griglia.Rows[0].Cells["descrizione"].Value);

                Espandi(griglia, 0);
                var dettaglio = Griglia(dlg, true);
                Assert.Equal(new[] { "Distanza", "Pendenza", "Udm Zenit", "Descrizione" }, Intestazioni(dettaglio));
                Assert.Equal(2, dettaglio.RowCount);
                // "98.2G": l'unità scritta dopo il valore vale per quel punto soltanto.
                Assert.Equal(98.2, dettaglio.Rows[1].Cells["zenit"].Value);
                Assert.Equal("Centesimali", dettaglio.Rows[1].Cells["udmZenit"].Value);
                Assert.Equal("Percentuale", dettaglio.Rows[0].Cells["udmZenit"].Value);
            });
        }
    }
}
