namespace IxraTix.Net.dll
{
    /// <summary>
    /// Plan settings; X0 and Y0 default to 0, so an unset origin sits at the coordinate origin.
    /// </summary>
    public class ParametriPlanimetria
    {
        /// <summary>
        /// Coordinata X del punto di orgine
        /// </summary>
        public double X0 { get; set; } = 0.0;
        /// <summary>
        /// Coordinata Y del punto di orgine
        /// </summary>
        public double Y0 { get; set; } = 0.0;
        /// <summary>
        /// Fattore di scala della planimetria
        /// </summary>
        public double scala { get; set; }
        /// <summary>
        /// Holds no default, so it starts at 0 until set.
        /// </summary>
        public int geometria { get; set; }
        /// <summary>
        /// udm del valore del parametro
        /// </summary>
        public string udmAngDirezione { get; set; } = null;
        /// <summary>
        /// Angolo direzione nell'udm assegnata al parametro
        /// </summary>
        public double angoloDirezioneOrig { get; set; } = 0.0;
        /// <summary>
        /// Angolo direzione in radianti
        /// </summary>
        public double angoloDirezione { get; set; } = 0.0;
        /// <summary>
        /// Left at 0 until set; angDir and angBase also default to 0.
        /// </summary>
        public int aUnits { get; set; }
        public int angDir { get; set; } = 0;
        public double angBase { get; set; } = 0.0;
    }
}
