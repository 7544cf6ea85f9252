/*
 * Exercises SmartCardManager against a PKCS#11 test token. Without a PIN, the certificate and its
 * subject details can be read from a chosen terminal. With the right PIN, the opened session gives
 * a signer whose RSA signatures the card certificate verifies. A wrong PIN throws Pkcs11Exception
 * and leaves no signer.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using GibUserAccount.WinForm.Tools;
using Net.Pkcs11Interop.Common;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    /// <summary>
    /// Against the SoftHSM2 token that stubs/with-stubs makes (PIN 1234).
    /// </summary>
    [Collection("card")]
    public class SmartCardManagerTests
    {
        [Fact]
        public async Task ChosenTerminal_GivesCertificateWithoutPin_AndPinOpensSigner()
        {
            var terminal = SmartCardManager.GetTerminals().Single(t => t.Contains("TEST KART"));

            // No PIN is needed here; the subject name, identity number and key algorithm come from
            // the certificate alone.
            var info = SmartCardManager.GetCertificateInfoWithoutPin(terminal);
            Assert.Equal("AHMET YILMAZ", info.Subject);
            Assert.Equal("12345678901", info.TcknVkn);
            Assert.Equal("RSA", info.PublicKeyAlgorithm);
            Assert.True(info.CertStartDate < info.CertEndDate);

            await SmartCardManager.OpenSmartCardSession(terminal, "1234");
            var signer = SmartCardManager.GetSigner();
            // The signer takes a precomputed SHA-256 hash. Verifying the result with PKCS#1 v1.5
            // padding against the certificate's public key shows that the card's private key
            // matches the certificate.
            var hash = SHA256.Create().ComputeHash(new byte[] { 1, 2, 3 });
            var signature = signer.SignHash(hash, HashAlgorithmName.SHA256);
            using (var rsa = SmartCardManager.GetCertificiate().GetRSAPublicKey())
                Assert.True(rsa.VerifyHash(hash, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        [Fact]
        public async Task WrongPin_IsRefused_AndLeavesNoSigner()
        {
            var terminal = SmartCardManager.GetTerminals().Single(t => t.Contains("TEST KART"));

            // The exception carries the token's return value; CKR_PIN_INCORRECT separates a wrong
            // PIN from other session failures.
            var ex = await Assert.ThrowsAsync<Pkcs11Exception>(() => SmartCardManager.OpenSmartCardSession(terminal, "9999"));
            Assert.Equal(CKR.CKR_PIN_INCORRECT, ex.RV);
            // After the refused login GetSigner returns null, so no signer is left over.
            Assert.Null(SmartCardManager.GetSigner());
        }
    }
}
