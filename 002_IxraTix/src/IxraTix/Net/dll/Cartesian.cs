/*
 * Holds x, y and z as attribute strings; XmlSerializer does no numeric parsing, so callers must
 * convert them.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Cartesian
    {
        [XmlAttribute]
        public string x { get; set; }

        [XmlAttribute]
        public string y { get; set; }

        [XmlAttribute]
        public string z { get; set; }

    }
}
