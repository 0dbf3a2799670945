namespace CLMedit
{
    /// <summary>
    /// Rappresenta l'orientamento del punto
    /// </summary>
    public class Orientamento
    {
        #region Campi

        /// <summary>
        /// Stazione di paranza dell'orientamento
        /// </summary>
        protected string punto;

        /// <summary>
        /// Angolo di orientamento in centesimi
        /// </summary>
        protected double ang;
        #endregion Campi

        #region Propietà

        /// <summary>
        /// Stazione di paranza dell'orientamento
        /// </summary>
        public string Punto
        {
            get
            {
                return punto;
            }

            set
            {
                // This is the station name that ORIEN writes; the default is null, and then no
                // ORIEN line is written.
                punto = value;
            }
        }

        /// <summary>
        /// Angolo di orientamento in centesimi
        /// </summary>
        public double Ang
        {
            get
            {
                return ang;
            }

            set
            {
                // The setter checks no range; the value is written with N4.
                ang = value;
            }
        }
        #endregion Propietà
    }
}
