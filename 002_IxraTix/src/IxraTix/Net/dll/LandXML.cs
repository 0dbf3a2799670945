/*
 * Maps the root element of a LandXML document for XmlSerializer, with the element name fixed to
 * LandXML. Eight string properties become attributes of the root. CgPoints and Units are read as
 * wrapper elements that hold CgPoint and Metric items. CoordinateSystem, Application, Survey and
 * HexagonLandXML are repeated children, each collected into its own array.
 */
namespace IxraTix.Net.dll {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("LandXML")]
    public class LandXML {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xmlns {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xsi {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string schemaLocation {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date {
            // date and time are plain strings, so their text round-trips unchanged and no date or
            // time format is enforced.
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string time {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string readOnly {
            // readOnly is also a string, so any text is accepted as it is rather than being parsed
            // as a boolean.
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string language {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CgPoint", typeof(CgPoint))]
        [System.Xml.Serialization.XmlArrayAttribute("CgPoints")]
        public CgPoint[] CgPoint {
            // XmlArray names the wrapper element CgPoints, and XmlArrayItem names each entry
            // inside it CgPoint; the property name itself plays no part in the XML.
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Metric", typeof(Metric))]
        [System.Xml.Serialization.XmlArrayAttribute("Units")]
        public Metric[] Metric {
            // Units is the wrapper element, and it holds one Metric element for each array item.
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CoordinateSystem", typeof(CoordinateSystem))]
        public CoordinateSystem[] CoordinateSystem {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Application", typeof(_Application))]
        public _Application[] Application {
            // The element is named Application while the item type is _Application; the explicit
            // name in the attribute keeps the XML name separate from the class name.
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Survey", typeof(Survey))]
        public Survey[] Survey {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HexagonLandXML", typeof(HexagonLandXML))]
        public HexagonLandXML[] HexagonLandXML {
            get;
            set;
        }
    }
}
