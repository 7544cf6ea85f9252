/*
 * An ECDsa that holds only a certificate's public parameters and passes SignHash to a
 * caller-supplied delegate, so code expecting an ECDsa can sign through that delegate. The
 * constructor copies the public parameters, disposes the temporary key and sets the coordinate
 * size from the curve. Verification, key import or generation and hashing all throw
 * NotSupportedException, so this object can only sign and report its public key.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GibUserAccount.WinForm.Tools.Xades
{
    internal sealed class ExternalSigningEcdsa : ECDsa
    {
        private readonly ECParameters _publicParameters;
        private readonly int _coordinateSizeBytes;
        private readonly Func<byte[], byte[]> _signHashPkcs11DerOrIeee;

        public ExternalSigningEcdsa(X509Certificate2 certificate, Func<byte[], byte[]> signHashPkcs11DerOrIeee)
        {
            if (certificate == null) throw new ArgumentNullException(nameof(certificate));
            if (signHashPkcs11DerOrIeee == null) throw new ArgumentNullException(nameof(signHashPkcs11DerOrIeee));

            using (var pub = certificate.GetECDsaPublicKey())
            {
                if (pub == null) throw new NotSupportedException("Signing certificate does not have an ECDsa public key.");
                _publicParameters = pub.ExportParameters(false);
            }
            // Computed once here, so an unsupported curve fails at construction rather than at
            // signing time.
            _coordinateSizeBytes = GetCoordinateSizeBytes(_publicParameters.Curve);
            _signHashPkcs11DerOrIeee = signHashPkcs11DerOrIeee;
        }

        public override byte[] SignHash(byte[] hash)
        {
            // The delegate's bytes are returned unchanged, whether DER or raw r||s;
            // NormalizeSignatureToIeeeP1363 is the separate step that converts them.
            return _signHashPkcs11DerOrIeee(hash);
        }

        public override ECParameters ExportParameters(bool includePrivateParameters)
        {
            // Only the public half can be exported; asking for private parameters throws instead
            // of returning an empty private part.
            if (includePrivateParameters)
                throw new CryptographicException("Private key is not exportable.");
            return _publicParameters;
        }

        public override void ImportParameters(ECParameters parameters)
        {
            throw new NotSupportedException();
        }

        public override void GenerateKey(ECCurve curve)
        {
            throw new NotSupportedException();
        }

        public override bool VerifyHash(byte[] hash, byte[] signature)
        {
            throw new NotSupportedException();
        }

        protected override byte[] HashData(byte[] data, int offset, int count, HashAlgorithmName hashAlgorithm)
        {
            throw new NotSupportedException();
        }

        protected override byte[] HashData(System.IO.Stream data, HashAlgorithmName hashAlgorithm)
        {
            throw new NotSupportedException();
        }

        internal int CoordinateSizeBytes => _coordinateSizeBytes;

        /// <summary>
        /// Returns the byte length of one coordinate, matching the curve by OID or,
        /// case-insensitively, by friendly name; 521 bits round up to 66 bytes, while 384 and 256
        /// bits give 48 and 32.
        /// </summary>
        internal static int GetCoordinateSizeBytes(ECCurve curve)
        {
            // A curve without an Oid leaves both values null, matches nothing and throws with
            // "(null)" in the message.
            var oid = curve.Oid != null ? curve.Oid.Value : null;
            var friendly = curve.Oid != null ? curve.Oid.FriendlyName : null;

            // P-384
            if (oid == "1.3.132.0.34" || string.Equals(friendly, "nistP384", StringComparison.OrdinalIgnoreCase))
                return 48;

            // P-521
            if (oid == "1.3.132.0.35" || string.Equals(friendly, "nistP521", StringComparison.OrdinalIgnoreCase))
                return 66;

            // P-256
            if (oid == "1.2.840.10045.3.1.7" || string.Equals(friendly, "nistP256", StringComparison.OrdinalIgnoreCase))
                return 32;

            throw new NotSupportedException("Unsupported EC curve for XML signing: " + (oid ?? "(null)") + ".");
        }

        /// <summary>
        /// Same rules as EcdsaSignatureFormats.NormalizeToIeeeP1363 but using the cached coordinate
        /// size, so no certificate is needed; for P-256 a raw signature must be exactly 64 bytes.
        /// </summary>
        internal byte[] NormalizeSignatureToIeeeP1363(byte[] signatureFromHsm)
        {
            if (EcdsaSignatureFormats.LooksLikeDer(signatureFromHsm, _coordinateSizeBytes))
                return EcdsaSignatureFormats.DerToIeeeP1363(signatureFromHsm, _coordinateSizeBytes);

            var expectedLen = checked(_coordinateSizeBytes * 2);
            if (signatureFromHsm.Length == expectedLen)
            {
                var copy = new byte[expectedLen];
                Buffer.BlockCopy(signatureFromHsm, 0, copy, 0, expectedLen);
                return copy;
            }

            throw new CryptographicException("Unexpected ECDSA signature length " + signatureFromHsm.Length + "; expected DER or " + expectedLen + " bytes IEEE P1363.");
        }
    }
}
