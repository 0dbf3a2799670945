using System.Collections.Generic;

namespace CLMedit
{
    /// <summary>
    /// Collezione delle righe di misura di un myt
    /// </summary>
    public class MytRows : List<MytRow>
    {
        /// <summary>
        /// Cosa fa    (Aggiunge un nuovo punto, specificando la posizione e la stazione)
        /// Parametri  (newRow (La nuova riga contenente i dati del punto), newRowPos (La posizione in cui aggiungere la riga)) 
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="newRow"></param>
        /// <param name="newRowPos"></param>
        public void AddPunto(MytRow newRow, int newRowPos)
        {
            // The same point may appear under different stations, but only once under each one.
            if (PuntoPresente(newRow.Punto, newRow.Stazione))
            {
                throw new InvalidMytRowException("Il punto '" + newRow.Punto + "' è già presente per la stazione '" + newRow.Stazione + "'!");
            }

            // Position 0, or any position at or past Count, appends at the end. The inner Count
            // branch can never run, because the outer test already requires newRowPos < Count.
            if (newRowPos < Count && newRowPos != 0)
            {
                if (newRowPos == Count)
                {
                    Insert(newRowPos + 1, newRow);
                }
                else
                {
                    Insert(newRowPos, newRow);
                }
            }
            else
            {
                Add(newRow);
            }
        }

        /// <summary>
        /// Cosa fa    (Rimuove una sequenza di righe date le posizioni, considerando anche il numero di righe già rimosse)
        /// Parametri  (indici (Elenco di posizioni), righeRimosse (numero di righe già rimosse))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="indici"></param>
        /// <param name="righeRimosse"></param>
        public void RimuoviIndici(List<int> indici, int righeRimosse)
        {
            foreach (int indice in indici)
            {
                // indici must be in ascending order: each removal moves the rows that follow back
                // by one, and righeRimosse makes up for that shift.
                RemoveAt(indice - righeRimosse);
                righeRimosse++;
            }
        }

        /// <summary>
        /// Cosa fa    (Aggiunge una nuova stazione, controlla se il punto esiste nelle battute precedenti)
        /// Parametri  (newRow (La nuova riga da aggiungere contenente i dati della stazione))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="newRow"></param>          
        public void AddStazione(MytRow newRow)
        {
            // A new station, if it is not the first row, must already have been measured as a
            // point by an earlier station.
            if (newRow.Punto == newRow.Stazione)
            {
                throw new InvalidMytRowException("Il punto '" + newRow.Punto + "' è uguale alla stazione '" + newRow.Stazione + "'!");
            }

            if (StazionePresente(newRow.Stazione))
            {
                throw new InvalidMytRowException("La stazione '" + newRow.Stazione + "' è già presente!");
            }

            if (Count > 0 && !StazionePresenteNeiPunti(newRow.Stazione))
            {
                throw new InvalidMytRowException($"La stazione {newRow.Stazione} non esiste nelle battute predenti");
            }

            if (Count > 0 && PuntoPresente(newRow.Punto, newRow.Stazione))
            {
                throw new InvalidMytRowException($"Il punto {newRow.Punto} per la stazione {newRow.Stazione} è già presente");
            }

            Add(newRow);
        }

        /// <summary>
        /// Controlla se nei punti la stazione nuova inserita è presente
        /// </summary>
        /// <param name="stazione"></param>
        /// <returns></returns>
        public bool StazionePresenteNeiPunti(string stazione)
        {
            foreach (MytRow row in this)
            {
                if (stazione == row.Punto)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cosa fa    (Restituisce la posizione della stazione da ricercare nella lista delle stazioni)
        /// Parametri  (stazione (nome della stazione da ricercare))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="stazione"></param>
        /// <returns></returns>
        public int StazionePresenteNeiPuntiPos(string stazione)
        {
            int count = 0;

            foreach (MytRow row in this)
            {
                if (stazione == row.Punto)
                {
                    return count;
                }

                count++;
            }

            // −1 means the name is not used as a point in any row.
            return -1;
        }

        /// <summary>
        /// Cosa fa    (Controlla se esiste romai il punto sul myt)
        /// Parametri  (punto (Il punto da verificare), stazione (La stazione che ha effettuato il rilievo))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="punto"></param>
        /// <param name="stazione"></param>
        /// <returns></returns>
        public bool PuntoPresente(string punto, string stazione)
        {
            foreach (MytRow row in this)
            {
                if (row.Punto == punto && row.Stazione == stazione)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cosa fa    (Restituisce la posizione del punto specificato e della stazione)
        /// Parametri  (punto (Il punto da verificare), stazione (La stazione interessata))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="punto"></param>
        /// <param name="stazione"></param>
        /// <returns></returns>
        public int PuntoPresentePos(string punto, string stazione)
        {
            int count = 0;

            foreach (MytRow row in this)
            {
                if (row.Punto == punto && row.Stazione == stazione)
                {
                    return count;
                }

                count++;
            }

            return -1;
        }

        /// <summary>
        /// Cosa fa    (Verifica se ancora la stazione è già presente sulla lista)
        /// Parametri  (stazione (Il nome da stazione da verificare))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="stazione"></param>
        /// <returns></returns>
        public bool StazionePresente(string stazione)
        {
            foreach (MytRow row in this)
            {
                if (stazione == row.Stazione)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cosa fa    (Cambia il codice della riga specificata)
        /// Parametri  (newCodice (Il nuovo codice da applicare), pos (La posizione della riga)) 
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="newCodice"></param>
        /// <param name="pos"></param>
        /// <exception cref="InvalidMytRowException"></exception>
        public void CambiaCodice(string newCodice, int pos)
        {
            if (string.IsNullOrEmpty(newCodice))
            {
                throw new InvalidMytRowException("Il codice non può essere vuoto!");
            }

            this[pos].Codice = newCodice;
        }

        /// <summary>
        /// Cosa fa    (Cambia l'intera riga con i nuovi dati del punto)
        /// Parametri  (row (La nuova riga da inserire), pos (La posizione in cui cambiare la riga)) 
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="pos"></param>
        public void CambiaRiga(MytRow row, int pos)
        {
            // Replaces the row as it is, with no checks for duplicates or self-reference.
            this[pos] = row;
        }

        /// <summary>
        /// Cosa fa    (Controlla se il punto specificato è presente il la lista stazioni)
        /// Parametri  (punto (Il punto da verificare))
        /// Implementaz(Tipo Interfaccia.)
        /// </summary>
        /// <param name="punto"></param>
        /// <returns></returns>
        public bool IsPuntoStazione(string punto)
        {
            foreach (MytRow row in this)
            {
                if (punto == row.Stazione)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
