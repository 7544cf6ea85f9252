/*
 * Runs SignerManager.SignCounterForUser end to end with the test card. LogIn selects the card,
 * stores its certificate info in frmGiris.certInfo and opens a PIN session. A user account
 * document and a package envelope are then built and signed with a firm key. A successful run
 * returns the envelope with the account element in its ElementList, carrying a server signature
 * plus a counter-signature from the card. A key the API refuses gives status false and shows a
 * message box with the same text. The card collection keeps these tests from running in parallel
 * with other tests that use the same token.
 */
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using GibUserAccount.WinForm.Classes;
using GibUserAccount.WinForm.Classes.Business;
using GibUserAccount.WinForm.Classes.Constants;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Tools;
using ModernUI;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    /// <summary>
    /// SignCounterForUser against the firm API stand-in and the SoftHSM2 card.
    /// </summary>
    [Collection("card")]
    public class SignerManagerTests
    {
        /// <summary>
        /// Leaves static state behind: frmGiris.certInfo and the open card session. Each test calls
        /// it first, so none depends on another test having run.
        /// </summary>
        internal static async Task LogIn()
        {
            var terminal = SmartCardManager.GetTerminals().Single(t => t.Contains("TEST KART"));
            frmGiris.certInfo = SmartCardManager.GetCertificateInfoWithoutPin(terminal);
            await SmartCardManager.OpenSmartCardSession(terminal, "1234");
        }

        private static XmlDocument UserDocument(bool isAcma)
        {
            var dto = new UserAccountDto
            {
                Unvan = "AHMET YILMAZ", Ad = "AHMET", Soyad = "YILMAZ", VknTckn = "12345678901",
                UserOptionCode = UserOptionCodeConstant.EFatura.UserOptionCode, GondericiBirim = "urn:mail:defaultgb@ahmetyilmaz.com.tr"
            };
            // true picks CreateProcessUserXml and false picks CreateCancelUserXml; both results
            // become an XmlDocument through ProcessAccountToXmlDocument.
            return isAcma ? XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateProcessUserXml(dto))
                          : XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateCancelUserXml(dto));
        }

        /// <summary>
        /// The envelope is always built with IsAcma true. The ElementType assertion shows that the
        /// returned type follows SignCounterForUser's own isAcma argument.
        /// </summary>
        private static XmlDocument Envelope() => UserEnvelopeProcess.CreateUserEnvelopeXml(new CreateXmlEnvelopeDto
        {
            IsAcma = true, EnvelopeId = "0c7b6a52-1111-4222-8333-444455556666", PartyIdentiferValue = "urn:mail:userpk@gib.gov.tr"
        });

        [Theory]
        [InlineData(true, "PROCESSUSERACCOUNT", "ProcessUserAccount")]
        [InlineData(false, "CANCELUSERACCOUNT", "CancelUserAccount")]
        public async Task SignedDocument_InEnvelope_CarriesValidServerAndCardCounterSignatures(bool isAcma, string elementType, string elementName)
        {
            await LogIn();

            var result = await new SignerManager().SignCounterForUser(Envelope(), UserDocument(isAcma), isAcma, "TEST-FIRMA-KEY");

            // The message is passed as the failure text, so a refused call shows why.
            Assert.True(result.status, result.message);
            Assert.Equal(elementType, result.data.GetElementsByTagName("ElementType")[0].InnerText);
            var element = result.data.GetElementsByTagName("ElementList")[0].ChildNodes.OfType<XmlElement>().Single();
            Assert.Equal(elementName, element.LocalName);

            // PreserveWhitespace keeps the exact text that was signed; reformatting whitespace
            // would change the digests and fail CheckSignature.
            var signed = new XmlDocument { PreserveWhitespace = true };
            signed.LoadXml(element.OuterXml);
            var signatures = signed.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().ToList();
            // Exactly two signatures: the server's comes first in document order, then the card's
            // inside a CounterSignature element.
            Assert.Equal(2, signatures.Count);

            var server = new SignedXml(signed);
            server.LoadXml(signatures[0]);
            Assert.True(server.CheckSignature());
            Assert.Equal("CounterSignature", signatures[1].ParentNode.LocalName);
            var counter = new SignedXml(signed);
            counter.LoadXml(signatures[1]);
            // Checked against the card certificate alone; passing true verifies only the signature
            // and skips certificate chain validation.
            Assert.True(counter.CheckSignature(SmartCardManager.GetCertificiate(), true));
            // The server signature's single KeyInfo certificate must differ from the card's, which
            // shows the first signature did not come from the card.
            Assert.NotEqual(SmartCardManager.GetCertificiate().Thumbprint, server.KeyInfo.OfType<KeyInfoX509Data>().Single().Certificates.OfType<System.Security.Cryptography.X509Certificates.X509Certificate2>().Single().Thumbprint);
        }

        [Fact]
        public async Task KeyTheApiRefuses_IsShownAndGivesStatusFalse()
        {
            await LogIn();
            string shown = null;
            // A background task polls Application.OpenForms every 100 ms, up to 100 times, until a
            // ModernMessageBox appears. It reads the box's MessageText and closes it through
            // Invoke on the box's own thread, so the signing call can go on.
            var closer = Task.Run(() =>
            {
                for (var i = 0; i < 100 && shown == null; i++, Thread.Sleep(100))
                    foreach (var box in Application.OpenForms.OfType<ModernMessageBox>().ToList())
                        box.Invoke((MethodInvoker)(() => { shown = box.MessageText; box.Close(); }));
            });

            var result = await new SignerManager().SignCounterForUser(Envelope(), UserDocument(true), true, "BILINMEYEN-KEY");
            await closer;

            Assert.False(result.status);
            // The refused key's name must appear in the returned message.
            Assert.Contains("BILINMEYEN-KEY", result.message);
            Assert.Equal(result.message, shown);
        }
    }
}
