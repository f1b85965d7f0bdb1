/*
 * Turns any object into XML text using its runtime type, and reads XML back as T. A round trip
 * works only when T matches the type that was written, because writing uses obj.GetType() and
 * reading uses typeof(T).
 */
using System.IO;
using System.Xml.Serialization;

namespace Talmevik.Common.Ultility
{
    /// <summary>
    /// Objects kept as XML text.
    /// </summary>
    public static class XmlSerializeUtil
    {
        public static string SerializeToString(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public static T DeserializeFromString<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
