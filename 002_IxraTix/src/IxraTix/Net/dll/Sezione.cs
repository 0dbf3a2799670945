namespace IxraTix.Net.dll
{
    /// <summary>
    /// One surveyed point of a cross-section; angles and distance default to 0.
    /// </summary>
    public class Sezione
    {
        /// <summary>
        /// Nome del punto rilevato
        /// </summary>
        public string? nomePtRil { get; set; } = null;
        /// <summary>
        /// Nome della sezione
        /// </summary>
        public string? nome { get; set; } = null;
        /// <summary>
        /// Descrizione
        /// </summary>
        public string? descrizione { get; set; } = null;
        /// <summary>
        /// Azimut
        /// </summary>
        public double azimut { get; set; } = 0.0;
        /// <summary>
        /// Angolo zenitale
        /// </summary>
        public double zenit { get; set; } = 0.0;
        /// <summary>
        /// Distanza
        /// </summary>
        public double distanza { get; set; } = 0.0;
        /// <summary>
        /// Distanza del punto da calcolare
        /// </summary>
        public string? distanzaCalc { get; set; } = null;
        /// <summary>
        /// Carries its own zenith unit, separate from the udmZenit values in the profile and
        /// section settings.
        /// </summary>
        public string? udmZenit { get; set; } = null;
    }
}
