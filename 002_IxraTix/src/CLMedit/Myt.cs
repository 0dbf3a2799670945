using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace CLMedit
{
    /// <summary>
    /// Classe che rappresenta la tabella principale del myt
    /// </summary>
    public class Myt
    {
        #region Campi

        /// <summary>
        /// Titolo del myt
        /// </summary>
        private string titolo;

        /// <summary>
        /// Distanza tolleranza reciproca
        /// </summary>
        private double distTolleranzaReciproca;

        /// <summary>
        /// Quote tollarenza reciproca
        /// </summary>
        private double quoteTolleranzaReciproca;

        /// <summary>
        /// Tolleranza chiusura lineare
        /// </summary>
        private double lineareTolleranzaChiusura;

        /// <summary>
        /// Tolleranza chiusura della quota
        /// </summary>
        private double quoteTolleranzaChiusura;

        /// <summary>
        /// Tolleranza chiusura angolare
        /// </summary>
        private double angolazioneTolleranzaChiusura;

        //Riga 4

        /// <summary>
        /// Punti (3 o 4)
        /// </summary>
        private int punti;

        /// <summary>
        /// Quita della prima stazione di rilievo
        /// </summary>
        private double quotaPrimaStazioneRil;

        /// <summary>
        /// Collezione delle polligonali presenti nel file myt
        /// </summary>
        private List<List<string>> poligonale;

        /// <summary>
        /// Lista con tutti i campi della tabella splittata
        /// </summary>
        private MytRows rows;

        /// <summary>
        /// Punta di riferimento, inizio rilievo
        /// </summary>
        private string[] puntoNoto1;

        /// <summary>
        /// Punto di riferimento, chiusura rilievo
        /// </summary>
        private string[] puntoNoto2;

        /// <summary>
        /// Collezione dei punti fissi nel myt
        /// </summary>
        private List<PuntiFissi> pFissi;

        /// <summary>
        /// Informazioni sul oprimaStazion e angoloIni
        /// </summary>
        private Orientamento orien;

        /// <summary>
        /// Commenti del myt, ognuno con il testo e la riga di appartenenza
        /// </summary>
        private List<List<string>> commenti;

        /// <summary>
        /// Il campo firma contiene "NEWMYT"
        /// </summary>
        private string firma;



        #endregion Campi

        #region Costruttori

        /// <summary>
        /// Inizalizza un nuovo myt
        /// </summary>
        public Myt()
        {
            // All collections start empty, not null, so the parser and the writer can call Add and
            // Count on them without a null check.
            rows = new MytRows();
            pFissi = new List<PuntiFissi>();
            orien = new Orientamento();
            poligonale = new List<List<string>>();
            commenti = new();
        }

        #endregion



        #region Propietà

        /// <summary>
        /// Titolo del myt
        /// </summary>
        public string Titolo
        {
            get
            {
                // No check is done here: the writer emits whatever is stored after "TITOL" and a
                // tab, and null gives an empty title.
                return titolo;
            }

            set
            {
                titolo = value;
            }
        }

        /// <summary>
        /// Distanza tolleranza reciproca
        /// </summary>
        public double DistTolleranzaReciproca
        {
            get
            {
                return distTolleranzaReciproca;
            }

            set
            {
                // Zero is rejected too, so every tolerance must be strictly positive; a parsed
                // "0.000" makes the load fail.
                if (value <= 0)
                {
                    throw new InvalidMytException("La tolleranza non può essere negativa!");
                }

                distTolleranzaReciproca = value;
            }
        }

        /// <summary>
        /// Quote tollarenza reciproca
        /// </summary>
        public double QuoteTolleranzaReciproca
        {
            get
            {
                return quoteTolleranzaReciproca;
            }

            set
            {
                if (value <= 0)
                {
                    throw new InvalidMytException("La tolleranza non può essere negativa!");
                }

                quoteTolleranzaReciproca = value;
            }
        }

        /// <summary>
        /// Tolleranza chiusura lineare
        /// </summary>
        public double LineareTolleranzaChiusura
        {
            get
            {
                return lineareTolleranzaChiusura;
            }

            set
            {
                if (value <= 0)
                {
                    throw new InvalidMytException("La tolleranza non può essere negativa!");
                }

                lineareTolleranzaChiusura = value;
            }
        }

        /// <summary>
        /// Tolleranza chiusura della quota
        /// </summary>
        public double QuoteTolleranzaChiusura
        {
            get
            {
                return quoteTolleranzaChiusura;
            }

            set
            {
                if (value <= 0)
                {
                    throw new InvalidMytException("La tolleranza non può essere negativa!");
                }

                quoteTolleranzaChiusura = value;
            }
        }

        /// <summary>
        /// Tolleranza chiusura angolare
        /// </summary>
        public double AngolazioneTolleranzaChiusura
        {
            get
            {
                return angolazioneTolleranzaChiusura;
            }

            set
            {
                if (value <= 0)
                {
                    throw new InvalidMytException("La tolleranza non può essere negativa!");
                }

                angolazioneTolleranzaChiusura = value;
            }
        }

        /// <summary>
        /// Punti (3 o 4)
        /// </summary>
        public int Punti
        {
            get
            {
                return punti;
            }

            set
            {
                // The parser accepts only 3 or 4 here, but this setter checks nothing; the writer
                // treats every value other than 3 as 4.
                punti = value;
            }
        }

        /// <summary>
        /// Quota della prima stazione di rilievo
        /// </summary>
        public double QuotaPrimaStazioneRil
        {
            get
            {
                return quotaPrimaStazioneRil;
            }

            set
            {
                // This value is never written by WriteToFile, so it is not kept across a save and
                // reload.
                quotaPrimaStazioneRil = value;
            }
        }

        /// <summary>
        /// Collezione delle polligonali presenti nel file myt
        /// </summary>
        public List<List<string>> Poligonale
        {
            get
            {
                return poligonale;
            }

            set
            {
                // Replacing the list here skips the station check that AggiornaPoligonali does;
                // WriteToFile still rejects unknown stations at save time.
                poligonale = value;
            }
        }

        /// <summary>
        /// Collezione dei punti fissi nel myt
        /// </summary>
        public List<PuntiFissi> PFissi
        {
            get
            {
                return pFissi;
            }

            set
            {
                pFissi = value;
            }
        }

        /// <summary>
        /// Lista con tutti i campi della tabella splittata
        /// </summary>
        public MytRows Rows
        {
            get
            {
                return rows;
            }

            set
            {
                rows = value;
            }
        }

        /// <summary>
        /// Punta di riferimento, inizio rilievo
        /// </summary>
        public string[] PuntoNoto1
        {
            get
            {
                return puntoNoto1;
            }

            set
            {
                puntoNoto1 = value;
            }
        }

        /// <summary>
        /// Punto di riferimento, chiusura rilievo
        /// </summary>
        public string[] PuntoNoto2
        {
            get
            {
                return puntoNoto2;
            }

            set
            {
                puntoNoto2 = value;
            }
        }

        /// <summary>
        /// Informazioni sul oprimaStazion e angoloIni
        /// </summary>
        public Orientamento Orien
        {
            get
            {
                return orien;
            }

            set
            {
                orien = value;
            }
        }
        /// <summary>
        /// Commenti del myt, ognuno con il testo e la riga di appartenenza
        /// </summary>
        public List<List<string>> Commenti
        {
            get
            {
                // Each entry is [text, line number as string]; the line number counts from the top
                // of the file, with the header at lines 0 to 4.
                return commenti;
            }

            set
            {
                commenti = value;
            }
        }

        /// <summary>
        /// Il campo firma contiene "NEWMYT"
        /// </summary>
        public string Firma
        {
            get
            {
                return firma;
            }

            set
            {
                firma = value;
            }
        }

        #endregion Propietà


        #region Metodi
        /// <summary>
        /// Cosa fa    (Specifica il corretto posizionamento dei commenti nei file myt dopo la rimozione di indici specifici.)
        /// Parametri  (indiciDaEliminare (Lista di indici da rimuovere), righeRimosse (Numero di righe rimosse fino a questo momento))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="indiciDaEliminare"></param>
        /// <param name="righeRimosse"></param>
        public void SpostaCommenti(List<int> indiciDaEliminare, int righeRimosse)
        {
            // Every comment at or after line indice + 5 is shifted by righeRimosse once per index
            // in the list. With two indices, a comment past both moves back 2 * righeRimosse
            // lines.
            foreach (int indice in indiciDaEliminare)
            {
                foreach (List<string> commento in Commenti)
                {
                    // int.Parse throws if a comment entry does not hold a numeric line in position
                    // 1.
                    int i = int.Parse(commento[1]);

                    // The + 5 turns a row index into a file line, because the measurement table
                    // starts after the five header lines.
                    if (i >= indice + 5)
                    {
                        i -= righeRimosse;
                        commento[1] = i.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Cosa fa    (Aggiorna le informazioni di orientamento (punto e angolo))
        /// Parametri  (punto (Punto di riferimento), ang (Valore dell'angolo en grado)) 
        /// Implementaz(-)
        /// </summary>
        /// <param name="primaStaz"></param>
        /// <param name="corrAng"></param>
        /// <exception cref="InvalidMytException"></exception>
        public void AggiornaOrien(string primaStaz, double corrAng)
        {
            // The orientation point must be an existing station; the angle is stored without any
            // range check.
            if (rows.StazionePresente(primaStaz))
            {
                orien.Punto = primaStaz;
                orien.Ang = corrAng;
            }
            else
            {
                throw new InvalidMytException("La stazione inserita non esiste!");
            }
        }

        /// <summary>
        /// Cosa fa    (Aggiorna le poligonali per il file myt)
        /// Parametri  (poligMatrix (La matrice di poligonali da aggiornare))
        /// Implementaz(-)
        /// </summary>
        /// <param name="poligMatrix"></param>
        /// <exception cref="InvalidMytException"></exception>
        public void AggiornaPoligonali(List<List<string>> poligMatrix)
        {
            // Every station is checked before anything is assigned, so a bad matrix leaves the
            // current polygons unchanged.
            foreach (List<string> pol in poligMatrix)
            {
                foreach (string stazione in pol)
                {
                    if (!rows.StazionePresente(stazione))
                    {
                        throw new InvalidMytException("E' stata inserita una stazione non esistente!");
                    }
                }
            }

            poligonale = poligMatrix;
        }

        /// <summary>
        /// Cosa fa    (Aggiorna le tolleranze del file myt)
        /// Parametri  (distTolleranzaReciproca (Valore di tolleranza); quoteTolleranzaReciproca (Valore di tolleranza); 
        /// lineareTolleranzaChiusura (Valore di tolleranza); quoteTolleranzaChiusura (Valore di tolleranza); 
        /// angolazioneTolleranzaChiusura (Valore di tolleranza)) 
        /// Implementaz(-)
        /// </summary>
        /// <param name="distTolleranzaReciproca"></param>
        /// <param name="quoteTolleranzaReciproca"></param>
        /// <param name="lineareTolleranzaChiusura"></param>
        /// <param name="quoteTolleranzaChiusura"></param>
        /// <param name="angolazioneTolleranzaChiusura"></param>
        public void AggiornaTolleranze(double distTolleranzaReciproca, double quoteTolleranzaReciproca,
                                       double lineareTolleranzaChiusura,
                                       double quoteTolleranzaChiusura, double angolazioneTolleranzaChiusura)
        {
            DistTolleranzaReciproca = distTolleranzaReciproca;
            // Each setter validates in turn, so a bad value in a later argument throws after the
            // earlier tolerances have already been changed.
            QuoteTolleranzaReciproca = quoteTolleranzaReciproca;
            LineareTolleranzaChiusura = lineareTolleranzaChiusura;
            QuoteTolleranzaChiusura = quoteTolleranzaChiusura;
            AngolazioneTolleranzaChiusura = angolazioneTolleranzaChiusura;
        }

        /// <summary>
        /// Cosa fa    (Scrive le informazioni del myt in un file nello specificato percorso)
        /// Parametri  (path (Percorso dove salvare il file myt))
        /// Implementaz(-)
        /// </summary>
        /// <param name="path"></param>
        public void WriteToFile(string path)
        {
            // The text is built in memory, with dot decimals whatever the machine's locale, and
            // written to the file only after every check below has passed, so a failed check
            // leaves the existing file as it was.
            StringWriter streamW = new (CultureInfo.InvariantCulture);
            //Controllo che tutte le stazioni abbiano riferimenti
            foreach (MytRow row in Rows)
            {

                // Every station except the first one must also appear as a measured point
                // somewhere in the table.
                if (!IsStazionePrima(row.Stazione) && !PuntoPresente(row.Stazione))
                {
                    throw new MeditException("Una o più stazioni non hanno riferimenti!");
                }
            }

            try
            {
                streamW.WriteLine("NEWMYT");    //Riga 0
                streamW.WriteLine("TITOL\t" + titolo);  //Riga 1
                                                        //Riga 2
                streamW.WriteLine("TOLLE\t{0,14:N3}{1,14:N3}", distTolleranzaReciproca, quoteTolleranzaReciproca);
                //Riga 3
                streamW.WriteLine("TOLLT\t{0,14:N3}{1,14:N3}{2,14:N3}", lineareTolleranzaChiusura,
                                  quoteTolleranzaChiusura, angolazioneTolleranzaChiusura);
                //Riga 4
                streamW.WriteLine("PUNTI\t" + punti.ToString());
                //Scrivo tutte le righ della tabella
                int currentLine = 5;
                // Comments are written back at their stored line numbers: before each row, every
                // comment whose number equals the current output line is emitted first.
                foreach (MytRow row in Rows)
                {
                    while (CommentoPresente(currentLine))
                    {
                        string commento = RowCommento(currentLine);
                        streamW.WriteLine(commento);
                        currentLine++;
                    }

                    // The column order written here is station, point, code, H, azimuth, zenith,
                    // distance, prism. The parser reads fields 3 to 7 in that same order.
                    streamW.Write("{0, -8}", row.Stazione);
                    streamW.Write("{0, -8}", row.Punto);
                    streamW.Write("{0, -8}", row.Codice);
                    streamW.Write("{0,14:N3}", row.HStrumento);
                    streamW.Write("{0,10:N4}", row.Azimut);
                    streamW.Write("{0,10:N4}", row.Zenit);

                    // With 3 points the slope distance is saved, otherwise the horizontal one;
                    // this matches the column the parser reads back into the constructor's last
                    // argument.
                    if (punti == 3)
                    {
                        streamW.Write("{0,10:N3}", row.DistInclinata);
                    }
                    else
                    {
                        streamW.Write("{0,10:N3}", row.DistOriz);
                    }

                    // Numbers use N3/N4 with the invariant culture: a comma groups thousands and
                    // a dot marks decimals, as the parser reads them.
                    streamW.WriteLine("{0,10:N3}", row.HPrisma);//prisma
                    currentLine++;
                }

                // Comments after the last row are written before FINE, and those that follow FINE
                // right after it, each at its stored line number.
                while (CommentoPresente(currentLine))
                {
                    streamW.WriteLine(RowCommento(currentLine));
                    currentLine++;
                }

                streamW.WriteLine("FINE"); //Campo fine misura
                currentLine++;

                while (CommentoPresente(currentLine))
                {
                    streamW.WriteLine(RowCommento(currentLine));
                    currentLine++;
                }

                //Scrivo orientamento
                if (orien.Punto != null)
                {
                    // ORIEN is written only once an orientation point has been set, because the
                    // default Orientamento has a null point.
                    streamW.WriteLine("ORIEN\t{0, -8}{1,14:N4}", orien.Punto, orien.Ang);
                }


                    foreach (PuntiFissi p in PFissi)
                    {
                        streamW.Write("PFISS\t{0, -8}{1,14:N3} {2,14:N3} {3,14:N3}", p.Nome, p.X, p.Y, p.Z);
                        streamW.WriteLine();
                    }

                    //Scrivo poligonali se sono state inserite
                    if (poligonale.Count == 0)
                    {
                        throw new MeditException("Impossibile salvare, inserire le poligonali.");
                    }

                    foreach (MytRow row in Rows)
                    {
                        if (!PresenteInPolig(row.Stazione))
                        {
                            throw new MeditException("La stazione " + row.Stazione + " non appartiene a nessuna poligonale.");
                        }
                    }

                    // An empty polygon gets no POLIG header, but its blank line is still written.
                    foreach (List<string> pol in poligonale)
                    {
                        if (pol.Count > 0)
                        {
                            streamW.WriteLine("POLIG");
                        }

                        foreach (string stazione in pol)
                        {
                            if (rows.StazionePresente(stazione))
                            {
                                streamW.Write("{0, -8}", stazione);
                            }
                            else
                            {
                                throw new MeditException("La sezione poligonali presenta una stazione inesistente.");
                            }
                        }

                        streamW.WriteLine();
                    }

                    //Scrivo punti noti se sono stati inseriti
                    if (puntoNoto1 != null)
                    {
                        streamW.Write("PNOTO\t");

                        foreach (string piNoto in puntoNoto1)
                        {
                            streamW.Write(piNoto + "\t");
                        }

                        streamW.WriteLine();
                    }

                    if (puntoNoto2 != null)
                    {
                        streamW.Write("PNOTO\t");

                        foreach (string piNoto in puntoNoto2)
                        {
                            streamW.Write(piNoto + "\t");
                        }

                        streamW.WriteLine();
                    }

                    // The closing FINE ends the section that ParseBottom loops over when reading.
                    streamW.WriteLine("FINE");

                    File.WriteAllText(path, streamW.ToString());
                    streamW.Close();
            }
            catch (ArgumentNullException)
            {
                throw new MeditException("Impossibile salvare il file, mancano dei campi.");
            }
            catch (NullReferenceException)
            {
                throw new MeditException("Impossibile salvare, il fle non è completo.");
            }
            catch (IOException)
            {
                throw new MeditException("Impossibile salvare, il file è in uso.");
            }
            finally
            {
                // Close is also called on the success path; calling it twice on a StringWriter is
                // harmless.
                streamW.Close();
            }
        }

        /// <summary>
        /// Controllo se alla riga indicata è presente un commento.
        /// </summary>
        /// <param name="currentRow">E' la riga del myt che indica il commento.</param>
        /// <returns>Ritorna vero se il commento è presente, falso se non</returns>
        private bool CommentoPresente(int currentRow)
        {
            // Line numbers are compared as strings, so a stored "05" does not match line 5.
            foreach (List<string> lista in commenti)
            {
                if (lista[1] == currentRow.ToString())
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Metodo per controllare la riga indicata se ha un commento associato.
        /// </summary>
        /// <param name="currentLine">E' la riga del myt dove si potrebbe trovare un commento.</param>
        /// <returns>Ritorna la stringa del commento se esiste un commento per la riga indicata.</returns>
        public string RowCommento(int currentLine)
        {
            foreach (List<string> lista in commenti)
            {
                if (lista[1] == currentLine.ToString())
                {
                    return lista[0];
                }
            }
            // An empty string is returned when there is no comment, so the caller cannot tell "no
            // comment" from an empty comment.
            return "";
        }


        /// <summary>
        /// Controlla se la stazione è presente in una poligonale
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        private bool PresenteInPolig(string station)
        {
            foreach (List<string> pl in poligonale)
            {
                foreach (string stazione in pl)
                {
                    if (stazione == station)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Controllo se nella colonna punti esiste il punto, utilizzato per salvare il myt e per controllare stazioni orientate che non esistono
        /// </summary>
        /// <param name="punto"></param>
        /// <returns></returns>
        private bool PuntoPresente(string punto)
        {
            foreach (MytRow p in Rows)
            {
                if (p.Punto == punto)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Controlla se la stazione passata è la stazione iniziale del rilievo
        /// </summary>
        /// <param name="stazione"></param>
        /// <returns></returns>
        private bool IsStazionePrima(string stazione)
        {
            // Throws ArgumentOutOfRangeException when there are no rows; that exception is not
            // caught by WriteToFile's handlers.
            return Rows[0].Stazione == stazione;
        }




        #endregion Metodi
    }
}
