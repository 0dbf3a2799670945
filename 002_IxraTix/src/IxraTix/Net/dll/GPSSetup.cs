/*
 * One setup with identifying strings, antenna height as text and repeated positions.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSSetup
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string manufacturer { get; set; }

        [XmlAttribute]
        public string stationName { get; set; }

        /// <summary>
        /// Holds the id of a GPSReceiverDetails entry as a string; callers resolve the link, not
        /// XmlSerializer.
        /// </summary>
        [XmlAttribute]
        public string GPSReceiverDetailsID { get; set; }

        [XmlAttribute]
        public string antennaHeight { get; set; }

        [XmlElement]
        public GPSPosition[] GPSPosition { get; set; }

    }
}
