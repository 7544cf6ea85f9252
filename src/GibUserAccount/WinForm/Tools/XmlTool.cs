/*
 * Converts objects to XML text and XML DOM nodes using XmlSerializer. XmlSerialize writes UTF-8
 * without indentation into memory and reads it back as a string. DataToXmlElementConvert and
 * ProcessAccountToXmlDocument both load that string into an XmlDocument.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace GibUserAccount.WinForm.Tools
{
    public class XmlTool
    {
        public static string XmlSerialize<T>(T input)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StreamReader sreader = null;
            MemoryStream mStream = null;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.UTF8;
                settings.Indent = false;

                // The XmlWriter writes into this stream; rewinding to position 0 lets the
                // StreamReader read back everything that was serialized.
                mStream = new MemoryStream();
                XmlWriter writer = XmlWriter.Create(mStream, settings);
                serializer.Serialize(writer, input);

                mStream.Seek(0, SeekOrigin.Begin);
                sreader = new StreamReader(mStream);
                return sreader.ReadToEnd();
            }
            finally
            {
                // Disposing the reader also disposes the stream, so the second dispose has no
                // further effect.
                sreader?.Dispose();
                mStream?.Dispose();
            }
        }

        public static XmlElement DataToXmlElementConvert<T>(T classData)
        {
            XmlDocument doc = new XmlDocument();

            // A string argument is taken to be XML markup already and loaded as is. Any other type
            // is serialized first.
            if (classData.GetType() == "".GetType())
            {
                doc.InnerXml = classData.ToString();
            }
            else
            {
                doc.InnerXml = XmlSerialize(classData);
            }

            return doc.DocumentElement;
        }


        public static XmlDocument ProcessAccountToXmlDocument<T>(T data)
        {
            var req = new XmlDocument { InnerXml = XmlSerialize(data) };

            // Removes the XML declaration node when the serialized text starts with one, so the
            // document starts at its root element.
            if (req.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                req.RemoveChild(req.FirstChild);

            return req;
        }
    }
}
