/*
 * Exercises LandXMLDlg on fresh copies of rilievo.xml and the CODICI1.TXT codes file. The tests
 * cover importing the LandXML survey, exporting point files in several formats, writing the Pregeo
 * .dat file through PregeoDlg and launching external viewers. They also check that exports are
 * refused without an import, without a codes file or with incomplete Pregeo fields. File choices
 * and dialogs are fed through Risponditore. Several tests open a second window to check that
 * choices made in the first are remembered, so every test starts with the saved settings wiped.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxraTix.Net.dll;
using Microsoft.Win32;
using Xunit;

namespace IxraTix.Tests
{
    public class LandXMLDlgTests
    {
        private readonly string cartella = Ui.Cartella();
        private readonly string xml;
        private readonly string codici;

        /// <summary>
        /// xUnit builds a new instance for every test, so these copies are made afresh each time.
        /// </summary>
        public LandXMLDlgTests()
        {
            xml = Path.Combine(cartella, "rilievo.xml");
            codici = Path.Combine(cartella, "CODICI1.TXT");
            File.Copy(Ui.Dati("rilievo.xml"), xml);
            File.Copy(Ui.Dati("CODICI1.TXT"), codici);
            // Deletes the Software\LandXML key in both hives, and the false argument means a
            // missing key is no error. This way no window starts with values stored by an earlier
            // test.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\LandXML", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\LandXML", false);
        }

        /// <summary>
        /// Crea la finestra come fa il comando CPAK_LandXML, con l'elenco delle province distribuito col modulo.
        /// </summary>
        private LandXMLDlg Nuova(string fileCodici = null)
        {
            // m_Province points to provinceOA.csv next to the test binaries. The ?? operator keeps
            // an empty string, so string.Empty gives a window with no codes file, while null uses
            // the copied CODICI1.TXT.
            var dlg = new LandXMLDlg { m_Province = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "provinceOA.csv") };
            dlg.m_Codici = fileCodici ?? codici;
            dlg.Show();
            return dlg;
        }

        private void ConFinestra(Action<LandXMLDlg> prova, string fileCodici = null)
        {
            Ui.Esegui(() =>
            {
                using (var dlg = Nuova(fileCodici))
                {
                    prova(dlg);
                    dlg.Close();
                }
            });
        }

        /// <summary>
        /// Chooses rilievo.xml through btnFileDlg_Click, picks the separator (Spazio unless one is
        /// given) and runs the import.
        /// </summary>
        private void Importa(LandXMLDlg dlg, string separatore = "Spazio")
        {
            using (new Risponditore(Risponditore.File(xml)))
            {
                Ui.Clic(dlg, "btnFileDlg_Click");
            }
            Ui.Campo<ComboBox>(dlg, "cmbSepara").SelectedItem = separatore;
            Ui.Clic(dlg, "btnImporta_Click");
        }

        /// <summary>
        /// Returns the full path whether or not the export managed to write the file.
        /// </summary>
        private string EsportaTxt(LandXMLDlg dlg, string nome)
        {
            var file = Path.Combine(cartella, nome);
            using (new Risponditore(Risponditore.File(file)))
            {
                Ui.Clic(dlg, "btnEsportaTxt_Click");
            }
            return file;
        }

        [Fact]
        public void ImportaMostraIlContenutoECreaIlFileLatLong()
        {
            ConFinestra(dlg =>
            {
                Importa(dlg);
                var log = dlg.rchLog.Text;
                Assert.Contains("Nome: RDN2008 / UTM 32N", log);
                Assert.Contains("Nome: Rilievo GNSS", log);
                Assert.Contains("Trovati 4 CgPoint", log);
                Assert.Contains("Rilievo: Base", log);
                Assert.Contains("Rilievo: Rover", log);
                Assert.Contains("Trovati: 2 GPSVector", log);
                Assert.Contains("Sistema coordinate: WGS 1984,Geodetic", log);
                // The import also writes rilievo.llh beside the xml, four lines long. Each line is
                // a quoted name followed by latitude, longitude and height.
                var llh = File.ReadAllLines(Path.Combine(cartella, "rilievo.llh"));
                Assert.Equal(4, llh.Length);
                Assert.Equal("\"GPS0012\" 45.0620 7.6731 282.100", llh[1]);
                // A second window shows the last imported file, so the path was remembered.
                using (var riaperta = Nuova())
                {
                    Assert.Equal(xml, riaperta.tbXmlName.Text);
                    riaperta.Close();
                }
            });
        }

        [Fact]
        public void EsportaXyzScriveUnaRigaPerPuntoNelFormatoScelto()
        {
            ConFinestra(dlg =>
            {
                Importa(dlg);
                // Format index 3 writes the quoted name, X, Y, Z and a quoted code-description
                // from the codes file. P4 is skipped for incomplete coordinates. GPS0013's code XX
                // is missing from the codes file, but the point is still written and the miss is
                // only logged.
                Ui.Campo<ComboBox>(dlg, "cmbFormato").SelectedIndex = 3;
                var xyz = File.ReadAllLines(EsportaTxt(dlg, "codici.xyz"));
                Assert.Equal(new[]
                {
                    "\"GPS0001\" 396000.200 4990000.100 235.300 \"CS-Caposaldo di riferimento\"",
                    "\"GPS0012\" 396060.700 4990090.500 236.000 \"PL-Palo luce\"",
                    "\"GPS0013\" 396130.750 4990140.250 237.400 \"XX-Spigolo\"",
                }, xyz);
                Assert.Contains("Punto GPS0013: codice XX non presente nel file dei codici.", dlg.rchLog.Text);
                Assert.Contains("Punto P4: Coordinate incomplete (4990200.000 396200.000) - Punto saltato.", dlg.rchLog.Text);

                // With Virgola, the short form and format 2, GPS0001 becomes 1, the fields are
                // joined by commas, and only the description is kept, without its code.
                Ui.Campo<ComboBox>(dlg, "cmbSepara").SelectedItem = "Virgola";
                Ui.Campo<CheckBox>(dlg, "ckbBreve").Checked = true;
                Ui.Campo<ComboBox>(dlg, "cmbFormato").SelectedIndex = 2;
                Assert.Equal("1,396000.200,4990000.100,235.300,\"Caposaldo\"", File.ReadAllLines(EsportaTxt(dlg, "breve.xyz"))[0]);
                // Un file bloccato da un altro programma viene segnalato e la finestra resta utilizzabile.
                var bloccato = Path.Combine(cartella, "bloccato.xyz");
                // FileShare.None keeps the file exclusively open while exporting. The log must
                // name it in an error and never as created.
                using (new FileStream(bloccato, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    EsportaTxt(dlg, "bloccato.xyz");
                }
                Assert.True(dlg.Enabled);
                Assert.Contains("Errore: impossibile creare il file " + bloccato, dlg.rchLog.Text);
                Assert.DoesNotContain("Creato file .xyz:\n" + bloccato, dlg.rchLog.Text);
                // A new window restores the separator, the short form and the format chosen in the
                // previous one.
                using (var riaperta = Nuova())
                {
                    Assert.Equal("Virgola", Ui.Campo<ComboBox>(riaperta, "cmbSepara").SelectedItem);
                    Assert.True(Ui.Campo<CheckBox>(riaperta, "ckbBreve").Checked);
                    Assert.Equal(2, Ui.Campo<ComboBox>(riaperta, "cmbFormato").SelectedIndex);
                    riaperta.Close();
                }
            });
        }

        /// <summary>
        /// Builds a response for the PregeoDlg that the export opens: it fills protocol,
        /// technician, municipality code, sheet, parcel, province and the code/description option,
        /// then runs Esegui. The lower-case h501 and a12b come out upper-case in the .dat header,
        /// and ROMA becomes RM.
        /// </summary>
        private static Action<Form> CompilaPregeo(string tecnico = "ROSSI MARIO", string foglio = "a12b") => Risponditore.Con<PregeoDlg>(p =>
        {
            Ui.Campo<MaskedTextBox>(p, "mtxProtocollo").Text = "123456789";
            Ui.Campo<TextBox>(p, "txtTecnico").Text = tecnico;
            Ui.Campo<TextBox>(p, "txtCodComune").Text = "h501";
            Ui.Campo<MaskedTextBox>(p, "mtxNumFoglio").Text = foglio;
            Ui.Campo<TextBox>(p, "txtMappale").Text = "15";
            Ui.Campo<ComboBox>(p, "cmbProv").SelectedItem = "ROMA";
            Ui.Campo<CheckBox>(p, "ckbCodDesc").Checked = true;
            Ui.Clic(p, "btnEsegui_Click");
        });

        [Fact]
        public void EsportaPregeoScriveIlFileDatEIlXyzAccanto()
        {
            ConFinestra(dlg =>
            {
                Importa(dlg);
                Ui.Campo<CheckBox>(dlg, "ckbBreve").Checked = true;
                // This is the .dat path given to the chooser, and the .xyz goes beside it with the
                // same base name.
                var dat = Path.Combine(cartella, "2024123456789.dat");
                using (new Risponditore(CompilaPregeo(), Risponditore.File(dat)))
                {
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                }
                var righe = File.ReadAllLines(dat);
                Assert.Equal("0|" + DateTime.Now.ToString("ddMMyyyy") + "|123456789|H501|A12B|15|ROSSI MARIO|GEOMETRA|RM|", righe[0]);
                Assert.Equal("9|0|10|20|1660000|10.0-G APAG 1.13||-|", righe[1]);
                Assert.Equal("1|GPS0001|4472000.111,599000.222,4487000.333|1.500||", righe[2]);
                // With ckbBreve checked, the rover lines drop the name's prefix, so GPS0012
                // becomes 12. The base line keeps GPS0001.
                Assert.Equal("2|12|-40.1234,55.2345,63.3456|0.0001,0.0002,0.0003,0.0004,0.0005,0.0006|PDOP=1.8|2.000|PL|", righe[3]);
                Assert.Equal("2|13|-70.5678,120.6789,98.7890|0.0011,0.0012,0.0013,0.0014,0.0015,0.0016|PDOP=2.1|1.800|XX|", righe[4]);
                Assert.Equal(5, righe.Length);
                var xyz = Path.Combine(cartella, "2024123456789.xyz");
                Assert.Equal("\"12\" 396060.700 4990090.500 236.000", File.ReadAllLines(xyz)[1]);
                Assert.Contains("File di testo associato:\n" + xyz, dlg.rchLog.Text);

                // I valori scritti tornano alla successiva apertura di PregeoDlg.
                string tecnico = null;
                // A second export opens PregeoDlg again, and this response only reads the
                // technician and closes the dialog.
                using (new Risponditore(Risponditore.Con<PregeoDlg>(p => { tecnico = Ui.Campo<TextBox>(p, "txtTecnico").Text; p.Close(); })))
                {
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                }
                Assert.Equal("ROSSI MARIO", tecnico);
            });
        }

        [Fact]
        public void PregeoLasciaVuotiIDatiDiUnRoverSenzaVettoreESenzaSetup()
        {
            // Cuts from the first inizio through the next fine, both included.
            string Togli(string testo, string inizio, string fine)
            {
                var i = testo.IndexOf(inizio);
                return testo.Remove(i, testo.IndexOf(fine, i) + fine.Length - i);
            }
            // Removes setup S13 and the vector from S1 to S13, leaving GPS0013 with neither.
            File.WriteAllText(xml, Togli(Togli(File.ReadAllText(xml), "<GPSSetup id=\"S13\"", "</GPSSetup>"), "<GPSVector setupID_A=\"S1\" setupID_B=\"S13\"", "</GPSVector>"));
            ConFinestra(dlg =>
            {
                Importa(dlg);
                var dat = Path.Combine(cartella, "rover.dat");
                using (new Risponditore(CompilaPregeo(), Risponditore.File(dat)))
                {
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                }
                var righe = File.ReadAllLines(dat);
                // Without ckbBreve the full name GPS0012 is kept.
                Assert.Equal("2|GPS0012|-40.1234,55.2345,63.3456|0.0001,0.0002,0.0003,0.0004,0.0005,0.0006|PDOP=1.8|2.000|PL|", righe[3]);
                // GPS0013's three vector values, the six values after them and the field after
                // PDOP come out empty, but the line is still written.
                Assert.Equal("2|GPS0013|,,|,,,,,|PDOP=2.1||XX|", righe[4]);
            });
        }

        [Fact]
        public void PregeoConUnErroreNelFileNonSegnalaSuccesso()
        {
            // Renames every tag ending in Coordinates>, both opening and closing, so reading the
            // xml for the Pregeo export fails. The test expects one message, the error in the log
            // and no success lines.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("Coordinates>", "Coordinata>"));
            ConFinestra(dlg =>
            {
                Importa(dlg);
                using (var risposte = new Risponditore(CompilaPregeo(), Risponditore.File(Path.Combine(cartella, "errore.dat"))))
                {
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                    Assert.Single(risposte.Messaggi);
                }
                Assert.Contains("Errore nella lettura del file xml", dlg.rchLog.Text);
                Assert.DoesNotContain("Creato file Pregeo", dlg.rchLog.Text);
                Assert.DoesNotContain("File di testo associato", dlg.rchLog.Text);
            });
        }

        [Fact]
        public void IBottoniApronoIFileNelloStrumentoDiTestoELaCartellaInEsplora()
        {
            string[] attesi = null;
            // The launched commands are compared as a set: each file must open in notepad.exe and
            // the folder in explorer. attesi is filled inside the body because the xyz path is
            // known only there.
            var aperti = Ui.ProgrammiAperti(5, () => ConFinestra(dlg =>
            {
                Importa(dlg);
                // This is a left-button double click on the xml name box.
                Ui.Clic(dlg, "tbXmlName_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Ui.Clic(dlg, "btnApriLatLon_Click");
                Ui.Clic(dlg, "txtCodici_DoubleClick");
                Ui.Clic(dlg, "btnEsplora_Click");
                var xyz = EsportaTxt(dlg, "aperto.xyz");
                Ui.Clic(dlg, "btnAprixyz_Click");
                attesi = new[] { "notepad.exe " + xml, "notepad.exe " + Path.Combine(cartella, "rilievo.llh"), "notepad.exe " + codici, "explorer " + cartella, "notepad.exe " + xyz };
            }));
            Assert.Equal(attesi.OrderBy(x => x), aperti.OrderBy(x => x));
        }

        [Fact]
        public void IProgrammiDiStubsBinNelPathDelReadmeApronoFileECartella()
        {
            var path = Environment.GetEnvironmentVariable("PATH");
            // Puts stubs/bin, four folders above the test binaries, first on PATH. The old value
            // is restored in finally so later tests see the usual PATH, and the test passes if
            // both handlers run without throwing.
            var stubsBin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "bin"));
            Environment.SetEnvironmentVariable("PATH", stubsBin + Path.PathSeparator + path);
            try
            {
                ConFinestra(dlg =>
                {
                    Ui.Clic(dlg, "txtCodici_DoubleClick");
                    Ui.Clic(dlg, "btnEsplora_Click");
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void SenzaFileDeiCodiciIlBottoneNeFaSceglireUno()
        {
            // string.Empty, not null, reaches Nuova, so the window starts with no codes file.
            // Choosing one must set both m_Codici and the text box.
            ConFinestra(dlg =>
            {
                using (new Risponditore(Risponditore.File(codici)))
                {
                    Ui.Clic(dlg, "btnCodici_Click");
                }
                Assert.Equal(codici, dlg.m_Codici);
                Assert.Equal(codici, Ui.Campo<TextBox>(dlg, "txtCodici").Text);
            }, string.Empty);
        }

        [Fact]
        public void LeEsportazioniSenzaImportazioneVengonoRifiutate()
        {
            ConFinestra(dlg =>
            {
                using (var risposte = new Risponditore())
                {
                    Ui.Clic(dlg, "btnEsportaTxt_Click");
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                    // Both exports refuse with the same message when nothing was imported.
                    Assert.Equal(Enumerable.Repeat("Non è presente una importazione.\nImpossibile eseguire l'esportazione.", 2), risposte.Messaggi);
                }
            });
        }

        [Fact]
        public void UnFileDeiCodiciMancanteFermaLEsportazione()
        {
            ConFinestra(dlg =>
            {
                Importa(dlg);
                // The codes file is deleted only after the import, so it is the export that must
                // notice it is missing.
                File.Delete(codici);
                using (var risposte = new Risponditore())
                {
                    Ui.Clic(dlg, "btnEsportaTxt_Click");
                    Assert.Equal(new[] { "File dei codici non trovato" }, risposte.Messaggi);
                }
            });
        }

        /// <summary>
        /// An empty technician fails the fill-all check, and a two-character sheet fails the
        /// four-character check. After CompilaPregeo the responder also holds an OK and then a
        /// Cancel, and neither the .dat file nor the associated-text log line may appear.
        /// </summary>
        [Theory]
        [InlineData("", "a12b", "Alcuni campi non sono compilati, è necessario compilare tutti gli spazi per poter continuare")]
        [InlineData("ROSSI MARIO", "a1", "Il codice identificativo del foglio deve essere di 4 caratteri ")]
        public void PregeoRifiutaUnCampoVuotoOUnFoglioIncompleto(string tecnico, string foglio, string messaggio)
        {
            ConFinestra(dlg =>
            {
                Importa(dlg);
                var dat = Path.Combine(cartella, "rifiutato.dat");
                using (var risposte = new Risponditore(CompilaPregeo(tecnico, foglio), Risponditore.Premi(DialogResult.OK), Risponditore.Premi(DialogResult.Cancel)))
                {
                    Ui.Clic(dlg, "btnEsportaPregeo_Click");
                    Assert.Equal(new[] { messaggio }, risposte.Messaggi);
                }
                Assert.False(File.Exists(dat));
                Assert.DoesNotContain("File di testo associato", dlg.rchLog.Text);
            });
        }
    }
}
