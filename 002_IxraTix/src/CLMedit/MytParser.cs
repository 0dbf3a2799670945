using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

namespace CLMedit
{
    /// <summary>
    /// Classe che si occube di fare il parsing dei file in formato MYT
    /// </summary>
    public class MytParser
    {
        #region Campi

        /// <summary>
        /// Riga corrente
        /// </summary>
        protected int currentLine;

        /// <summary>
        /// Dati presenti nel file
        /// </summary>
        protected List<List<string>> data;

        /// <summary>
        /// Dati della prima riga
        /// </summary>
        protected Myt parsed;

        /// <summary>
        /// Path
        /// </summary>
        protected string path;

        /// <summary>
        /// Flag sul primo punto noto
        /// </summary>
        protected bool primoPuntoNotoFatto;

        #endregion Campi

        #region Costruttori

        /// <summary>
        /// Inizializza un nuvo parser dato il percorso
        /// </summary>
        /// <param name="path">Percorso al file da leggere</param>
        public MytParser(string path)
        {
            // One parser instance reads one file; primoPuntoNotoFatto is never reset, so calling
            // Parse twice would put every PNOTO into PuntoNoto2.
            data = new List<List<string>>();
            this.path = path;
            parsed = new Myt();
            currentLine = 0;
            primoPuntoNotoFatto = false;
        }

        #endregion

        #region Metodi

        /// <summary>
        /// Avvia il processo di parsing del file
        /// </summary>
        /// <returns>Dati del file myt sotto forma di classe myt</returns>
        public Myt Parse()
        {
            ReadFile();
            // The line index is reset because each step below moves it forward, one section after
            // another.
            currentLine = 0;
            ParseHeader();
            ParseRows();
            ParseBottom();

            return parsed;
        }

        /// <summary>
        /// Legge il file e mette i dati in una lista
        /// </summary>        
        protected void ReadFile()
        {
            StreamReader r = new (path);

            try
            {
                data = new List<List<string>>();
                string str;

                while ((str = r.ReadLine()) != null)
                {
                    // Splitting on single spaces and tabs, then dropping the empty tokens, turns
                    // runs of whitespace into one separator. A blank line gives an empty list.
                    List<string> sTemp = new (str.Split(new char[] { ' ', '\t' }));
                    sTemp.RemoveAll(str => str == "");
                    data.Add(sTemp);
                }

                r.Close();
            }
            finally
            {
                r.Close();
            }
        }

        /// <summary>
        /// Parsing delle prime linee
        /// </summary>
        protected void ParseHeader()
        {
            // The order is fixed: NEWMYT, TITOL, TOLLE, TOLLT, PUNTI, each expected on the next
            // line with no blank lines in between.
            CheckFile();
            ParseTitle();
            ParseTolleranzeReciproche();
            ParseTolleranzeChiusura();
            ParsePunti();
        }

        /// <summary>
        /// Parsing delle linee della tabella
        /// </summary>
        protected void ParseRows()
        {
            parsed.Rows = new MytRows();

            // Indexing [0] assumes the line is not blank. Blank lines are skipped only after a
            // row, and a file with no FINE reaches the end of data and throws.
            while (data[currentLine][0] != "FINE")
            {
                // Any first token that contains ';' marks the whole line as a comment; it is
                // stored with its original line number so it can be written back in place.
                if (data[currentLine][0].Contains(";"))
                {
                    List<string> commento = new() { string.Join(" ", data[currentLine]), currentLine.ToString() };

                    parsed.Commenti.Add(commento);
                }
                else if (data[currentLine].Count != 0)
                {
                    // Fields are mapped by position: 3 = H. strumento, 4 = azimut, 5 = zenit, 6 =
                    // distance, 7 = H. prisma. The constructor takes prisma before zenit and
                    // azimut. Numbers are read with a dot, as WriteToFile writes them.
                    MytRow row = new (parsed.Punti, data[currentLine][0], data[currentLine][1], data[currentLine][2],
                                              double.Parse(data[currentLine][3], CultureInfo.InvariantCulture), double.Parse(data[currentLine][7], CultureInfo.InvariantCulture),
                                              double.Parse(data[currentLine][5], CultureInfo.InvariantCulture), double.Parse(data[currentLine][4], CultureInfo.InvariantCulture),
                                              double.Parse(data[currentLine][6], CultureInfo.InvariantCulture));
                    parsed.Rows.Add(row);
                }

                currentLine++;

                // Skips only one blank line; two blank lines in a row reach the [0] index on an
                // empty list.
                if (data[currentLine].Count == 0)
                {
                    currentLine++;
                }
            }

            // Throws if the table has no rows. The first station needs no reference; every later
            // station must appear as a point somewhere in the table.
            string prevStazione = parsed.Rows[0].Stazione;

            foreach (MytRow r in parsed.Rows)
            {
                if (prevStazione != r.Stazione)
                {
                    prevStazione = r.Stazione;

                    if (!CheckRifStazione(prevStazione))
                    {
                        throw new InvalidMytRowException("Il file contiene una stazione senza riferimenti.");
                    }
                }
            }

            currentLine++;  //Salto la riga con FINE
        }

