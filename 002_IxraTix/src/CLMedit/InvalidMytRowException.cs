namespace CLMedit
{
    /// <summary>
    /// Eccezione sollevata quando una riga di misura del myt non è valida
    /// </summary>
    public class InvalidMytRowException : MeditException
    {
        /// <summary>
        /// Inizializza una nuova eccezione con il messaggio indicato
        /// </summary>
        /// <param name="message">Messaggio dell'errore</param>
        public InvalidMytRowException(string message) : base(message)
        {
        }
    }
}
