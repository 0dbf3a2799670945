/*
 * Six covariance terms plus RMS, all as text. Only the upper triangle is stored, so symmetric
 * entries such as YX must be taken from XY.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GPSQCInfoLevel2
    {
        [XmlAttribute]
        public string covarianceXX { get; set; }

        [XmlAttribute]
        public string covarianceXY { get; set; }

        [XmlAttribute]
        public string covarianceXZ { get; set; }

        [XmlAttribute]
        public string covarianceYY { get; set; }

        [XmlAttribute]
        public string covarianceYZ { get; set; }

        [XmlAttribute]
        public string covarianceZZ { get; set; }

        [XmlAttribute]
        public string RMS { get; set; }

    }
}
