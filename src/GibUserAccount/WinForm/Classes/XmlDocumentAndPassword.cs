/*
 * Groups an XML document with an X.509 certificate and a smart card password string in a single
 * object.
 */
using System.Security.Cryptography.X509Certificates;

namespace GibUserAccount.WinForm.Classes
{
    public class XmlDocumentAndPassword
    {
        public System.Xml.XmlDocument XmlDocument { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public string SmartCardPass { get; set; }
    }
}
