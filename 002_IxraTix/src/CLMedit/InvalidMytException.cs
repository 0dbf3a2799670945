namespace CLMedit
{
    /// <summary>
    /// Eccezione sollevata quando i dati del myt non sono validi
    /// </summary>
    public class InvalidMytException : MeditException
    {
        /// <summary>
        /// Inizializza una nuova eccezione con il messaggio indicato
        /// </summary>
        /// <param name="message">Messaggio dell'errore</param>
        public InvalidMytException(string message) : base(message)
        {
        }
    }
}
