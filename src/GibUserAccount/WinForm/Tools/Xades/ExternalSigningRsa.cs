/*
 * Lets RSA-based XML signing run through a caller-supplied delegate that signs a SHA-256 hash with
 * PKCS#1 v1.5, while the object itself holds only the certificate's public parameters. Both
 * signing entry points, SignHash and DecryptValue, end in the same delegate call. Verification,
 * encryption, decryption and key import throw NotSupportedException.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// RSA wrapper that routes SignHash() to token-backed signing.
    /// </summary>
    internal sealed class ExternalSigningRsa : RSA
    {
        /// <summary>
        /// Copied from the certificate at construction; ExportParameters returns it and KeySize
        /// reads its modulus.
        /// </summary>
        private readonly RSAParameters _publicParameters;
        private readonly Func<byte[], byte[]> _signHashPkcs1V15Sha256;

        public ExternalSigningRsa(X509Certificate2 certificate, Func<byte[], byte[]> signHashPkcs1V15Sha256)
        {
            if (certificate == null) throw new ArgumentNullException(nameof(certificate));
            if (signHashPkcs1V15Sha256 == null) throw new ArgumentNullException(nameof(signHashPkcs1V15Sha256));

            using (var pub = certificate.GetRSAPublicKey())
            {
                if (pub == null) throw new NotSupportedException("Signing certificate does not have an RSA public key.");
                _publicParameters = pub.ExportParameters(false);
            }
            _signHashPkcs1V15Sha256 = signHashPkcs1V15Sha256;
        }

        public override RSAParameters ExportParameters(bool includePrivateParameters)
        {
            if (includePrivateParameters)
            {
                // Private key is not exportable when using PKCS#11 tokens.
                throw new CryptographicException("Private key is not exportable.");
            }
            return _publicParameters;
        }

        public override void ImportParameters(RSAParameters parameters) => throw new NotSupportedException();

        public override byte[] SignHash(byte[] hash, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
        {
            // Any other hash or padding is refused because the delegate only produces PKCS#1 v1.5
            // signatures over SHA-256 hashes.
            if (hashAlgorithm != HashAlgorithmName.SHA256 || padding != RSASignaturePadding.Pkcs1)
            {
                throw new NotSupportedException("Only RSA PKCS#1 v1.5 + SHA-256 is supported for this XML signer.");
            }
            return _signHashPkcs1V15Sha256(hash);
        }

        /// <summary>
        /// Mono's RSAPKCS1SignatureFormatter pads the hash itself and hands the padded block here
        /// instead of calling SignHash. Its last 32 bytes are the SHA-256 hash, which the token
        /// signs with that same padding.
        /// </summary>
        public override byte[] DecryptValue(byte[] rgb)
        {
            var hash = new byte[32];
            // The hash is taken from the end of the block, so a 256-byte block for a 2048-bit key
            // yields bytes 224 to 255.
            Buffer.BlockCopy(rgb, rgb.Length - 32, hash, 0, 32);
            return _signHashPkcs1V15Sha256(hash);
        }

        public override bool VerifyHash(byte[] hash, byte[] signature, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
        {
            throw new NotSupportedException();
        }

        public override byte[] Decrypt(byte[] data, RSAEncryptionPadding padding) => throw new NotSupportedException();

        public override byte[] Encrypt(byte[] data, RSAEncryptionPadding padding) => throw new NotSupportedException();

        /// <summary>
        /// The size comes from the modulus length: a 256-byte modulus gives 2048 bits.
        /// </summary>
        public override int KeySize => _publicParameters.Modulus.Length * 8;

        public override KeySizes[] LegalKeySizes
        {
            // Only the certificate's own key size is reported as legal, with no step between
            // minimum and maximum.
            get { return new[] { new KeySizes(KeySize, KeySize, 0) }; }
        }
    }
}
