/*
 * Converts objects to and from XML strings with XmlSerializer, using the given type in both
 * directions and UTF-8 for the text. Writing goes through a memory stream that is rewound and read
 * back whole. Reading returns null on any failure, such as malformed XML or a type mismatch,
 * instead of throwing.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace SelleNo
{
    public static class solroFen_XMLHelper
    {
        public static String ToXML(Object comBlock, System.Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            MemoryStream outStream = new MemoryStream();
            serializer.Serialize(outStream, comBlock);
            outStream.Position = 0;

            Byte[] tmp = new Byte[outStream.Length];
            outStream.Read(tmp, 0, tmp.Length);
            outStream.Close();

            return System.Text.Encoding.UTF8.GetString(tmp);
        }

        public static Object FromXML(String xml, System.Type type)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                Byte[] xmlBytes = System.Text.Encoding.UTF8.GetBytes(xml);
                MemoryStream inStream = new MemoryStream();
                inStream.Write(xmlBytes, 0, xmlBytes.Length);
                inStream.Position = 0;
                return serializer.Deserialize(inStream);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
