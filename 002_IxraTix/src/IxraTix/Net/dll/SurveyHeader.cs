/*
 * Holds only a name attribute, which deserializes as null when the input lacks it.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class SurveyHeader
    {
        [XmlAttribute]
        public string name { get; set; }

    }
}
