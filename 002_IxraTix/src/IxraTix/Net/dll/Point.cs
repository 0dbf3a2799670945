/*
 * One point with identifying attributes, followed by repeated coordinates, quality and code
 * children.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Point
    {
        [XmlAttribute]
        public string uniqueID { get; set; }

        /// <summary>
        /// The XML name class is a C# keyword, so the property is named Class and the attribute
        /// name is given explicitly.
        /// </summary>
        [XmlAttribute("class")]
        public string Class { get; set; }

        [XmlAttribute]
        public string subclass { get; set; }

        [XmlAttribute]
        public string averageUsage { get; set; }

        [XmlAttribute]
        public string applicationNumber { get; set; }

        [XmlElement]
        public Coordinates[] Coordinates { get; set; }

        [XmlElement]
        public PointQuality[] PointQuality { get; set; }

        [XmlElement]
        public PointCode[] PointCode { get; set; }

    }
}
