/*
 * Plain property bag holding a certificate's common name, first and family names, and serial
 * number.
 */
namespace GibUserAccount.WinForm.Classes
{
    public class CertificateDataType
    {
        public string CommonName { get; set; }
        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string SerialNumber { get; set; }
    }
}
