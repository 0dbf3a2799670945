using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    /// <summary>
    /// Local coordinates in three optional forms, each a repeated child element; any form missing
    /// from the input deserializes as a null array.
    /// </summary>
    public class Local
    {
        [XmlElement]
        public Cartesian[] Cartesian { get; set; }

        [XmlElement]
        public Geodetic[] Geodetic { get; set; }

        [XmlElement]
        public Grid[] Grid { get; set; }

    }
}
