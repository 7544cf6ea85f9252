using System.Security.Cryptography;

namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// Custom ECDSA SHA-256 deformatter for XML signature verification
    /// </summary>
    public sealed class EcdsaSha256Deformatter : AsymmetricSignatureDeformatter
    {
        /// <summary>
        /// Set by SetKey; the checks below throw until a key is supplied.
        /// </summary>
        private ECDsa _key;

        public override void SetKey(AsymmetricAlgorithm key) => _key = (ECDsa)key;

        /// <summary>
        /// The hash name is ignored, so rgbHash is verified exactly as the caller computed it.
        /// </summary>
        public override void SetHashAlgorithm(string strName)
        {
            // We accept any hash algorithm string but ignore it
        }

        /// <summary>
        /// rgbSignature must already be fixed-length r||s; convert a DER signature first.
        /// </summary>
        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            if (_key == null)
                throw new CryptographicUnexpectedOperationException("Key is not set.");

            // ECDsa.VerifyHash expects IEEE P1363 format (r||s)
            return _key.VerifyHash(rgbHash, rgbSignature);
        }
    }
}
