/*
 * Quality figures for a point, held as text: six Q terms and four scalar values.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class PointQuality
    {
        /// <summary>
        /// The Q terms follow the same xx to zz pattern as the covariance terms in GPSQCInfoLevel2,
        /// and all ten values are unparsed strings that deserialize as null when absent.
        /// </summary>
        [XmlAttribute]
        public string Qxx { get; set; }

        [XmlAttribute]
        public string Qxy { get; set; }

        [XmlAttribute]
        public string Qxz { get; set; }

        [XmlAttribute]
        public string Qyy { get; set; }

        [XmlAttribute]
        public string Qyz { get; set; }

        [XmlAttribute]
        public string Qzz { get; set; }

        [XmlAttribute]
        public string MeanError { get; set; }

        [XmlAttribute]
        public string CQ3D { get; set; }

        [XmlAttribute]
        public string CQPos { get; set; }

        [XmlAttribute]
        public string CQHeight { get; set; }

    }
}
