/*
 * Maps one element whose text content and nine attributes all deserialize as strings;
 * XmlSerializer leaves any attribute missing from the input as null.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class CgPoint
    {
        /// <summary>
        /// XmlText binds the element's inner text here, so one element can carry both a value and
        /// attributes.
        /// </summary>
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string oID { get; set; }

        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string desc { get; set; }

        [XmlAttribute]
        public string role { get; set; }

        [XmlAttribute]
        public string latitude { get; set; }

        [XmlAttribute]
        public string longitude { get; set; }

        [XmlAttribute]
        public string ellipsoidHeight { get; set; }

        [XmlAttribute]
        public string timeStamp { get; set; }

    }
}
