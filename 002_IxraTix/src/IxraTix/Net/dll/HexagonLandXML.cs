/*
 * Root of the serialized tree, with namespace-related attributes plus repeated coordinate systems,
 * points and surveys.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class HexagonLandXML
    {
        [XmlAttribute]
        public string xmlns { get; set; }

        [XmlAttribute]
        public string schemaLocation { get; set; }

        [XmlAttribute]
        public string landxml { get; set; }

        /// <summary>
        /// Each item in these arrays becomes one child element with no wrapper, so points and
        /// surveys appear directly under the root.
        /// </summary>
        [XmlElement]
        public CoordinateSystem[] CoordinateSystem { get; set; }

        [XmlElement]
        public Point[] Point { get; set; }

        [XmlElement]
        public Survey[] Survey { get; set; }

    }
}
