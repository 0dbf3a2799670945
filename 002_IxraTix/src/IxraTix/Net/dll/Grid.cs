/*
 * Grid position with e, n and two heights, all attribute strings that share the hghtE and hghthO
 * names used by Geodetic.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Grid
    {
        [XmlAttribute]
        public string e { get; set; }

        [XmlAttribute]
        public string n { get; set; }

        [XmlAttribute]
        public string hghtE { get; set; }

        [XmlAttribute]
        public string hghthO { get; set; }

    }
}
