/*
 * Six projection parameters kept as attribute strings with no unit or format recorded, so callers
 * must parse and interpret falseE, falseN, lambda0, phi0, zoneWidth and scale0 themselves.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class TransverseMercatorProjection
    {
        [XmlAttribute]
        public string falseE { get; set; }

        [XmlAttribute]
        public string falseN { get; set; }

        [XmlAttribute]
        public string lambda0 { get; set; }

        [XmlAttribute]
        public string phi0 { get; set; }

        [XmlAttribute]
        public string zoneWidth { get; set; }

        [XmlAttribute]
        public string scale0 { get; set; }

    }
}
