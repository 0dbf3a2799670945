/*
 * Groups a survey's header, equipment, setups and vectors; vectors refer to setups by id strings,
 * so the two lists must be read together.
 */
using System.Xml.Serialization;

namespace IxraTix.Net.dll
{
    public class Survey
    {
        [XmlElement]
        public SurveyHeader[] SurveyHeader { get; set; }

        [XmlElement]
        public Equipment[] Equipment { get; set; }

        [XmlElement]
        public GPSSetup[] GPSSetup { get; set; }

        [XmlElement]
        public GPSVector[] GPSVector { get; set; }

    }
}
