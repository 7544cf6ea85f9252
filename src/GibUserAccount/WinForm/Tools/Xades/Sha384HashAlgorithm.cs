using System;
using System.Security.Cryptography;

namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// Custom HashAlgorithm wrapper for SHA-384.
    /// Used by the XML signature pipeline and also available for non-XML hashing.
    /// Null-safe: avoids returning null from HashFinal.
    /// </summary>
    public sealed class Sha384HashAlgorithm : HashAlgorithm
    {
        private readonly HashAlgorithm _impl;

        /// <summary>
        /// EcdsaSha384SignatureDescription names this type as its DigestAlgorithm, so CryptoConfig
        /// needs this parameterless constructor.
        /// </summary>
        public Sha384HashAlgorithm()
        {
            _impl = SHA384.Create();
            if (_impl == null)
                throw new CryptographicException("SHA384.Create() returned null.");
            // Copied so HashSize reports 384 before any data is hashed.
            HashSizeValue = _impl.HashSize;
        }

        public override void Initialize() => _impl.Initialize();

        protected override void HashCore(byte[] array, int ibStart, int cbSize) =>
            _impl.TransformBlock(array, ibStart, cbSize, null, 0);

        protected override byte[] HashFinal()
        {
            // Empty final block; all input already went through HashCore, whose TransformBlock
            // call writes no output.
            _impl.TransformFinalBlock(Array.Empty<byte>(), 0, 0);

            // Guard: some providers or custom impls may return null.
            if (_impl.Hash == null)
                throw new CryptographicException("SHA384 hash result is null.");

            return _impl.Hash;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _impl.Dispose();
            base.Dispose(disposing);
        }
    }
}
