/*
 * Element text goes to Value and two attributes go to name and pntRef, all as strings.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class TargetPoint
    {
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string pntRef { get; set; }

    }
}
