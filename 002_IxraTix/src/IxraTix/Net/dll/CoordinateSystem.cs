/*
 * Holds one coordinate-system entry of a LandXML document for XmlSerializer. Eight string
 * properties map to XML attributes with the same names, as written, including their lower-case
 * first letters. Ellipsoid, Projection and GeoidModel gather child elements of those names into
 * arrays.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    /// <summary>
    /// Classe che rappresenta un sistema di coordinate
    /// </summary>
    public class CoordinateSystem
    {
        #region Propietà
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            // Attribute text is stored as a raw string with no parsing or checking. An attribute
            // missing from the input leaves the property null, and a null property is left out
            // when the object is serialized.
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string residualDistributionKind
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string horizontalDatum
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verticalDatum
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ellipsoidName
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string projectedCoordinateSystemName
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fileLocation
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ellipsoid")]
        public Ellipsoid[] Ellipsoid
        {
            // With XmlElement and no array wrapper, each Ellipsoid element sits directly inside
            // CoordinateSystem, and repeated elements become array items in document order.
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Projection")]
        public Projection[] Projection
        {
            // Projection and GeoidModel use the same flat mapping as Ellipsoid, with one array
            // item per child element of that name.
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GeoidModel")]
        public GeoidModel[] GeoidModel
        {
            get;
            set;
        }

        #endregion Propietà
    }
}
