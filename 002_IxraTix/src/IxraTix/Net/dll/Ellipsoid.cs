/*
 * Holds the name and two numeric-looking parameters as text; callers must parse SemiMajorAxis and
 * ReciprocFlattening before use.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Ellipsoid
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string SemiMajorAxis { get; set; }

        [XmlAttribute]
        public string ReciprocFlattening { get; set; }

    }
}
