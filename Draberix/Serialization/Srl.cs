using System;
using System.IO;
using System.Xml.Serialization;

namespace Draberix.Serialization
{
    public enum SerializeFormats
    {
        Xml
    }

    /// <summary>
    /// Writes an object to a file and reads it back, in the format asked for.
    /// </summary>
    public static class Srl
    {
        public static void Serialize(string arquivo, object objeto, SerializeFormats formato)
        {
            using (var sw = new StreamWriter(arquivo, false))
                new XmlSerializer(objeto.GetType()).Serialize(sw, objeto);
        }

        public static object Deserialize(string arquivo, Type tipo, SerializeFormats formato)
        {
            using (var sr = new StreamReader(arquivo))
                return new XmlSerializer(tipo).Deserialize(sr);
        }
    }
}
