/*
 * Geodetic position as four attribute strings: lat, lon and the two heights hghtE and hghthO, all
 * left unparsed.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Geodetic
    {
        [XmlAttribute]
        public string lat { get; set; }

        [XmlAttribute]
        public string lon { get; set; }

        [XmlAttribute]
        public string hghtE { get; set; }

        [XmlAttribute]
        public string hghthO { get; set; }

    }
}
