/*
 * Wraps zero or more receiver details, each serialized as a repeated child element.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Equipment
    {
        [XmlElement]
        public GPSReceiverDetails[] GPSReceiverDetails { get; set; }

    }
}
