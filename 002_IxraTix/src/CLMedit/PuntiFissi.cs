namespace CLMedit
{
    /// <summary>
    /// Rappresenta un punto fisso accessorio
    /// </summary>
    public class PuntiFissi
    {
        #region Campi
        /// <summary>
        /// Nominativo del punto
        /// </summary>
        protected string nome;

        /// <summary>
        /// Posizione in asse x
        /// </summary>
        protected double x;

        /// <summary>
        /// Posizione in asse y
        /// </summary>
        protected double y;

        /// <summary>
        /// Posizione in asse z (quota)
        /// </summary>
        protected double z;
        #endregion Campi

        #region Propietà

        /// <summary>
        /// Nominativo del punto
        /// </summary>
        public string Nome
        {
            get
            {
                return nome;
            }

            set
            {
                // The name is kept as read, not put in upper case as MytRow names are.
                nome = value;
            }
        }

        /// <summary>
        /// Posizione in asse x
        /// </summary>
        public double X
        {
            get
            {
                return x;
            }

            set
            {
                // X, Y and Z are written with N3, so on save they are rounded to three decimals.
                x = value;
            }
        }

        /// <summary>
        /// Posizione in asse y
        /// </summary>
        public double Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Posizione in asse z (quota)
        /// </summary>
        public double Z
        {
            get
            {
                return z;
            }

            set
            {
                z = value;
            }
        }
        #endregion Propietà

    }
}