        /// <summary>
        /// Controlla se almeno un rigo di misura ha la stazione corrispondente
        /// </summary>
        /// <param name="stazione"></param>
        /// <returns></returns>
        private bool CheckRifStazione(string stazione)
        {
            foreach (MytRow r in parsed.Rows)
            {
                if (r.Punto == stazione)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parsing delle linee del fondo
        /// </summary>
        protected void ParseBottom()
        {
            if (data[currentLine].Count == 0)
            {
                currentLine++;
            }

            // Comments that directly follow FINE are kept, with their line numbers, so they are
            // written back in place.
            while (data[currentLine][0].Contains(";"))
            {
                List<string> commento = new (){ string.Join(" ", data[currentLine]), currentLine.ToString() };
                parsed.Commenti.Add(commento);
                currentLine++;
            }

            //La riga successiva a FINE in tabella può essere pol, orien, pfiss, pnoti
            while (data[currentLine][0] != "FINE")
            {
                if (data[currentLine].Count == 0)
                {
                    currentLine++;
                }

                // Each pass tries all four kinds of section. A step that does not match leaves the
                // line where it is, and the final step moves forward only when no step has read a
                // line, so the line after a section read in this pass is not skipped.
                int primaRiga = currentLine;
                ParsePuntoNoto();
                ParsePuntiFissi();
                ParsePoligonale();
                ParseOrientamento();

                // Because of the || it then moves forward on every line except the last one of the
                // file; a last line that is not FINE means the closing FINE is missing.
                if (currentLine == primaRiga && (data[currentLine].Count == 0 || currentLine != data.Count - 1))
                {
                    currentLine++;
                }
                else if (currentLine == primaRiga)
                {
                    throw new InvalidMytException("Campo 'FINE' non trovato.");
                }
            }

            // A file without POLIG is rejected; WriteToFile enforces the same rule when saving.
            if (parsed.Poligonale.Count == 0)
            {
                throw new InvalidMytException("Impossibile trovare le poligonali.");
            }
        }

        /// <summary>
        /// Controlla che il campo firma sia presente e sia settato su "NEWMYT"
        /// </summary>
        protected void CheckFile()
        {
            if ((data.Count < 1) || (currentLine != 0))
            {
                throw new MeditException("Impossibile validare il campo 'NEWMYT', dati non valorizzati correttamente in: " + path);
            }

            List<string> sr = data[currentLine];

            // The first line must hold exactly the one token NEWMYT.
            if (sr.Count != 1)
            {
                throw new MeditException($"Valore della prima riga diverso da 'NEWMYT' in: '{path}'");
            }

            if (sr[0] == "NEWMYT")
            {
                parsed.Firma = "NEWMYT";
                currentLine++;
            }
            else
            {
                throw new MeditException($"Campo 'NEWMYT' non trovato alla prima riga in: '{path}'");
            }
        }

        /// <summary>
        /// Controlla che il campo titolo sia presente
        /// </summary>
        public void ParseTitle()
        {
            if (data[currentLine][0] != "TITOL")
            {
                throw new InvalidMytException("Campo 'TITOL' non valido.");
            }

            // The tokens after TITOL are joined again with single spaces, so runs of whitespace in
            // the title collapse.
            parsed.Titolo = data[currentLine].Count > 1 ? string.Join(" ", data[currentLine].Skip(1)) : "";
            parsed.Titolo = parsed.Titolo.Trim();
            currentLine++; // Incrementa per passare alla prossima riga
        }


        /// <summary>
        /// Controlla che le tolleranze reciproche siano preseniti
        /// </summary>
        protected void ParseTolleranzeReciproche()
        {
            if (data[currentLine][0] != "TOLLE")
            {
                throw new InvalidMytException("Campo 'TOLLE' non trovato.");
            }

            // Numbers are read with a dot whatever the machine's locale; a missing token throws
            // ArgumentOutOfRangeException.
            parsed.DistTolleranzaReciproca = double.Parse(data[currentLine][1], CultureInfo.InvariantCulture);
            parsed.QuoteTolleranzaReciproca = double.Parse(data[currentLine][2], CultureInfo.InvariantCulture);
            currentLine++;
        }

        /// <summary>
        /// Controlla che le tolleranze di chiusura siano presenti
        /// </summary>
        protected void ParseTolleranzeChiusura()
        {
            if (data[currentLine][0] != "TOLLT")
            {
                throw new InvalidMytException("Errore, campo 'TOLLT' non trovato.");
            }

            parsed.LineareTolleranzaChiusura = double.Parse(data[currentLine][1], CultureInfo.InvariantCulture);
            parsed.QuoteTolleranzaChiusura = double.Parse(data[currentLine][2], CultureInfo.InvariantCulture);
            parsed.AngolazioneTolleranzaChiusura = double.Parse(data[currentLine][3], CultureInfo.InvariantCulture);
            currentLine++;
        }

        /// <summary>
        /// Controlla che il numero di punti sia supportato dal programma (3 o 4)
        /// </summary>
        protected void ParsePunti()
        {
            if (data[currentLine][0] != "PUNTI")
            {
                throw new InvalidMytException("Errore, campo 'PUNTI' non trovato.");
            }

            // The value is stored before it is checked; if the check fails an exception is thrown,
            // but Punti already holds the rejected value.
            parsed.Punti = int.Parse(data[currentLine][1]);

            string errorMessage = string.Format("Valore del parametro PUNTI ({0}) non supportato!", parsed.Punti);

            if (int.Parse(data[currentLine][1]) == 3 || int.Parse(data[currentLine][1]) == 4)
            {
                parsed.Punti = int.Parse(data[currentLine][1]);
            }
            else
            {
                throw new InvalidMytException(errorMessage);
            }

            currentLine++;
        }

        /// <summary>
        /// Controlla che il campo punto noto sia presente
        /// </summary>
        protected void ParsePuntoNoto()
        {
            while (data[currentLine][0] == "PNOTO")
            {
                // The first PNOTO fills PuntoNoto1, all later ones overwrite PuntoNoto2.
                if (primoPuntoNotoFatto)
                {
                    // The name "PNOTO" is dropped; the remaining tokens are kept as text.
                    parsed.PuntoNoto2 = new string[data[currentLine].Count - 1];

                    for (int i = 0; i < data[currentLine].Count - 1; i++)
                    {
                        parsed.PuntoNoto2[i] = data[currentLine][i + 1];
                    }
                }
                else
                {
                    parsed.PuntoNoto1 = new string[data[currentLine].Count - 1];

                    for (int i = 0; i < data[currentLine].Count - 1; i++)
                    {
                        parsed.PuntoNoto1[i] = data[currentLine][i + 1];
                    }

                    primoPuntoNotoFatto = true;
                }

                currentLine++;

                if (data[currentLine].Count == 0)
                {
                    currentLine++;
                }
            }

            if (data[currentLine].Count == 0)
            {
                currentLine++;
            }
        }

        /// <summary>
        /// Controlla che il campo punti fissi sia presente
        /// </summary>
        protected void ParsePuntiFissi()
        {
            if (data[currentLine].Count == 0)
            {
                currentLine++;
            }

            try
            {
                if (data[currentLine][0] == "PFISS")
                {
                    // One PFISS per call; the FINE loop calls this again for every further line.
                    // Missing fields throw ArgumentOutOfRangeException, which is not caught here.
                    PuntiFissi punti = new() { Nome = data[currentLine][1], X = double.Parse(data[currentLine][2], CultureInfo.InvariantCulture), Y = double.Parse(data[currentLine][3], CultureInfo.InvariantCulture), Z = double.Parse(data[currentLine][4], CultureInfo.InvariantCulture) };
                    parsed.PFissi.Add(punti);

                    currentLine++;
                }
            }
            catch (FormatException)
            {
                throw new InvalidMytException("Il campo 'PFISS' presenta errori.");
            }
        }

        /// <summary>
        /// Controlla che il campo poligonale sia presente
        /// </summary>
        protected void ParsePoligonale()
        {
            if (data[currentLine].Count == 0)
            {
                currentLine++;
            }

            while (data[currentLine][0] == "POLIG" || data[currentLine][0] == "POLIGONALE")
            {
                // POLIG must be alone on its line; the station list is on the line that follows.
                if (data[currentLine].Count != 1)
                {
                    throw new InvalidMytException("Il campo polig è invalido.");
                }

                List<string> currentPoligonale = new (data[currentLine + 1].Count);

                for (int contatore = 0; contatore < data[currentLine + 1].Count; contatore++)
                {
                    // Polygons may name only stations that were read from the table, which is why
                    // ParseRows must run first.
                    if (parsed.Rows.StazionePresente(data[currentLine + 1][contatore]))
                    {
                        currentPoligonale.Add(data[currentLine + 1][contatore]);
                    }
                    else
                    {
                        throw new InvalidMytException("La sezione poligonale presenta una stazione inesistente.");
                    }
                }

                parsed.Poligonale.Add(currentPoligonale);
                currentLine++;

                // Looks two lines ahead so that a single blank line between polygon blocks is
                // skipped.
                if (data[currentLine + 1].Count == 0)
                {
                    currentLine += 2;
                }
                else
                {
                    currentLine++;
                }
            }
        }

        /// <summary>
        /// Controlla che il campo orienatmento sia presente
        /// </summary>
        protected void ParseOrientamento()
        {
            if (data[currentLine].Count == 0)
            {
                currentLine++;
            }

            // The line index is not advanced here; the loop in ParseBottom moves past the line.
            if (data[currentLine][0] != "ORIEN" && data[currentLine][0] != "ORIENTAMENTO")
            {
                return;
            }

            try
            {
                parsed.Orien = new Orientamento { Punto = data[currentLine][1], Ang = double.Parse(data[currentLine][2], CultureInfo.InvariantCulture) };
            }
            catch (FormatException)
            {
                throw new InvalidMytException("Il campo " + data[currentLine][0] + " contiene errori.");
            }
        }
        #endregion
    }
}
