/*
 * Maps each XmlSignatureSuite value to the W3C algorithm URIs for a signature's digest and
 * signature methods, and holds the two inclusive canonicalization URIs. Both maps cover
 * RsaPkcs1Sha256 and EcdsaP384Sha384; any other value throws ArgumentOutOfRangeException.
 */
using System;
using System.Security.Cryptography.Xml;

namespace GibUserAccount.WinForm.Tools.Xades
{
    internal static class XmlSignatureUris
    {
        internal const string C14N20010315 = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
        internal const string C14N20010315WithComments = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments";

        /// <summary>
        /// The digest URI matches the suite's hash: SHA-256 for the RSA suite and SHA-384 for the
        /// P-384 suite, the same pairing EcdsaSha384SignatureDescription uses.
        /// </summary>
        internal static string DigestMethod(XmlSignatureSuite suite)
        {
            switch (suite)
            {
                case XmlSignatureSuite.RsaPkcs1Sha256:
                    return "http://www.w3.org/2001/04/xmlenc#sha256";
                case XmlSignatureSuite.EcdsaP384Sha384:
                    return "http://www.w3.org/2001/04/xmldsig-more#sha384";
                default:
                    throw new ArgumentOutOfRangeException(nameof(suite));
            }
        }

        internal static string SignatureMethod(XmlSignatureSuite suite)
        {
            switch (suite)
            {
                case XmlSignatureSuite.RsaPkcs1Sha256:
                    return "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                case XmlSignatureSuite.EcdsaP384Sha384:
                    return "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha384";
                default:
                    throw new ArgumentOutOfRangeException(nameof(suite));
            }
        }
    }
}
