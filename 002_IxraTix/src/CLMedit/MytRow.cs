using System;

namespace CLMedit
{
    /// <summary>
    /// Rappresenta una riga di misura di un myt
    /// </summary>
    public class MytRow
    {
        #region Campi

        /// <summary>
        /// Nome della stazione di riferimento
        /// </summary>
        protected string stazione;

        /// <summary>
        /// Punto rilevato dalla stazione
        /// </summary>
        protected string punto;

        /// <summary>
        /// Codice di riferimento del punto
        /// </summary>
        protected string codice;

        /// <summary>
        /// Altezza dello strumento nella stazione di riferimento
        /// </summary>
        protected double hStrumento;

        /// <summary>
        /// Altezza del prisma nel punto
        /// </summary>
        protected double hPrisma;

        /// <summary>
        /// Misura dell'angolo zenitale dello strumento della stazione verso il punto
        /// </summary>
        protected double zenit;

        /// <summary>
        /// Misura dell'angolo azimutale dello strumento della stazione verso il punto
        /// </summary>
        protected double azimut;

        /// <summary>
        /// Distanza obliqua tra la stazione e il punto
        /// </summary>
        protected double distInclinata;

        /// <summary>
        /// Distanza orizzontale tra stazione e punto
        /// </summary>
        protected double distOriz;

        /// <summary>
        /// Dislivello tra stazione e punto
        /// </summary>
        protected double dislivello;

        /// <summary>
        /// Intestazione della riga
        /// </summary>
        protected string[] intestazione = { "Stazione", "Punto", "Codice", "H. Strum.", "H. Pisma", "Azimut", "Zenit", "D. Inclin.", "D. Orriz.", "Dislivello" };

        #endregion Campi

        /// <summary>
        /// Inizializza una riga vuota
        /// </summary>
        public MytRow()
        {
        }

        #region Costruttori

        /// <summary>
        /// Inizializza una nuova riga di misura
        /// </summary>
        /// <param name="punti">Numero di punti del rilievo (3 o 4)</param>
        /// <param name="stazione">Nome della stazione</param>
        /// <param name="punto">Nome del punto rilevato</param>
        /// <param name="codice">Codice del punto</param>
        /// <param name="hStrumento">Altezza dell'antenna ottica</param>
        /// <param name="hPrisma">Altezza del prisma</param>
        /// <param name="zenit">Valore dell'angolo zenitale</param>
        /// <param name="azimut">Valore dell'angolo azimutale</param>
        /// <param name="distInclinata">Distanza obliqua</param>
        public MytRow(int punti, string stazione, string punto, string codice, double hStrumento, double hPrisma,
                      double zenit, double azimut, double distInclinata)
        {
            // A station cannot measure itself; this is checked before any field is set, on the
            // upper-case names that the setters store.
            if (stazione.ToUpper() == punto.ToUpper())
            {
                throw new InvalidMytRowException("Il punto '" + punto + "' è uguale alla stazione '" + stazione + "'!");
            }
            else
            {
                Stazione = stazione;
            }

            Punto = punto;
            Codice = codice;
                HStrumento = hStrumento;
                HPrisma = hPrisma;
                Zenit = zenit;
                Azimut = azimut;

                // The angles are in gon (400 per full circle): 100 gon gives π/2 rad and a
                // horizontal sight.
                double zenitRad = (Zenit / 200) * Math.PI;

                if (punti == 3)
                {
                    DistInclinata = distInclinata;
                    // Slope input: horizontal distance = D·sin z. Example: D = 10, z = 50 gon
                    // gives about 7.071.
                    DistOriz = DistInclinata * Math.Sin(zenitRad);
                }
                else
                {
                    DistOriz = distInclinata;
                    // Horizontal input: the slope distance is worked out back from it; at z = 0 or
                    // 200 gon sin is 0 and the result is infinite.
                    DistInclinata = DistOriz / Math.Sin(zenitRad);
                }

                // Height difference = Do·cot z + H. strumento − H. prisma. Example: Do = 10, z =
                // 100 gives 0 + 1.5 − 1.7 = −0.2.
                Dislivello = DistOriz * (1 / Math.Tan(zenitRad)) + HStrumento - HPrisma;
        }

        #endregion

        #region Propietà

        /// <summary>
        /// Intestazione della riga
        /// </summary>
        public string[] Intestazione
        {
            get
            {
                return intestazione;
            }

            set
            {
                intestazione = value;
            }
        }

        /// <summary>
        /// Nome della stazione di riferimento
        /// </summary>
        public string Stazione
        {
            get
            {
                return stazione;
            }

            set
            {
                // Names are stored in upper case, so the lookups that compare with == do not
                // depend on case for stored values; ToUpper throws on null.
                stazione = value.ToUpper();
            }
        }

        /// <summary>
        /// Punto rilevato dalla stazione
        /// </summary>
        public string Punto
        {
            get
            {
                return punto;
            }

            set
            {
                punto = value.ToUpper();
            }
        }

        /// <summary>
        /// Codice di riferimento del punto
        /// </summary>
        public string Codice
        {
            get
            {
                return codice;
            }

            set
            {
                codice = value.ToUpper();
            }
        }

        /// <summary>
        /// Altezza dello strumento nella stazione di riferimento
        /// </summary>
        public double HStrumento
        {
            get
            {
                return hStrumento;
            }

            set
            {
                hStrumento = value;
            }
        }

        /// <summary>
        /// Altezza del prisma nel punto
        /// </summary>
        public double HPrisma
        {
            get
            {
                return hPrisma;
            }

            set
            {
                hPrisma = value;
            }
        }

        /// <summary>
        /// Misura dell'angolo zenitale dello strumento della stazione verso il punto
        /// </summary>
        public double Zenit
        {
            get
            {
                return zenit;
            }

            set
            {
                // Both ends are allowed, 0 and 400 inclusive.
                if (value < 0 || value > 400)
                {
                    throw new InvalidMytRowException("Lo zenit deve essere compreso tra 0 e 400!");
                }
                else
                {
                    zenit = value;
                }
            }
        }

        /// <summary>
        /// Misura dell'angolo azimutale dello strumento della stazione verso il punto
        /// </summary>
        public double Azimut
        {
            get
            {
                return azimut;
            }

            set
            {
                if (value < 0 || value > 400)
                {
                    throw new InvalidMytRowException("La azimut deve essere compresa tra 0 e 400!");
                }
                else
                {
                    azimut = value;
                }
            }
        }

        /// <summary>
        /// Distanza obliqua tra la stazione e il punto
        /// </summary>
        public double DistInclinata
        {
            get
            {
                return distInclinata;
            }

            set
            {
                distInclinata = value;
            }
        }

        /// <summary>
        /// Distanza orizzontale tra stazione e punto
        /// </summary>
        public double DistOriz
        {
            get
            {
                return distOriz;
            }

            set
            {
                distOriz = value;
            }
        }

        /// <summary>
        /// Dislivello tra stazione e punto
        /// </summary>
        public double Dislivello
        {
            get
            {
                return dislivello;
            }

            set
            {
                dislivello = value;
            }
        }

        #endregion Propietà
    }
}
