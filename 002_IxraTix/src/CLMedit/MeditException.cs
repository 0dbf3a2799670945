using System;

namespace CLMedit
{
    /// <summary>
    /// Eccezione generica del programma
    /// </summary>
    public class MeditException : ApplicationException
    {
        /// <summary>
        /// Inizializza una nuova eccezione con il messaggio indicato
        /// </summary>
        /// <param name="message">Messaggio dell'errore</param>
        public MeditException(string message) : base(message)
        {
        }
    }
}
