/*
 * Links two setups by their ids and stores dX, dY and dZ as strings, plus repeated target points.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSVector
    {
        /// <summary>
        /// setupID_A and setupID_B hold GPSSetup id values; nothing here verifies that either
        /// matches a setup.
        /// </summary>
        [XmlAttribute]
        public string setupID_A { get; set; }

        [XmlAttribute]
        public string setupID_B { get; set; }

        [XmlAttribute]
        public string dX { get; set; }

        [XmlAttribute]
        public string dY { get; set; }

        [XmlAttribute]
        public string dZ { get; set; }

        [XmlElement]
        public TargetPoint[] TargetPoint { get; set; }

    }
}
