/*
 * Converts ECDSA signatures from an external signer into fixed-length IEEE P1363 r||s form.
 * NormalizeToIeeeP1363 takes the coordinate size from the certificate's curve through
 * ExternalSigningEcdsa.GetCoordinateSizeBytes. It sends DER-looking input to DerToIeeeP1363 and
 * copies input that already has the raw length; any other length throws. DerToIeeeP1363 parses the
 * ASN.1 SEQUENCE with BouncyCastle and writes each integer through CopyFixedBigEndian, which
 * right-aligns it in its half of the output.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;

namespace GibUserAccount.WinForm.Tools.Xades
{
    internal static class EcdsaSignatureFormats
    {
        public static byte[] DerToIeeeP1363(byte[] der, int coordinateSizeBytes)
        {
            if (der == null) throw new ArgumentNullException(nameof(der));

            // A parse that yields anything other than a SEQUENCE of exactly two elements is
            // rejected before r and s are read.
            var asn1 = Asn1Object.FromByteArray(der) as Asn1Sequence;
            if (asn1 == null || asn1.Count != 2)
                throw new CryptographicException("Invalid DER ECDSA signature: expected SEQUENCE { INTEGER, INTEGER }.");

            var r = asn1[0] as DerInteger;
            var s = asn1[1] as DerInteger;
            if (r == null || s == null) throw new CryptographicException("Invalid DER ECDSA signature: r/s are not INTEGER.");

            var rBytes = r.PositiveValue.ToByteArrayUnsigned();
            var sBytes = s.PositiveValue.ToByteArrayUnsigned();

            // For P-384 the coordinate size is 48, giving a 96-byte result with r in bytes 0 to 47
            // and s in bytes 48 to 95.
            var outBytes = new byte[coordinateSizeBytes * 2];
            CopyFixedBigEndian(rBytes, outBytes, 0, coordinateSizeBytes);
            CopyFixedBigEndian(sBytes, outBytes, coordinateSizeBytes, coordinateSizeBytes);
            return outBytes;
        }

        /// <summary>
        /// Heuristic on the DER SEQUENCE tag 0x30; a signature of the fixed r||s length is raw,
        /// whatever its first byte.
        /// </summary>
        public static bool LooksLikeDer(byte[] signature, int coordinateSizeBytes)
        {
            return signature != null && signature.Length > 0 && signature.Length != coordinateSizeBytes * 2 && signature[0] == 0x30;
        }

        public static byte[] NormalizeToIeeeP1363(byte[] signatureFromHsm, X509Certificate2 certificate)
        {
            using (var pub = certificate.GetECDsaPublicKey())
            {
                if (pub == null) throw new NotSupportedException("Signing certificate does not have an ECDsa public key.");
                var pubParams = pub.ExportParameters(false);
                // The curve, not the signature, decides the expected length, so an unsupported
                // curve throws here before the signature is examined.
                var coordLen = ExternalSigningEcdsa.GetCoordinateSizeBytes(pubParams.Curve);

                if (LooksLikeDer(signatureFromHsm, coordLen))
                    return DerToIeeeP1363(signatureFromHsm, coordLen);

                var expectedP1363 = checked(coordLen * 2);
                if (signatureFromHsm.Length == expectedP1363)
                {
                    var copy = new byte[expectedP1363];
                    Buffer.BlockCopy(signatureFromHsm, 0, copy, 0, expectedP1363);
                    return copy;
                }

                throw new CryptographicException("Unexpected ECDSA signature length " + signatureFromHsm.Length + "; expected DER or " + expectedP1363 + " bytes IEEE P1363.");
            }
        }

        private static void CopyFixedBigEndian(byte[] value, byte[] destination, int destOffset, int length)
        {
            // The target range is zeroed first, so a short or empty value leaves leading zeros,
            // which is the left-padding P1363 needs.
            for (int i = 0; i < length; i++) destination[destOffset + i] = 0;
            if (value == null || value.Length == 0) return;

            var start = 0;
            var remaining = value.Length;
            // A leading zero sign byte can make a value one byte too long; with length 48, a
            // 49-byte value starting with 0 is read from index 1, leaving 48 bytes.
            if (remaining > length && value[0] == 0)
            {
                start = 1;
                remaining -= 1;
            }

            if (remaining > length) throw new CryptographicException("ECDSA coordinate is larger than the field size.");
            // Right-aligning fills the low end: a 47-byte value with length 48 is written at
            // destOffset + 1, keeping one leading zero.
            Buffer.BlockCopy(value, start, destination, destOffset + (length - remaining), remaining);
        }
    }
}
