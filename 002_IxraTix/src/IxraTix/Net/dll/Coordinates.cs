/*
 * Holds three coordinate-kind attributes and two lists of coordinate sets; XmlElement on each
 * array means repeated child elements with no wrapper.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Coordinates
    {
        [XmlAttribute]
        public string originalCoordSysKind { get; set; }

        [XmlAttribute]
        public string originalGeodeticDatumKind { get; set; }

        [XmlAttribute]
        public string originalHeightKind { get; set; }

        /// <summary>
        /// Input with no WGS84 children leaves this null rather than empty.
        /// </summary>
        [XmlElement]
        public WGS84[] WGS84 { get; set; }

        [XmlElement]
        public Local[] Local { get; set; }

    }
}
