/*
 * Drives the MytEditorDlg window through its event handlers on copies of sample booklets, then
 * checks the grids, the text fields, the Myt model behind the window and the files written to
 * disk. Every test runs inside ConFinestra, which opens a fresh window, runs the steps and then
 * closes and disposes it. Each dialog the window raises is answered by a Risponditore whose
 * handlers are listed in the order the test expects the prompts, and its Messaggi are compared
 * with the prompt texts expected. Seleziona and Application.DoEvents let queued grid events be
 * processed before the next click depends on the current row.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLMedit;
using IxraTix.Net.dll;
using Microsoft.Win32;
using Xunit;

namespace IxraTix.Tests
{
    public class MytEditorDlgTests
    {
        private readonly string cartella = Ui.Cartella();
        /// <summary>
        /// Path of this test's own copy of libretto3.myt, which the tests may edit or overwrite
        /// freely.
        /// </summary>
        private readonly string libretto;

        public MytEditorDlgTests()
        {
            // File.Copy without overwrite throws if libretto3.myt already exists in cartella.
            libretto = Path.Combine(cartella, "libretto3.myt");
            File.Copy(Ui.Dati("libretto3.myt"), libretto);
            // Removing the MEdit key means no remembered file is reopened when the window starts;
            // passing false makes a missing key harmless.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\MEdit", false);
        }

        /// <summary>
        /// Alla chiusura risponde Sì a "Sei sicuro di voler uscire?" e No al salvataggio delle modifiche.
        /// </summary>
        private static void Chiudi(Form dlg)
        {
            // The rule applies to every prompt raised during closing: any text other than the exit
            // question gets No.
            using (new Risponditore(f => f.DialogResult = Ui.Campo<string>(f, "msgbox_text").StartsWith("Sei sicuro") ? DialogResult.Yes : DialogResult.No))
            {
                dlg.Close();
                // Runs inside the using block so that prompts raised while the window closes still
                // get an answer.
                Application.DoEvents();
            }
        }

        private static void ConFinestra(Action<MytEditorDlg> prova)
        {
            Ui.Esegui(() =>
            {
                var dlg = new MytEditorDlg();
                dlg.Show();
                // The finally block closes and disposes the window even when an assertion fails,
                // so no stray form is left for the next test.
                try
                {
                    prova(dlg);
                }
                finally
                {
                    Chiudi(dlg);
                    dlg.Dispose();
                }
            });
        }

        private static void Apri(MytEditorDlg dlg, string file)
        {
            using (new Risponditore(Risponditore.File(file)))
            {
                Ui.Clic(dlg, "Apri_Click");
            }
        }

        /// <summary>
        /// With no name given, returns the main measurement grid, dataGridView1.
        /// </summary>
        private static DataGridView Griglia(MytEditorDlg dlg, string nome = "dataGridView1") => Ui.Campo<DataGridView>(dlg, nome);

        private static string Testo(MytEditorDlg dlg, string campo) => Ui.Campo<Control>(dlg, campo).Text;

        private static Myt Modello(MytEditorDlg dlg) => Ui.Campo<Myt>(dlg, "myt");

        [Fact]
        public void ApreUnLibrettoEMostraRigheESchede()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                var griglia = Griglia(dlg);
                // libretto3.myt holds five measurement rows, and these values come from it and
                // from its tolerance, orientation, fixed point and polygonal sections.
                Assert.Equal(5, griglia.RowCount);
                Assert.Equal("P2", griglia.Rows[1].Cells[1].Value);
                Assert.Equal(Color.Aqua, griglia.Rows[2].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Beige, griglia.Rows[3].DefaultCellStyle.BackColor);
                Assert.Equal("S1", Testo(dlg, "stazione"));
                Assert.Equal("P1", Testo(dlg, "punto"));
                Assert.Equal("25.3", Testo(dlg, "distIncl"));
                Assert.Equal(new[] { "S1", "S2" }, Griglia(dlg, "gridPoligonali").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("0.1", Testo(dlg, "distTolleranzaReciproca"));
                Assert.Equal("12.5", Testo(dlg, "corrAng"));
                Assert.Equal("S2", Griglia(dlg, "gridPFiss").Rows[1].Cells[0].Value);
                Assert.Equal("S1", Testo(dlg, "punto1ComboBox"));
                Assert.Equal("2040.0", Testo(dlg, "punto2Text2"));
                Assert.Equal(libretto, Testo(dlg, "tbMytName"));
                // Double-clicking the file name is expected to start exactly one program,
                // notepad.exe, with the booklet path as its argument.
                Assert.Equal(new[] { "notepad.exe " + libretto }, Ui.ProgrammiAperti(1, () => Ui.Clic(dlg, "btMytName_DoubleClick")));
            });
            // Il file resta nel registro e si riapre al caricamento successivo.
            ConFinestra(dlg => Assert.Equal(5, Modello(dlg).Rows.Count));
        }

        [Fact]
        public void UnLibrettoErratoMostraIlSuoErrore()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                var errato = Path.Combine(cartella, "errato.myt");
                // Both strings are nine characters wide, so only the zenith changes, from 98.5 to
                // 498.5, which is outside the 0 to 400 range.
                var testo = File.ReadAllText(libretto).Replace("  98.5000", " 498.5000");
                File.WriteAllText(errato, testo);
                using (var risposte = new Risponditore(Risponditore.File(errato)))
                {
                    Ui.Clic(dlg, "Apri_Click");
                    Assert.Equal(new[] { "Lo zenit deve essere compreso tra 0 e 400!" }, risposte.Messaggi);
                }
                // Salva scrive il libretto ancora aperto nel suo file, non in quello rifiutato.
                Ui.Clic(dlg, "Salva_Click");
                Assert.Equal(testo, File.ReadAllText(errato));
            });
        }

        [Fact]
        public void UnaStazioneInesistenteNellaPoligonaleFermaIlSalvataggioDiNuovoEIDatiRestano()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                var poligonali = Griglia(dlg, "gridPoligonali");
                // Three answers cover the prompts in order: OK to the missing-station warning, Yes
                // to starting a new file, Yes to saving first.
                using (var risposte = new Risponditore(Risponditore.Premi(DialogResult.OK), Risponditore.Premi(DialogResult.Yes), Risponditore.Premi(DialogResult.Yes)))
                {
                    // S9 replaces S2 in the second cell of the first polygonal; no such station
                    // exists in the booklet.
                    poligonali.CurrentCell = poligonali.Rows[0].Cells[1];
                    poligonali.CurrentCell.Value = "S9";
                    Application.DoEvents();
                    Ui.Clic(dlg, "EnterInCell", new KeyEventArgs(Keys.A));
                    Ui.Clic(dlg, "Nuovo_Click");
                    // The fourth message repeats the first: the save requested before the new file
                    // is refused, so the new file is never created.
                    Assert.Equal(new[] { "E' stata inserita una stazione non esistente!", "Sei sicuro di voler creare un file nuovo?",
                                         "Sono state apportate delle modifiche, salvare prima di creare un file nuovo?", "E' stata inserita una stazione non esistente!" }, risposte.Messaggi);
                }
                // Refusing the save keeps the open booklet intact: still five rows and the
                // original S1 S2 polygonal.
                Assert.Equal(5, Modello(dlg).Rows.Count);
                Assert.Equal(new[] { "S1", "S2" }, Modello(dlg).Poligonale.Single());
            });
        }

        [Fact]
        public void AprireUnAltroFileChiedeDiSalvareLeModifiche()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                Seleziona(Griglia(dlg), 3);
                Ui.Campo<TextBox>(dlg, "hPrisma").Text = "2.25";
                Ui.Clic(dlg, "EnterInCell", new KeyEventArgs(Keys.Return));
                var altro = Path.Combine(cartella, "altro.myt");
                File.Copy(Ui.Dati("libretto4.myt"), altro);
                // Yes saves the edited booklet before the open file dialog receives the path of
                // altro.myt.
                using (var risposte = new Risponditore(Risponditore.Premi(DialogResult.Yes), Risponditore.File(altro)))
                {
                    Ui.Clic(dlg, "Apri_Click");
                    Assert.Equal(new[] { "Sono state apportate delle modifiche, salvare prima di aprire un'altro file?" }, risposte.Messaggi);
                }
                // Reading libretto back from disk shows that the 2.25 prism height on row 3 was
                // written before the switch.
                Assert.Equal(2.25, new MytParser(libretto).Parse().Rows[3].HPrisma);
                Assert.Equal(4, Modello(dlg).Punti);
            });
        }

        /// <summary>
        /// Compila la finestra di una misura (stazione solo se indicata) e preme OK.
        /// </summary>
        private static Action<Form> Misura(string stazione, string punto, string distanza = "20") => Risponditore.Con<MisuraDlg>(m =>
        {
            if (stazione != null)
            {
                Ui.Campo<TextBox>(m, "stazione").Text = stazione;
            }
            Ui.Campo<TextBox>(m, "punto").Text = punto;
            // The code is entered in lower case; the tests then expect it stored in upper case,
            // for example pl becomes PL.
            Ui.Campo<TextBox>(m, "codice").Text = "pl";
            Ui.Campo<TextBox>(m, "hStrum").Text = "1.5";
            Ui.Campo<TextBox>(m, "hPrisma").Text = "1.7";
            Ui.Campo<TextBox>(m, "azimut").Text = "120";
            Ui.Campo<TextBox>(m, "zenit").Text = "95";
            Ui.Campo<TextBox>(m, "distanza").Text = distanza;
            Ui.Clic(m, "btOk_Click");
        });

        private static void Seleziona(DataGridView griglia, int riga)
        {
            griglia.ClearSelection();
            griglia.CurrentCell = griglia.Rows[riga].Cells[0];
            griglia.CurrentCell.Selected = true;
            // Lets the events raised by the selection change run before the next step reads the
            // current row.
            Application.DoEvents();
        }

        [Fact]
        public void NuovoCostruisceUnLibrettoDaStazioniEPunti()
        {
            ConFinestra(dlg =>
            {
                Ui.Clic(dlg, "Nuovo_Click");
                // Index 3 of formatoDati is the format in which the typed distance is later stored
                // as the horizontal one, 30 for row 1.
                Ui.Campo<ComboBox>(dlg, "formatoDati").SelectedIndex = 3;
                using (new Risponditore(Misura("s1", "p1")))
                {
                    Ui.Clic(dlg, "btNuovaStazione_Click");
                }
                string stazioneProposta = null;
                string altezzaProposta = null;
                // Records what the new point dialog proposes before filling it in: the station and
                // instrument height of the selected first measurement, S1 and 1.5.
                using (new Risponditore(m => { stazioneProposta = Ui.Campo<TextBox>(m, "stazione").Text; altezzaProposta = Ui.Campo<TextBox>(m, "hStrum").Text; Misura(null, "s2", "30")(m); }))
                {
                    Ui.Clic(dlg, "btNuovoPunto_Click");
                }
                Assert.Equal("S1", stazioneProposta);
                Assert.Equal("1.5", altezzaProposta);
                var griglia = Griglia(dlg);
                // Row 1 is S1>S2, so the next new station is expected to start from S2.
                Seleziona(griglia, 1);
                using (var risposte = new Risponditore(m => { stazioneProposta = Ui.Campo<TextBox>(m, "stazione").Text; Misura(null, "p3")(m); }))
                {
                    Ui.Clic(dlg, "btNuovaStazione_Click");
                }
                Assert.Equal("S2", stazioneProposta);

                var myt = Modello(dlg);
                // Four distinct points result: S1, P1, S2 and P3.
                Assert.Equal(4, myt.Punti);
                Assert.Equal(new[] { "S1>P1", "S1>S2", "S2>P3" }, myt.Rows.Select(r => r.Stazione + ">" + r.Punto));
                Assert.Equal(30, myt.Rows[1].DistOriz);
                Assert.Equal("PL", myt.Rows[1].Codice);
                Assert.Equal(3, griglia.RowCount);

                // Two failing attempts: a station X9 that no earlier measurement reaches, and
                // point P1 again under S1; each is followed by an OK and a Cancel answer.
                using (var risposte = new Risponditore(Misura("x9", "p4"), Risponditore.Premi(DialogResult.OK), Risponditore.Premi(DialogResult.Cancel),
                                                       Misura(null, "p1"), Risponditore.Premi(DialogResult.OK), Risponditore.Premi(DialogResult.Cancel)))
                {
                    Ui.Clic(dlg, "btNuovaStazione_Click");
                    Seleziona(griglia, 0);
                    Ui.Clic(dlg, "btNuovoPunto_Click");
                    Assert.Equal(new[] { "La stazione X9 non esiste nelle battute predenti", "Il punto 'P1' è già presente per la stazione 'S1'!" }, risposte.Messaggi);
                }
                // Neither attempt adds a row, so the count stays at three.
                Assert.Equal(3, myt.Rows.Count);
            });
        }

        [Fact]
        public void NeiFormatiADistanzaOrizzontaleSiSalvaQuellaScritta()
        {
            ConFinestra(dlg =>
            {
                Ui.Clic(dlg, "Nuovo_Click");
                Ui.Campo<ComboBox>(dlg, "formatoDati").SelectedIndex = 1;
                using (new Risponditore(Misura("s1", "p1")))
                {
                    Ui.Clic(dlg, "btNuovaStazione_Click");
                }
                // Editing the horizontal distance field and pressing Return stores 25 directly as
                // DistOriz.
                Ui.Campo<TextBox>(dlg, "distOrizz").Text = "25";
                Ui.Clic(dlg, "EnterInCell", new KeyEventArgs(Keys.Return));
                Assert.Equal(25, Modello(dlg).Rows[0].DistOriz);
            });
        }

        [Fact]
        public void ModificaCodiceAggiornaERimuoviCambianoLeRighe()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                var griglia = Griglia(dlg);
                Seleziona(griglia, 0);
                // Rows 0 and 1 are both selected, so the code change applies to both and turns P1
                // and P2 to MU.
                griglia.Rows[1].Selected = true;
                using (new Risponditore(Risponditore.Con<CambiaCodiceDlg>(c => { Risponditore.Trova<TextBox>(c, _ => true).Text = "mu"; Ui.Clic(c, "btOk_Click"); })))
                {
                    Ui.Clic(dlg, "btCambiaCodice_Click");
                }
                var myt = Modello(dlg);
                Assert.Equal(new[] { "MU", "MU", "ST", "PL", "PL" }, myt.Rows.Select(r => r.Codice));

                Seleziona(griglia, 3);
                Ui.Campo<TextBox>(dlg, "hPrisma").Text = "2.25";
                Ui.Clic(dlg, "EnterInCell", new KeyEventArgs(Keys.Return));
                Assert.Equal(2.25, myt.Rows[3].HPrisma);
                Ui.Campo<TextBox>(dlg, "codice").Text = "ca";
                // Aggiorna stores the code field of the current row (row 3) as upper case CA.
                Ui.Clic(dlg, "Aggiorna_Click");
                Assert.Equal("CA", myt.Rows[3].Codice);

                Seleziona(griglia, 1);
                // Row 1 is the plain point P2, so one confirmation removes it and leaves P1, S2,
                // P3, P4.
                using (new Risponditore(Risponditore.Premi(DialogResult.Yes)))
                {
                    Ui.Clic(dlg, "Rimuovi_Click");
                }
                Assert.Equal(new[] { "P1", "S2", "P3", "P4" }, myt.Rows.Select(r => r.Punto));

                // Row 1 is now the S1>S2 station measurement, which asks a second confirmation
                // naming S2.
                Seleziona(griglia, 1);
                using (var risposte = new Risponditore(Risponditore.Premi(DialogResult.Yes), Risponditore.Premi(DialogResult.Yes)))
                {
                    Ui.Clic(dlg, "Rimuovi_Click");
                    Assert.StartsWith("Stai per eliminare la stazione 'S2'", risposte.Messaggi[1]);
                }
                // Removing the station also drops the points measured from it, P3 and P4, leaving
                // one row.
                Assert.Equal(new[] { "S1>P1" }, myt.Rows.Select(r => r.Stazione + ">" + r.Punto));
                Assert.Equal(1, griglia.RowCount);
            });
        }

        [Fact]
        public void RimuoviUnaStazioneDaUnaRigaSuccessivaTogliePuntiERiferimenti()
        {
            ConFinestra(dlg =>
            {
                // Adds S1>S3 before the second station comment and S3>S2 plus S3>P5 before FINE,
                // giving eight rows; row 6 is then S3>S2.
                var righe = File.ReadAllText(libretto).Replace("; seconda", "S1 S3 ST 1.5 250 100 70 1.8\n; seconda")
                    .Replace("FINE\nORIEN", "S3 S2 ST 1.55 320 100 40 1.7\nS3 P5 PL 1.55 10 100 20 1.7\nFINE\nORIEN");
                File.WriteAllText(libretto, righe);
                Apri(dlg, libretto);
                var griglia = Griglia(dlg);
                Seleziona(griglia, 6);
                using (new Risponditore(Risponditore.Premi(DialogResult.Yes), Risponditore.Premi(DialogResult.Yes)))
                {
                    // Removing the S3>S2 row takes away S1>S2 and the S2 points P3 and P4 as well,
                    // leaving four rows where S3 stays reachable from S1.
                    Ui.Clic(dlg, "Rimuovi_Click");
                }
                var attese = new[] { "S1>P1", "S1>P2", "S1>S3", "S3>P5" };
                Assert.Equal(attese, Modello(dlg).Rows.Select(r => r.Stazione + ">" + r.Punto));
                Assert.Equal(4, griglia.RowCount);

                var poligonali = Griglia(dlg, "gridPoligonali");
                poligonali.CurrentCell = poligonali.Rows[0].Cells[1];
                // The polygonal still names the removed S2; replacing it with S3 lets the save
                // pass without any message.
                poligonali.CurrentCell.Value = "S3";
                using (var risposte = new Risponditore())
                {
                    Ui.Clic(dlg, "Salva_Click");
                    Assert.Empty(risposte.Messaggi);
                }
                // Reading the saved file back yields the same four measurements.
                Assert.Equal(attese, new MytParser(libretto).Parse().Rows.Select(r => r.Stazione + ">" + r.Punto));
            });
        }

        [Fact]
        public void LeSchedeModificateSiSalvanoNelLibretto()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                Ui.Campo<TextBox>(dlg, "distTolleranzaReciproca").Text = "0.3";
                // Each section field is committed by its own Return handler: tolerances through
                // EnterInCellToll, orientation through EnterInCellOrien.
                Ui.Clic(dlg, "EnterInCellToll", new KeyEventArgs(Keys.Return));
                Ui.Campo<TextBox>(dlg, "corrAng").Text = "25.75";
                Ui.Clic(dlg, "EnterInCellOrien", new KeyEventArgs(Keys.Return));
                var fissi = Griglia(dlg, "gridPFiss");
                fissi.Rows[1].Cells[3].Value = "102.5";
                Ui.Clic(dlg, "SalvaPFissi_Click");
                var poligonali = Griglia(dlg, "gridPoligonali");
                // Writing S2 then S1 swaps the two stations of the first polygonal, one cell at a
                // time.
                foreach (var (colonna, stazione) in new[] { (0, "S2"), (1, "S1") })
                {
                    poligonali.CurrentCell = poligonali.Rows[0].Cells[colonna];
                    poligonali.CurrentCell.Value = stazione;
                    Application.DoEvents();
                }
                Ui.Clic(dlg, "Salva_Click");

                var salvato = new MytParser(libretto).Parse();
                Assert.Equal(0.3, salvato.DistTolleranzaReciproca);
                Assert.Equal(25.75, salvato.Orien.Ang);
                Assert.Equal(102.5, salvato.PFissi[1].Z);
                Assert.Equal(new[] { "S2", "S1" }, salvato.Poligonale.Single());
                // The whole model summary must match the file read back, and the comment before
                // the second station keeps its line number 9.
                Assert.Equal(MytTests.Riassunto(Modello(dlg)), MytTests.Riassunto(salvato));
                Assert.Contains("; seconda stazione@9", MytTests.Riassunto(salvato));

                var copia = Path.Combine(cartella, "copia.myt");
                using (new Risponditore(Risponditore.File(copia)))
                {
                    // Save As writes the same content to copia.myt and makes it the file shown in
                    // tbMytName.
                    Ui.Clic(dlg, "SalvaCome_Click");
                }
                Assert.Equal(MytTests.Riassunto(salvato), MytTests.Riassunto(new MytParser(copia).Parse()));
                Assert.Equal(copia, Testo(dlg, "tbMytName"));
            });
        }

        [Fact]
        public void AggiungiLibrettoNavigazioneELogDegliEventi()
        {
            ConFinestra(dlg =>
            {
                Apri(dlg, libretto);
                for (int i = 0; i < 3; i++)
                {
                    // libretto4.myt is appended three times; it adds three rows each time, so 5 +
                    // 3 × 3 = 14 rows.
                    using (new Risponditore(Risponditore.File(Ui.Dati("libretto4.myt"))))
                    {
                        Ui.Clic(dlg, "AggLibretto_Click");
                    }
                }
                Assert.Equal(14, Modello(dlg).Rows.Count);
                Assert.Equal("B2", Griglia(dlg).Rows[13].Cells[1].Value);

                var righe = new System.Collections.Generic.List<string>();
                // Each row number is read right after its own click, so the expected positions
                // follow from one another: 11, 14, 4, 1 and then 14 of 14.
                foreach (var bottone in new[] { "Destra_Click", "Destra_Click", "Sinistra_Click", "Sinistra10_Click", "Destra10_Click" })
                {
                    Ui.Clic(dlg, bottone);
                    righe.Add(Testo(dlg, "rowNum"));
                }
                Assert.Equal(new[] { "11/14", "14/14", "4/14", "1/14", "14/14" }, righe);

                Ui.Clic(dlg, "ShowLog");
                // The log window just opened is the last Log form among the open forms.
                var log = Application.OpenForms.OfType<Log>().Last();
                var eventi = Risponditore.Trova<ListBox>(log, _ => true).Items.Cast<string>().ToList();
                Assert.Contains(eventi, e => e.EndsWith("\t" + libretto + " aperto."));
                Assert.Contains(eventi, e => e.EndsWith("\tLibretto aggiuto."));
                log.Close();
                Ui.Clic(dlg, "UpdateFieldsButton_Click");
                Assert.Equal("Celle aggiornate.", Testo(dlg, "miniLog"));
            });
        }
    }
}
