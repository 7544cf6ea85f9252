/*
 * Holds one user's account fields as strings, VknTckn and UserOptionCode among them, plus the
 * X.509 certificate object itself rather than text copied from it.
 */
using System.Security.Cryptography.X509Certificates;

namespace GibUserAccount.WinForm.Classes
{
    public class UserAccountDto
    {
        public string Unvan { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public string VknTckn { get; set; }
        public X509Certificate2 CertificateAttribute { get; set; }
        public string UserOptionCode { get; set; }
        public string GondericiBirim { get; set; }
        public string PostaKutusu { get; set; }
    }
}
