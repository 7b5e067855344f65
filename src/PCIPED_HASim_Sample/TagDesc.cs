/*
 * Loads tag descriptions from XML into objects. Each TAG element's TagID and TagDesc attributes
 * become fields, and all TAG elements under the root are collected into one array.
 */
using System.IO;
using System.Xml.Serialization;

namespace PCIPED_HASim_Sample
{
    // TagDesc.xml: <TAGData><TAG TagID="9F02" TagDesc="..." />...</TAGData>
    public class TAG
    {
        [XmlAttribute]
        public string TagID;
        [XmlAttribute]
        public string TagDesc;
    }

    public class TAGData
    {
        [XmlElement("TAG")]
        public TAG[] TAGs;
    }

    public class TAGsDesc
    {
        public TAGData TAGData;

        public TAGsDesc(TextReader reader)
        {
            // Deserialize throws InvalidOperationException when the root element does not match
            // TAGData.
            TAGData = (TAGData)new XmlSerializer(typeof(TAGData)).Deserialize(reader);
        }
    }
}
