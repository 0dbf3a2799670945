using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    /// <summary>
    /// Unità di misura del file LandXML
    /// </summary>
    public class Metric
    {    
        #region Propietà

        /// <summary>
        /// Unità di misura lineare
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string linearUnit
        {
            // All units are plain strings, and none of the values are checked when reading.
            get;
            set;
        }

        /// <summary>
        /// Unità di misura delle aree
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string areaUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Unità di misura dei volumi
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string volumeUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Unità di misura angolare
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string angularUnit
        {
            // MytRow angles are in gon; nothing here converts them.
            get;
            set;
        }

        /// <summary>
        /// Unità di misura angolare di latitudine e longitudine
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string latLongAngularUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Unità di misura della temperatura
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string temperatureUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Unità di misura della pressione
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pressureUnit
        {
            get;
            set;
        }

        #endregion Propietà
    }
}
