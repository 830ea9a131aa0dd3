using System;
using System.IO;
using System.Xml.Serialization;

namespace InvarFVG
{
    /// <summary>
    /// Saves and reads projects as XML.
    /// </summary>
    public static class ObjectSerializer
    {
        public static void WriteXML(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StreamWriter sw = new StreamWriter(path))
            {
                serializer.Serialize(sw, obj);
            }
        }

        /// <summary>
        /// Returns null when the file can't be read as the given type.
        /// </summary>
        public static object ReadXML(Type type, string path)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                using (StreamReader sr = new StreamReader(path))
                {
                    return serializer.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
