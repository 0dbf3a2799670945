/*
 * Identifies a receiver by id and descriptive strings; GPSSetup refers to it through its
 * GPSReceiverDetailsID string, which nothing here checks.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSReceiverDetails
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string manufacturer { get; set; }

        [XmlAttribute]
        public string model { get; set; }

        [XmlAttribute]
        public string serialNumber { get; set; }

    }
}
