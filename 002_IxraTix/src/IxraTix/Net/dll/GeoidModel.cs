/*
 * Three attribute strings naming a model and its datum and coordinate-system kinds; nothing checks
 * the values against any list.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class GeoidModel
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string geodeticDatumKind { get; set; }

        [XmlAttribute]
        public string coordinateSystemKind { get; set; }

    }
}
