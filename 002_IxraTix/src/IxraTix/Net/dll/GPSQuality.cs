/*
 * Five attribute strings, one per property; a missing attribute deserializes as null, so callers
 * must check each one before parsing.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSQuality
    {
        [XmlAttribute]
        public string HDOP { get; set; }

        [XmlAttribute]
        public string GDOP { get; set; }

        [XmlAttribute]
        public string PDOP { get; set; }

        [XmlAttribute]
        public string VDOP { get; set; }

        [XmlAttribute]
        public string TDOP { get; set; }

    }
}
