/*
 * Registers an ECDSA-with-SHA-256 signature description for XML signing. The description names its
 * key, digest, formatter and deformatter types by assembly-qualified name, and CryptoConfig
 * creates the formatter and deformatter from those names. EcdsaSha256Formatter then signs the hash
 * it is given directly with an ECDsa key.
 */
using System.Security.Cryptography;

namespace GibUserAccount.WinForm.Tools.Xades
{
    public sealed class EcdsaSha256SignatureDescription : SignatureDescription
    {
        public EcdsaSha256SignatureDescription()
        {
            KeyAlgorithm = typeof(ECDsa).AssemblyQualifiedName;
            DigestAlgorithm = typeof(Sha256HashAlgorithm).AssemblyQualifiedName;
            FormatterAlgorithm = typeof(EcdsaSha256Formatter).AssemblyQualifiedName;
            DeformatterAlgorithm = typeof(EcdsaSha256Deformatter).AssemblyQualifiedName;
        }

        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // CryptoConfig.CreateFromName accepts the assembly-qualified name stored in the
            // constructor, so the type is created without a registered alias.
            var deformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(DeformatterAlgorithm);
            deformatter.SetKey(key);
            deformatter.SetHashAlgorithm("SHA256");
            return deformatter;
        }

        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            var formatter = (AsymmetricSignatureFormatter)CryptoConfig.CreateFromName(FormatterAlgorithm);
            formatter.SetKey(key);
            formatter.SetHashAlgorithm("SHA256");
            return formatter;
        }
    }

    public sealed class EcdsaSha256Formatter : AsymmetricSignatureFormatter
    {
        private ECDsa _key;

        /// <summary>
        /// The cast throws InvalidCastException for any key that is not ECDsa.
        /// </summary>
        public override void SetKey(AsymmetricAlgorithm key) => _key = (ECDsa)key;

        /// <summary>
        /// The requested name is ignored. The formatter signs whatever hash bytes it receives,
        /// whatever algorithm produced them.
        /// </summary>
        public override void SetHashAlgorithm(string strName)
        {
            // Sadece SHA256 destekleniyor (XAdES-BES icin)
        }

        public override byte[] CreateSignature(byte[] rgbHash)
        {
            if (_key == null)
                throw new CryptographicUnexpectedOperationException("Key is not set.");
            // ECDsa.SignHash signs the given bytes as a hash and does not hash them again.
            return _key.SignHash(rgbHash);
        }
    }
}
