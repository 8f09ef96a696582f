// Stand-in for the printer SDK: base of the SDK data models, giving them XML (de)serialization of their runtime type.
using System.IO;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.IF
{
    public class DataModelsBase
    {
        public string XmlSerialize()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public object XmlDeserialize(string s)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringReader reader = new StringReader(s))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
