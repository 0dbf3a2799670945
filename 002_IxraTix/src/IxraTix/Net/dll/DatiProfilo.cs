using System.Collections.Generic;

namespace IxraTix.Net.dll
{
    /// <summary>
    /// One reading from station da to point a, with azimuth, zenith angle, distance and code.
    /// </summary>
    public class DatiProfilo
    {
        /// <summary>
        /// Nome del punto di stazione
        /// </summary>
        public string? da { get; set; } = null;
        /// <summary>
        /// Nome del punto puntato
        /// </summary>
        public string? a { get; set; } = null;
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
        /// Codice del punto puntato
        /// </summary>
        public string? codPunto { get; set; } = null;
        /// <summary>
        /// Descrizione del punto puntato
        /// </summary>
        public string? descrizione { get; set; } = null;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool polare { get; set; } = false;
        /// <summary>
        /// Elenco delle sezioni intercettate dalla polare
        /// </summary>
        public List<Sezione>? sezione { get; set; } = null;
    }
}
