/*
 * Three text attributes read and written by XmlSerializer; timeStamp stays a raw string, so no
 * date parsing happens here.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Author
    {
        [XmlAttribute]
        public string company { get; set; }

        [XmlAttribute]
        public string companyURL { get; set; }

        [XmlAttribute]
        public string timeStamp { get; set; }

    }
}
