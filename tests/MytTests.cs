/*
 * Checks the booklet parser MytParser and the writer Myt.WriteToFile without any window. Riassunto
 * flattens a whole Myt into text so that two models can be compared with a single assertion, and
 * the editor tests use it too. The tests read libretto3.myt and libretto4.myt, write and reread
 * them under Italian number formatting, feed the parser altered copies that must be rejected with
 * set messages, and check that an invalid model throws on write and leaves the existing file
 * unchanged.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CLMedit;
using Xunit;

namespace IxraTix.Tests
{
    public class MytTests
    {
        /// <summary>
        /// Tutto il contenuto del modello in forma di testo, per confrontarlo.
        /// </summary>
        public static string Riassunto(Myt myt)
        {
            // The lines are the header values, orientation, fixed points, polygonals, the two
            // known points (null counts as empty), comments with their line numbers, then one line
            // per measurement with distances at three decimals in the current culture.
            return string.Join("\n", new[]
            {
                $"{myt.Titolo}|{myt.Punti}|{myt.DistTolleranzaReciproca}|{myt.QuoteTolleranzaReciproca}|{myt.LineareTolleranzaChiusura}|{myt.QuoteTolleranzaChiusura}|{myt.AngolazioneTolleranzaChiusura}",
                $"{myt.Orien.Punto}|{myt.Orien.Ang}",
                string.Join(";", myt.PFissi.Select(p => $"{p.Nome}|{p.X}|{p.Y}|{p.Z}")),
                string.Join(";", myt.Poligonale.Select(p => string.Join(" ", p))),
                string.Join(" ", myt.PuntoNoto1 ?? new string[0]) + ";" + string.Join(" ", myt.PuntoNoto2 ?? new string[0]),
                string.Join(";", myt.Commenti.Select(c => c[0] + "@" + c[1])),
            }.Concat(myt.Rows.Select(r => $"{r.Stazione}|{r.Punto}|{r.Codice}|{r.HStrumento}|{r.HPrisma}|{r.Azimut}|{r.Zenit}|{r.DistInclinata:F3}|{r.DistOriz:F3}|{r.Dislivello:F3}")));
        }

        [Fact]
        public void IlLibrettoScrittoSiRileggeUguale()
        {
            // Su un computer con le impostazioni italiane, con commenti dopo l'ultima misura e dopo FINE.
            var cultura = CultureInfo.CurrentCulture;
            // In it-IT the decimal separator is a comma, so reading and writing must not depend on
            // the machine's culture; the previous culture is restored in finally.
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                var cartella = Ui.Cartella();
                var libretto = Path.Combine(cartella, "libretto.myt");
                File.WriteAllText(libretto, File.ReadAllText(Ui.Dati("libretto3.myt")).Replace("FINE\nORIEN", "; fine misure\nFINE\n; orientamento\nORIEN"));
                var originale = new MytParser(libretto).Parse();
                Assert.Equal(2, originale.PFissi.Count);
                Assert.Equal(1050, originale.PFissi[1].X);
                Assert.Equal(0.1, originale.DistTolleranzaReciproca);
                Assert.Equal("S2", originale.PuntoNoto2[0]);
                Assert.Equal("; prima stazione@5", originale.Commenti[0][0] + "@" + originale.Commenti[0][1]);
                Assert.Equal("; orientamento@14", originale.Commenti[3][0] + "@" + originale.Commenti[3][1]);
                Assert.Equal(5, originale.Rows.Count);

                var scritto = Path.Combine(cartella, "scritto.myt");
                originale.WriteToFile(scritto);
                var riletto = new MytParser(scritto).Parse();
                Assert.Equal(Riassunto(originale), Riassunto(riletto));
                var riscritto = Path.Combine(cartella, "riscritto.myt");
                riletto.WriteToFile(riscritto);
                // A second write of the reread model must give the same text as the first, so the
                // output is stable.
                Assert.Equal(File.ReadAllText(scritto), File.ReadAllText(riscritto));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void ConQuattroValoriLaDistanzaLettaEOrizzontale()
        {
            var myt = new MytParser(Ui.Dati("libretto4.myt")).Parse();
            Assert.Equal(4, myt.Punti);
            Assert.Equal(30, myt.Rows[1].DistOriz);
            // The slope distance is compared to four decimals against the 30 read as horizontal.
            Assert.Equal(30.0928, myt.Rows[1].DistInclinata, 4);
            Assert.Equal("; verso la seconda stazione@6", myt.Commenti[0][0] + "@" + myt.Commenti[0][1]);
        }

        [Theory]
        [InlineData("TOLLT\t         0.200         0.100         0.010\n", "", "Errore, campo 'TOLLT' non trovato.")]
        [InlineData("TOLLE\t         0.100", "TOLLE\t         0.000", "La tolleranza non può essere negativa!")]
        [InlineData("POLIG\nS1      S2", "POLIG\nS1      S9", "La sezione poligonale presenta una stazione inesistente.")]
        [InlineData("S1      S2      ST", "S1      S5      ST", "Il file contiene una stazione senza riferimenti.")]
        [InlineData("  98.5000", " 498.5000", "Lo zenit deve essere compreso tra 0 e 400!")]
        [InlineData("101.0\t\nFINE", "101.0\t\nORIEN\tS1 12.5", "Campo 'FINE' non trovato.")]
        public void UnLibrettoErratoVieneRifiutatoConIlSuoMessaggio(string testo, string sostituto, string messaggio)
        {
            var file = Path.Combine(Ui.Cartella(), "errato.myt");
            var originale = File.ReadAllText(Ui.Dati("libretto3.myt"));
            // Guards each case: if the fragment were absent, Replace would change nothing and the
            // test would check an unaltered file.
            Assert.Contains(testo, originale);
            File.WriteAllText(file, originale.Replace(testo, sostituto));
            var lettura = Task.Run(() => new MytParser(file).Parse());
            // WaitAny returns 0 when the parse finishes within ten seconds and -1 on timeout, so a
            // parser that never returns fails the test instead of hanging it.
            Assert.Equal(0, Task.WaitAny(new Task[] { lettura }, 10000));
            // GetResult rethrows the parser's own exception rather than wrapping it in an
            // AggregateException.
            Assert.Equal(messaggio, Assert.ThrowsAny<MeditException>(() => lettura.GetAwaiter().GetResult()).Message);
        }

        [Theory]
        [InlineData(true, "La stazione S2 non appartiene a nessuna poligonale.")]
        [InlineData(false, "Una o più stazioni non hanno riferimenti!")]
        public void UnLibrettoNonValidoNonSiSalvaELasciaIlFileComEra(bool fuoriDallePoligonali, string messaggio)
        {
            var myt = new MytParser(Ui.Dati("libretto3.myt")).Parse();
            if (fuoriDallePoligonali)
            {
                myt.Poligonale[0].Remove("S2");
            }
            else
            {
                // Row 2 is the S1>S2 station measurement; pointing it at S5 leaves S2 without a
                // reference.
                myt.Rows[2].Punto = "S5";
            }
            var file = Path.Combine(Ui.Cartella(), "esistente.myt");
            File.Copy(Ui.Dati("libretto3.myt"), file);
            var errore = Assert.ThrowsAny<MeditException>(() => myt.WriteToFile(file));
            Assert.Equal(messaggio, errore.Message);
            // The rejected write must leave the existing file byte for byte as copied.
            Assert.Equal(File.ReadAllText(Ui.Dati("libretto3.myt")), File.ReadAllText(file));
        }
    }
}
