/*
 * Drives ClisCordDlg through its button handlers against a copy of the profilo.ini fixture, and
 * each file chooser is fed through Risponditore.File. The tests cover loading the fields, the
 * profile grid and its per-row detail sections, Save As followed by re-reading to compare every
 * parameter, copying, clearing, OK validation, the grid's distance check and the refusal of a
 * malformed file. Grid cells are read from the DataGridView hosted by grdProfile: the master grid
 * sits in the first panel of its split container and the detail grid in the second.
 */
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
        /// <summary>
        /// The test works on a copy, so saves that rewrite profilo.ini leave the fixture untouched.
        /// File.Copy throws if the folder already holds profilo.ini, so this runs once per test.
        /// </summary>
        private static string CopiaDati(string cartella)
        {
            var file = Path.Combine(cartella, "profilo.ini");
            File.Copy(Ui.Dati("profilo.ini"), file);
            return file;
        }

        /// <summary>
        /// Shows a new dialog, hands it and the folder to the test body, then closes it. The using
        /// block disposes the dialog even when an assertion throws.
        /// </summary>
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

        /// <summary>
        /// Runs btnSeleziona_Click with the path supplied by Risponditore.File only inside the
        /// using block, so later file choices are not answered with it.
        /// </summary>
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
            // The predicate accepts anything, so this takes the first SplitContainer inside
            // grdProfile. SingleOrDefault gives null when the chosen panel holds no control and
            // throws if it holds more than one.
            var divisore = Risponditore.Trova<SplitContainer>(Ui.Campo<Control>(dlg, "grdProfile"), _ => true);
            return (DataGridView)(dettaglio ? divisore.Panel2 : divisore.Panel1).Controls.Cast<Control>().SingleOrDefault();
        }

        /// <summary>
        /// Headers are ordered by DisplayIndex, as the user sees them. The leading empty header the
        /// tests expect is the expand column the grid adds when rows hold a list.
        /// </summary>
        private static string[] Intestazioni(DataGridView griglia) =>
            griglia.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();

        /// <summary>
        /// Calls the protected OnCellClick on column 0, the expand column, to toggle the row's
        /// detail as a mouse click would. DoEvents then lets queued messages run before the detail
        /// grid is read.
        /// </summary>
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
                Assert.Equal("45.5", Testo(dlg, "edtAngoloBase"));
                Assert.Equal("2D", Testo(dlg, "cmbGeometria"));
                Assert.Equal("Sessadecimali", Testo(dlg, "cmbAngoloAzimut"));
                Assert.Equal("Orizzontale", Testo(dlg, "cmbTipoDistanza"));
                Assert.Equal("_S", Testo(dlg, "edtSuffissoLayer"));

                // Cells are addressed by column Name, which the grid sets to the field name, while
                // Intestazioni compares captions.
                var griglia = Griglia(dlg);
                Assert.Equal(new[] { "", "Da", "A", "Azimut", "Zenit", "Distanza", "Codice punto", "Descrizione", "Polare" }, Intestazioni(griglia));
                Assert.Equal(3, griglia.RowCount);
                Assert.Equal("P2", griglia.Rows[1].Cells["a"].Value);
                Assert.Equal(true, griglia.Rows[1].Cells["polare"].Value);
                Assert.Equal("muro nord", griglia.Rows[0].Cells["descrizione"].Value);
                Assert.Equal(10.5, griglia.Rows[0].Cells["azimut"].Value);
                Assert.Equal(98.2, griglia.Rows[0].Cells["zenit"].Value);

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

        /// <summary>
        /// Tutti i parametri, le righe del profilo e le sezioni in forma di testo, per confrontarli.
        /// </summary>
        private static string Riassunto(ClisCordDlg dlg)
        {
            // Lists every public property of each parameter group and each profile row as
            // name=value. The sezione list is left out and replaced by its count, which is empty
            // when sezione is null, and each section follows as key: rows joined by |. Two dialogs
            // holding the same data therefore give the same text.
            var p = Ui.Campo<Parameters>(dlg, "parametri");
            string Valori(object o) => string.Join(";", o.GetType().GetProperties().Where(x => x.Name != "sezione").Select(x => x.Name + "=" + x.GetValue(o)));
            return string.Join("\n", new object[] { p.paramGenerali, p.paramPlanimetria, p.paramProfilo, p.paramSezioni }.Select(Valori)
                .Concat(p.datiProfilo.Select(d => Valori(d) + ";sezioni=" + d.sezione?.Count))
                .Concat(p.sezioni.Select(s => s.Key + ":" + string.Join("|", s.Value.Select(Valori)))));
        }

        [Fact]
        public void SalvaConNomeESalvaRiscrivonoTuttiIDati()
        {
            ConFinestra((dlg, cartella) =>
            {
                Apri(dlg, CopiaDati(cartella));
                var copia = Path.Combine(cartella, "copia.ini");
                using (new Risponditore(Risponditore.File(copia)))
                {
                    Ui.Clic(dlg, "btnSalvaConNome_Click");
                }
                // Save As must write copia.ini, and these two lines check a general flag and a
                // profile row as stored text.
                Assert.Contains("Inversione rilievo=0", File.ReadAllLines(copia));
                Assert.Contains("riga2=S1 *P2 20.25 99.5 30 C2", File.ReadAllLines(copia));
                // Loading the copy into a second dialog and comparing summaries shows the save
                // lost nothing, and Sezione_3 shows the sections were written too.
                using (var riletto = new ClisCordDlg())
                {
                    riletto.Show();
                    Apri(riletto, copia);
                    Assert.Equal(Riassunto(dlg), Riassunto(riletto));
                    Assert.Contains("inversioneRilievo=0", Riassunto(riletto));
                    Assert.Contains("Sezione_3:", Riassunto(riletto));
                    riletto.Close();
                }

                // Salva now targets copia.ini, the name chosen by Save As, not the profilo.ini
                // that was opened.
                Ui.Campo<TextBox>(dlg, "edtTitolo").Text = "Titolo nuovo";
                Ui.Clic(dlg, "btnSalva_Click");
                Assert.Contains("Titolo=Titolo nuovo", File.ReadAllLines(copia));
            });
        }

        [Fact]
        public void CreaCopiaCopiaIlFileSelezionato()
        {
            ConFinestra((dlg, cartella) =>
            {
                var file = CopiaDati(cartella);
                Apri(dlg, file);
                var copia = Path.Combine(cartella, "profilo-Copia.ini");
                // The responder supplies the copy's name. The only message must be the success
                // text, and the copy's text must match the source.
                using (var risposte = new Risponditore(Risponditore.File(copia)))
                {
                    Ui.Clic(dlg, "btnCreaCopia_Click");
                    Assert.Equal(new[] { "profilo.ini copiato con successo" }, risposte.Messaggi);
                }
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(copia));
            });
        }

        [Fact]
        public void SvuotaDatiRiportaIValoriPredefiniti()
        {
            ConFinestra((dlg, cartella) =>
            {
                Apri(dlg, CopiaDati(cartella));
                Ui.Clic(dlg, "btnSvuotaDati_Click");
                Assert.Equal("", Testo(dlg, "edtTitolo"));
                Assert.Equal("", Testo(dlg, "edtX"));
                Assert.Equal("3D", Testo(dlg, "cmbGeometria"));
                Assert.Equal("Centesimali", Testo(dlg, "cmbAngoloAzimut"));
                Assert.Equal("Inclinata", Testo(dlg, "cmbTipoDistanza"));
                Assert.Equal(0, Griglia(dlg).RowCount);
                Assert.Empty(Ui.Campo<Parameters>(dlg, "parametri").datiProfilo);

                // Con i numeri di nuovo compilati, si salva sul file di prima e si riapre senza le sue vecchie sezioni.
                foreach (var campo in new[] { "edtX", "edtY", "edtScala", "edtAlfa", "edtAngoloBase", "edtZ", "edtScalaXSez", "edtScalaYSez", "edtDistanzaMinima", "edtScalaX", "edtScalaY" })
                {
                    Ui.Campo<TextBox>(dlg, campo).Text = "1";
                }
                // Salva writes to the path still held in edtSeleziona, the file opened before.
                // Reopening that same path must raise no message and load no rows or sections,
                // which shows the cleared state replaced the old data.
                Ui.Clic(dlg, "btnSalva_Click");
                using (var risposte = new Risponditore(Risponditore.File(Testo(dlg, "edtSeleziona"))))
                {
                    Ui.Clic(dlg, "btnSeleziona_Click");
                    Assert.Empty(risposte.Messaggi);
                }
                Assert.Equal(0, Griglia(dlg).RowCount);
                Assert.Empty(Ui.Campo<Parameters>(dlg, "parametri").sezioni);
            });
        }

        [Fact]
        public void OkCopiaICampiNeiParametriERifiutaUnNumeroErrato()
        {
            ConFinestra((dlg, cartella) =>
            {
                Apri(dlg, CopiaDati(cartella));
                // A comma decimal is accepted, so "7,25" becomes X0 = 7.25 on OK.
                Ui.Campo<TextBox>(dlg, "edtX").Text = "7,25";
                Ui.Clic(dlg, "btnOK_Click");
                Assert.Equal(7.25, Ui.Campo<Parameters>(dlg, "parametri").paramPlanimetria.X0);

                // A non-numeric scale makes OK show a single message.
                Ui.Campo<TextBox>(dlg, "edtScala").Text = "cento";
                using (var risposte = new Risponditore())
                {
                    Ui.Clic(dlg, "btnOK_Click");
                    Assert.Equal(new[] { "Ricontrolla i valori inseriti" }, risposte.Messaggi);
                }
            });
        }

        [Fact]
        public void UnaDistanzaOltre100VieneRifiutataDallaGriglia()
        {
            ConFinestra((dlg, cartella) =>
            {
                var file = CopiaDati(cartella);
                Apri(dlg, file);
                var griglia = Griglia(dlg);
                // Types into row 0's distance cell and then moves to row 1. Leaving the edited row
                // ends the edit and raises the grid's row validation, which the dialog uses for
                // its distance check.
                void Scrivi(string valore)
                {
                    griglia.CurrentCell = griglia.Rows[0].Cells["distanza"];
                    griglia.BeginEdit(true);
                    griglia.EditingControl.Text = valore;
                    griglia.CurrentCell = griglia.Rows[1].Cells["distanza"];
                    Application.DoEvents();
                }
                using (var risposte = new Risponditore())
                {
                    Scrivi("150");
                    Assert.Equal(new[] { "La distanza deve essere inferiore a 100" }, risposte.Messaggi);
                    Assert.Equal(0, griglia.CurrentCell.RowIndex);
                }
                // 100 passes, so the check lets 100 itself through. The value reaches datiProfilo
                // and is saved in riga1's line.
                Scrivi("100");
                Assert.Equal(1, griglia.CurrentCell.RowIndex);
                Assert.Equal(100, Ui.Campo<Parameters>(dlg, "parametri").datiProfilo[0].distanza);
                Ui.Clic(dlg, "btnSalva_Click");
                Assert.Contains("riga1=S1 P1 10.5 98.2 100 C1 \"muro nord\"", File.ReadAllLines(file));
            });
        }

        [Fact]
        public void UnFileNonValidoVieneSegnalato()
        {
            ConFinestra((dlg, cartella) =>
            {
                var file = Path.Combine(cartella, "rotto.ini");
                // riga2 stops after three values while riga1 has six, so the file is rejected.
                var testo = "[Dati Profilo]\nriga1=S1 P1 10.5 98.2 12.3 C1\nriga2=S1 P2 10.5\n";
                File.WriteAllText(file, testo);
                using (var risposte = new Risponditore(Risponditore.File(file)))
                {
                    Ui.Clic(dlg, "btnSeleziona_Click");
                    Assert.Equal(new[] { "Il file selezionato non è valido" }, risposte.Messaggi);
                }
                // Salva non riscrive il file letto solo in parte: chiede un nome, qui annullato.
                using (new Risponditore())
                {
                    Ui.Clic(dlg, "btnSalva_Click");
                }
                Assert.Equal(testo, File.ReadAllText(file));
            });
        }
    }
}
