using System.Security.Cryptography;

namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// Custom XML signature suite: ECDSA P-384 (secp384r1) with SHA-384.
    /// </summary>
    public sealed class EcdsaSha384SignatureDescription : SignatureDescription
    {
        /// <summary>
        /// CryptoConfig.CreateFromName resolves these assembly-qualified names, so each named type
        /// needs a public parameterless constructor.
        /// </summary>
        public EcdsaSha384SignatureDescription()
        {
            KeyAlgorithm = typeof(ECDsa).AssemblyQualifiedName;
            DigestAlgorithm = typeof(Sha384HashAlgorithm).AssemblyQualifiedName;
            FormatterAlgorithm = typeof(EcdsaSha384Formatter).AssemblyQualifiedName;
            DeformatterAlgorithm = typeof(EcdsaSha384Deformatter).AssemblyQualifiedName;
        }

        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            var def = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(DeformatterAlgorithm);
            def.SetKey(key);
            // Passed only to satisfy the base contract; the deformatter ignores the name.
            def.SetHashAlgorithm("SHA384");
            return def;
        }

        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            var fmt = (AsymmetricSignatureFormatter)CryptoConfig.CreateFromName(FormatterAlgorithm);
            fmt.SetKey(key);
            fmt.SetHashAlgorithm("SHA384");
            return fmt;
        }
    }

    /// <summary>
    /// Custom ECDSA SHA-384 signature formatter.
    /// Returns the signature bytes produced by the key's SignHash.
    /// </summary>
    public sealed class EcdsaSha384Formatter : AsymmetricSignatureFormatter
    {
        private ECDsa _key;

        public override void SetKey(AsymmetricAlgorithm key) => _key = (ECDsa)key;

        public override void SetHashAlgorithm(string strName)
        {
            // Fixed: SHA-384 for P-384. Accept for compatibility only.
        }

        /// <summary>
        /// No format conversion happens here; the key's SignHash result is returned as is, so it
        /// must already be r||s for the XML layer.
        /// </summary>
        public override byte[] CreateSignature(byte[] rgbHash)
        {
            if (_key == null) throw new CryptographicUnexpectedOperationException("Key is not set.");
            return _key.SignHash(rgbHash);
        }
    }

    /// <summary>
    /// Custom ECDSA SHA-384 deformatter.
    /// Accepts raw P1363 signatures (as XML signature layer uses) and uses ECDsa to verify.
    /// </summary>
    public sealed class EcdsaSha384Deformatter : AsymmetricSignatureDeformatter
    {
        private ECDsa _key;

        public override void SetKey(AsymmetricAlgorithm key) => _key = (ECDsa)key;

        /// <summary>
        /// Ignored; the hash is whatever the caller already computed.
        /// </summary>
        public override void SetHashAlgorithm(string strName)
        {
            // Fixed: SHA-384 for P-384. Accept for compatibility only.
        }

        /// <summary>
        /// A DER-encoded signature is not converted here and must be turned into r||s before this
        /// call.
        /// </summary>
        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            if (_key == null) throw new CryptographicUnexpectedOperationException("Key is not set.");
            return _key.VerifyHash(rgbHash, rgbSignature);
        }
    }
}
