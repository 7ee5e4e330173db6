/*
 * Reads a file using a given text encoding and turns its XML into an object of type T with
 * XmlSerializer.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// XML 序列化辅助
    /// </summary>
    public static class XmlHelperEx
    {
        /// <summary>
        /// 按指定编码读取文件并反序列化为 T
        /// </summary>
        public static T XmlDeserializeFromFile<T>(string path, Encoding encoding)
        {
            using (var reader = new StreamReader(path, encoding))
            {
                // The reader is disposed even when Deserialize throws InvalidOperationException on
                // malformed XML.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
