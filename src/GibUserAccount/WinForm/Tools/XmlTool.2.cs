using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace GibUserAccount.WinForm.Tools
{
    public class XmlTool
    {
        /// <summary>
        /// Serializes to UTF-8 XML without indentation; any failure is swallowed and yields an
        /// empty string.
        /// </summary>
        public static string XmlSerialize<T>(T input)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            StreamReader sr = null;
            MemoryStream memoryStream = null;
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = false;

                memoryStream = new MemoryStream();
                var xmlWriter = XmlWriter.Create(memoryStream, settings);
                xs.Serialize(xmlWriter, input);

                // Rewinds so the reader starts at the beginning of what the serializer wrote.
                memoryStream.Seek(0, SeekOrigin.Begin);
                sr = new StreamReader(memoryStream);
                return sr.ReadToEnd();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                sr?.Dispose();
                memoryStream?.Dispose();
            }
        }

        /// <summary>
        /// Gönderdiğiniz dataları xml elementine çevirir.
        /// </summary>
        public static XmlElement DataToXmlElementConvert<T>(T classData)
        {
            XmlDocument parmXmlDoc = new XmlDocument();
            // A string input is taken as ready-made XML and parsed as is instead of being
            // serialized again.
            if (classData.GetType() == "".GetType())
            {
                parmXmlDoc.InnerXml = classData.ToString();
            }
            else
            {
                parmXmlDoc.InnerXml = XmlSerialize(classData);
            }
            return parmXmlDoc.DocumentElement;
        }

        public static XmlDocument ProcessAccountToXmlDocument<T>(T data)
        {
            T _data = data;
            XmlDocument doc = new XmlDocument { InnerXml = XmlSerialize(_data) };
            // Drops the XML declaration so the document can be embedded or signed without it.
            if (doc.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                doc.RemoveChild(doc.FirstChild);
            return doc;
        }
    }
}
