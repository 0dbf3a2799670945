/*
 * Connection and network attributes for one position, all held as strings with no parsing.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class RTKInfo
    {
        [XmlAttribute]
        public string referenceRef { get; set; }

        [XmlAttribute]
        public string networkSolution { get; set; }

        [XmlAttribute]
        public string networkType { get; set; }

        [XmlAttribute]
        public string dataFormat { get; set; }

        /// <summary>
        /// Port and the two counts are strings too, so callers must parse a port number and check
        /// its range before use.
        /// </summary>
        [XmlAttribute]
        public string ipAddress { get; set; }

        [XmlAttribute]
        public string port { get; set; }

        [XmlAttribute]
        public string mountpoint { get; set; }

        /// <summary>
        /// insideRTKNetwork and networkSolution are strings, not bools; XmlSerializer stores
        /// whatever text appears.
        /// </summary>
        [XmlAttribute]
        public string insideRTKNetwork { get; set; }

        [XmlAttribute]
        public string GPUID { get; set; }

        [XmlAttribute]
        public string numRefStationUsed { get; set; }

        [XmlAttribute]
        public string numRTKPositionUsed { get; set; }

    }
}
