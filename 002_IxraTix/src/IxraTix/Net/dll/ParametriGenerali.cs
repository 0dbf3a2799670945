namespace IxraTix.Net.dll
{
    /// <summary>
    /// Parametri Generali
    /// </summary>
    public class ParametriGenerali
    {
        /// <summary>
        /// Titolo
        /// </summary>
        public string titolo { get; set; } = null;
        /// <summary>
        /// Data
        /// </summary>
        public string data { get; set; } = null;
        /// <summary>
        /// Descrizione
        /// </summary>
        public string descrizione { get; set; } = null;
    }
}
