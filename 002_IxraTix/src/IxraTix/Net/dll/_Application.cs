/*
 * Describes an application by name, manufacturer, version and URL attributes, with repeated Author
 * children; version is text, so no version comparison happens here.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class _Application
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string manufacturer { get; set; }

        [XmlAttribute]
        public string version { get; set; }

        [XmlAttribute]
        public string manufacturerURL { get; set; }

        [XmlElement]
        public Author[] Author { get; set; }

    }
}
