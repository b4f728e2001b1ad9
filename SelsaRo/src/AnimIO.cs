/*
 * Reads and writes Animation objects as XML files through XmlSerializer, reporting failure as a
 * null result from Load or false from Save instead of throwing. CloneObject deep-copies a
 * serializable object graph by round-tripping it through a BinaryFormatter in memory.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
namespace SelsaRo
{
    /// <summary>
    /// A class to handle saving/loading Animations.
    /// </summary>
    public static class AnimIO
    {
        /// <summary>
        /// Loads an Animation from a file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Animation Load(string fileName)
        {
            // Any load failure returns null, so callers can tell an error from an empty file.
            Animation ani = new Animation();

            FileStream s = null;
            XmlSerializer ser = null;
            XmlReader reader = null;
            try
            {
                ser = new XmlSerializer(typeof(Animation));
                s = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // With DTD processing prohibited and no resolver, a file carrying a document type
                // declaration throws, and the catch below turns that into null.
                reader = new XmlTextReader(s) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

                // Deserialize throws InvalidOperationException if the root element does not match
                // what XmlSerializer expects for Animation, and the result is then null.
                ani = (Animation)ser.Deserialize(reader);

                reader.Close();
                s.Close();
                s.Dispose();
            }
            catch (System.Exception)
            {
                if (s != null && reader != null)
                {
                    reader.Close();
                    s.Close();
                }
                ani = null;
            }
            return ani;
        }
        /// <summary>
        /// Saves an Animation to disk.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="mov"></param>
        /// <returns></returns>
        public static bool Save(string fileName, Animation mov)
        {
            XmlSerializer ser = null;

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);

            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Indent = true;
            xws.IndentChars = "\t";

            XmlWriter writer = null;

            try
            {
                ser = new XmlSerializer(typeof(Animation));
                // XmlWriter.Create creates or overwrites the file, indenting nested elements with
                // one tab per level.
                writer = XmlWriter.Create(fileName, xws);
                ser.Serialize(writer, mov);
                // Closing flushes buffered XML to disk; an exception at any step above reaches the
                // catch and yields false.
                writer.Close();
            }
            catch (System.Exception)
            {
                if (writer != null) writer.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a deep copy; every object in the graph must be marked Serializable, or Serialize
        /// throws SerializationException to the caller.
        /// </summary>
        public static object CloneObject(object o)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();

            binFormatter.Serialize(memStream, o);
            // Rewinds to the start so Deserialize reads the bytes just written.
            memStream.Seek(0, SeekOrigin.Begin);
            object obj = binFormatter.Deserialize(memStream);
            memStream.Close();

            return obj;
        }
    }
}
