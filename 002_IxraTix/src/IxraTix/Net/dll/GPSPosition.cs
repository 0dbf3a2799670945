/*
 * Describes one position with its WGS coordinates as text and five repeated child collections.
 * XmlSerializer fills each array only when matching children exist and otherwise leaves it null.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSPosition
    {
        /// <summary>
        /// pntRef and targetPntRef are plain strings; nothing here checks that they refer to an
        /// existing point.
        /// </summary>
        [XmlAttribute]
        public string pntRef { get; set; }

        [XmlAttribute]
        public string targetPntRef { get; set; }

        [XmlAttribute]
        public string wgsLatitude { get; set; }

        [XmlAttribute]
        public string wgsLongitude { get; set; }

        [XmlAttribute]
        public string wgsHeight { get; set; }

        [XmlElement]
        public TargetPoint[] TargetPoint { get; set; }

        [XmlElement]
        public GPSQCInfoLevel2[] GPSQCInfoLevel2 { get; set; }

        [XmlElement]
        public GPSQuality[] GPSQuality { get; set; }

        [XmlElement]
        public SatelliteInfo[] SatelliteInfo { get; set; }

        [XmlElement]
        public RTKInfo[] RTKInfo { get; set; }

    }
}
