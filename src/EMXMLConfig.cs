/*
 * Reads and writes an object of any XmlSerializer-ready type as an XML file.
 */
using System.IO;
using System.Xml.Serialization;

namespace PelmeLix
{
    /// <summary>
    /// xml配置文件读写
    /// </summary>
    public class EMXMLConfig
    {
        public static T ReadXMLFile<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                // Errors are not caught: a truncated file makes Deserialize throw to the caller.
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void WriteXMLFile<T>(string path, T value)
        {
            // Creating the folder first lets a save go into a path whose folder is new.
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
