/*
 * Names a projection and holds zero or more transverse Mercator parameter sets as repeated child
 * elements.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Projection
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlElement]
        public TransverseMercatorProjection[] TransverseMercatorProjection { get; set; }

    }
}
