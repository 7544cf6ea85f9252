/*
 * A HashAlgorithm that forwards every step to an inner SHA256.Create() instance. The base class
 * calls HashCore for each block and HashFinal at the end, and both feed the inner instance.
 */
using System;
using System.Security.Cryptography;

namespace GibUserAccount.WinForm.Tools.Xades 
{
    /// <summary>
    /// Custom HashAlgorithm wrapper for SHA-256
    /// </summary>
    public sealed class Sha256HashAlgorithm : HashAlgorithm
    {
        private readonly HashAlgorithm _impl;

        public Sha256HashAlgorithm()
        {
            _impl = SHA256.Create();
            if (_impl == null)
                throw new CryptographicException("SHA256.Create() returned null.");
            // Copying the inner size makes HashSize report 256 bits before any hashing.
            HashSizeValue = _impl.HashSize;
        }

        public override void Initialize() => _impl.Initialize();

        protected override void HashCore(byte[] array, int ibStart, int cbSize) =>
            _impl.TransformBlock(array, ibStart, cbSize, null, 0);

        protected override byte[] HashFinal()
        {
            // Every byte already went in through HashCore, so the final call passes an empty block
            // only to finish the inner hash.
            _impl.TransformFinalBlock(Array.Empty<byte>(), 0, 0);
            if (_impl.Hash == null)
                throw new CryptographicException("SHA256 hash result is null.");
            return _impl.Hash;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _impl.Dispose();
            base.Dispose(disposing);
        }
    }
}
