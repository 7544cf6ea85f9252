/*
 * Tests two signing helpers. X500NameHelper.GetAttribute reads one attribute from a
 * distinguished-name string. EcdsaSignatureFormats tells a DER-encoded ECDSA signature apart from
 * a raw one and converts DER into the fixed-length IEEE P1363 r||s form for a given field size in
 * bytes, rejecting input that cannot fit.
 */
using System.Linq;
using System.Security.Cryptography;
using GibUserAccount.WinForm.Tools;
using GibUserAccount.WinForm.Tools.Xades;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Math;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    public class SignatureRuleTests
    {
        [Fact]
        public void SubjectAttributes_AreReadByNameOrOid_FromQuotedAndEscapedValues()
        {
            // The name mixes a quoted value with a comma, a backslash-escaped comma and a repeated
            // OU, so the parser must not split on every comma.
            const string dn = "CN=\"YILMAZ, AHMET\", SERIALNUMBER=12345678901, G=AHMET, SN=YILMAZ\\, JR, OU=Birinci, OU=Ikinci, C=TR";

            Assert.Equal("YILMAZ, AHMET", X500NameHelper.GetAttribute(dn, "CN"));
            Assert.Equal("12345678901", X500NameHelper.GetAttribute(dn, "2.5.4.5"));
            Assert.Equal("AHMET", X500NameHelper.GetAttribute(dn, "2.5.4.42"));
            // Attribute names match regardless of case, and the escaping backslash is removed from
            // the value.
            Assert.Equal("YILMAZ, JR", X500NameHelper.GetAttribute(dn, "sn"));
            // With two OU values, the first one is returned.
            Assert.Equal("Birinci", X500NameHelper.GetAttribute(dn, "OU"));
            Assert.Null(X500NameHelper.GetAttribute(dn, "E"));
        }

        [Fact]
        public void DerSignature_BecomesFixedLengthRS_LeftPaddedWithoutSignByte()
        {
            // r is 0x80 followed by 47 bytes of 0x11. BigInteger(1, r) drops the leading zero, and
            // DER puts it back as a sign byte, so the encoded r is 49 bytes for a 48-byte field.
            var r = new byte[] { 0x00, 0x80 }.Concat(Enumerable.Repeat((byte)0x11, 47)).ToArray(); // 48 bytes + sign byte
            var der = new DerSequence(new DerInteger(new BigInteger(1, r)), new DerInteger(BigInteger.ValueOf(5))).GetEncoded();

            Assert.True(EcdsaSignatureFormats.LooksLikeDer(der, 48));
            var raw = new byte[96];
            raw[0] = 0x30;
            // A 96-byte raw buffer must not pass as DER, even though its first byte is the
            // SEQUENCE tag 0x30.
            Assert.False(EcdsaSignatureFormats.LooksLikeDer(raw, 48));
            var p1363 = EcdsaSignatureFormats.DerToIeeeP1363(der, 48);

            Assert.Equal(96, p1363.Length);
            // The sign byte is dropped, so r fills exactly the first 48 bytes.
            Assert.Equal(r.Skip(1), p1363.Take(48));
            // s = 5 is left-padded with 47 zeros to fill the second 48-byte half.
            Assert.Equal(Enumerable.Repeat((byte)0, 47).Concat(new byte[] { 5 }), p1363.Skip(48));
        }

        [Fact]
        public void DerSignature_ThatIsNotTwoIntegersOrTooLong_IsRefused()
        {
            var one = new DerSequence(new DerInteger(1)).GetEncoded();
            // A 49-byte magnitude starting with 0x7f needs no sign byte, so it is really one byte
            // too long for a 48-byte field and must be refused.
            var tooLong = new DerSequence(new DerInteger(new BigInteger(1, Enumerable.Repeat((byte)0x7f, 49).ToArray())), new DerInteger(1)).GetEncoded();

            Assert.Throws<CryptographicException>(() => EcdsaSignatureFormats.DerToIeeeP1363(one, 48));
            Assert.Throws<CryptographicException>(() => EcdsaSignatureFormats.DerToIeeeP1363(tooLong, 48));
        }
    }
}
