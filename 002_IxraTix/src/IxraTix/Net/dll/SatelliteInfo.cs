/*
 * Tracked and used satellite counts for each constellation, as six attribute strings. Nothing here
 * checks that a used count stays within its tracked count.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class SatelliteInfo
    {
        [XmlAttribute]
        public string GPSSatTracked { get; set; }

        [XmlAttribute]
        public string GPSSatUsed { get; set; }

        [XmlAttribute]
        public string GALILEOSatTracked { get; set; }

        [XmlAttribute]
        public string GALILEOSatUsed { get; set; }

        [XmlAttribute]
        public string GLONASSSatTracked { get; set; }

        [XmlAttribute]
        public string GLONASSSatUsed { get; set; }

    }
}
