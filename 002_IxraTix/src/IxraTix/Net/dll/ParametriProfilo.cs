namespace IxraTix.Net.dll
{
    /// <summary>
    /// Parametri relativi al disegno del profilo
    /// </summary>
    public class ParametriProfilo
    {
        /// <summary>
        /// Quota di riferimento del punto A
        /// </summary>
        public double Z0 { get; set; } = 0.0;
        /// <summary>
        /// Fattore di ingrandimento orizzontale del profilo
        /// </summary>
        public double ScalaX { get; set; }
        /// <summary>
        /// Fattore di ingrandimento verticale del profilo
        /// </summary>
        public double ScalaY { get; set; }
        /// <summary>
        /// Se =1 la base del profilo è a sinistra, se =0 a destra
        /// </summary>
        public int inversioneRilievo { get; set; } = 0;
        /// <summary>
        /// Unità di misura privilegiata per l'azimut
        /// </summary>
        public string udmAzimut { get; set; } = null;
        /// <summary>
        /// Unità di misura privilegiata per lo zenit
        /// </summary>
        public string udmZenit { get; set; } = null;
        /// <summary>
        /// Unità di misura privilegiata per la distanza
        /// </summary>
        public string distanza { get; set; } = null;
        /// <summary>
        /// Stringa di intestazione delle tabelle di profilo/sezioni
        /// </summary>
        public string intestazione { get; set; } = null;
        /// <summary>
        /// Legenda delle colonne di profilo/sezioni
        /// </summary>
        public string legenda { get; set; } = null;
    }
}
