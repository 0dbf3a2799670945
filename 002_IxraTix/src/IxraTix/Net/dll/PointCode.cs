/*
 * Code, description, group and linework attributes, all strings; XmlSerializer applies no checks,
 * so empty or missing values pass through.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class PointCode
    {
        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string codeDesc { get; set; }

        [XmlAttribute]
        public string codeGroup { get; set; }

        [XmlAttribute]
        public string codeLinework { get; set; }

    }
}
