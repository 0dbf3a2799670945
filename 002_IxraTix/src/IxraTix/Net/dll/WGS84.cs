/*
 * Holds Cartesian and Geodetic forms as repeated children; Grid is only available in Local.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class WGS84
    {
        [XmlElement]
        public Cartesian[] Cartesian { get; set; }

        [XmlElement]
        public Geodetic[] Geodetic { get; set; }

    }
}
