/*
 * Checks the XML that UserEnvelopeProcess builds. CreateProcessUserXml and CreateCancelUserXml
 * give typed account objects, which XmlTool.ProcessAccountToXmlDocument turns into an XmlDocument,
 * and CreateUserEnvelopeXml gives the outer StandardBusinessDocument package. Tests query the
 * output with XPath under prefixes bound in Ns, so they depend on namespace URIs rather than the
 * prefixes the serializer chose. They cover the fixed sender and empty signature element, the
 * GB-then-PK records for EFatura, name fields chosen by identifier length, the single record
 * without a role for the other option codes, and the envelope header and package fields.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using GibService.Business.Classes.UblTypes.UserAccount;
using GibUserAccount.WinForm.Classes;
using GibUserAccount.WinForm.Classes.Business;
using GibUserAccount.WinForm.Classes.Constants;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Tools;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    public class UserEnvelopeProcessTests
    {
        /// <summary>
        /// Namespace of the account elements such as ProcessUserAccount, DataArea, UserAccount and
        /// FamilyName.
        /// </summary>
        private const string Hr = "http://www.hr-xml.org/3";
        /// <summary>
        /// Namespace of ApplicationArea, Sender, Signature, Process, Cancel and GivenName.
        /// </summary>
        private const string Oa = "http://www.openapplications.org/oagis/9";

        /// <summary>
        /// Builds an 11-digit VknTckn person; gb and pk fill GondericiBirim and PostaKutusu and
        /// stay null when omitted.
        /// </summary>
        private static UserAccountDto Person(string optionCode, string gb = null, string pk = null) => new UserAccountDto
        {
            Unvan = "AHMET YILMAZ", Ad = "AHMET", Soyad = "YILMAZ", VknTckn = "12345678901",
            UserOptionCode = optionCode, GondericiBirim = gb, PostaKutusu = pk
        };

        /// <summary>
        /// Every queried element except the envelope's Elements block is namespaced, so XPath needs
        /// these prefix bindings to match anything.
        /// </summary>
        private static XmlNamespaceManager Ns(XmlDocument doc)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("hr", Hr);
            ns.AddNamespace("oa", Oa);
            ns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            ns.AddNamespace("sh", "http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader");
            ns.AddNamespace("ef", "http://www.efatura.gov.tr/package-namespace");
            return ns;
        }

        [Fact]
        public void ProcessDocument_ForEFatura_HoldsGbThenPkRecord_WithSenderAndSignaturePlaceholder()
        {
            var dto = Person(UserOptionCodeConstant.EFatura.UserOptionCode, "urn:mail:defaultgb@ornek.com.tr", "urn:mail:defaultpk@ornek.com.tr");

            var doc = XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateProcessUserXml(dto));
            var ns = Ns(doc);

            // The document must start with the root element, not with an XML declaration.
            Assert.NotEqual(XmlNodeType.XmlDeclaration, doc.FirstChild.NodeType);
            Assert.Equal("ProcessUserAccount", doc.DocumentElement.LocalName);
            Assert.Equal(Hr, doc.DocumentElement.NamespaceURI);
            // The sender LogicalID is 1234567890 regardless of the user's own number, which is
            // 12345678901 here.
            Assert.Equal("1234567890", doc.SelectSingleNode("/hr:ProcessUserAccount/oa:ApplicationArea/oa:Sender/oa:LogicalID", ns).InnerText);
            var placeholder = doc.SelectSingleNode("//oa:ApplicationArea/oa:Signature/ds:Signature", ns);
            // The signature element exists but is empty at this stage; the signing step adds its
            // content.
            Assert.False(placeholder.HasChildNodes);
            Assert.NotNull(doc.SelectSingleNode("//hr:DataArea/oa:Process", ns));
            var accounts = doc.SelectNodes("//hr:DataArea/hr:UserAccount", ns).Cast<XmlElement>().ToList();
            // EFatura gives two UserAccount records in fixed order: GB, whose work scope is
            // GondericiBirim, then PK, whose work scope is PostaKutusu.
            Assert.Equal(new[] { "GB", "PK" }, accounts.Select(a => a.SelectSingleNode("hr:UserRole/hr:RoleCode", ns).InnerText));
            Assert.Equal(new[] { dto.GondericiBirim, dto.PostaKutusu }, accounts.Select(a => a.SelectSingleNode("hr:AuthorizedWorkScope/hr:WorkScopeCode", ns).InnerText));
            // Both records repeat the user ID and option code. For an 11-digit number they carry
            // GivenName and FamilyName and no FormattedName.
            Assert.All(accounts, a =>
            {
                Assert.Equal("12345678901", a.SelectSingleNode("hr:UserID", ns).InnerText);
                Assert.Equal(dto.UserOptionCode, a.SelectSingleNode("hr:AccountConfiguration/hr:UserOptionCode", ns).InnerText);
                Assert.Equal("AHMET", a.SelectSingleNode("hr:PersonName/oa:GivenName", ns).InnerText);
                Assert.Equal("YILMAZ", a.SelectSingleNode("hr:PersonName/hr:FamilyName", ns).InnerText);
                Assert.Null(a.SelectSingleNode("hr:PersonName/hr:FormattedName", ns));
            });
        }

        [Fact]
        public void ApplicationArea_KeepsSenderTimeAndSignature_UnderDataContractSerializer()
        {
            // Only the ApplicationArea part is round-tripped, since it holds the DateTime and the
            // raw signature element.
            var area = UserEnvelopeProcess.CreateProcessUserXml(Person(UserOptionCodeConstant.EFatura.UserOptionCode)).ApplicationArea;
            var serializer = new DataContractSerializer(typeof(ApplicationAreaType));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, area);
            stream.Position = 0;

            // The copy must keep the sender, the exact creation time and the signature element
            // held in Signature.Any.
            var copy = (ApplicationAreaType)serializer.ReadObject(stream);

            Assert.Equal("1234567890", copy.Sender.LogicalID.Value);
            Assert.Equal(area.CreationDateTime, copy.CreationDateTime);
            Assert.Equal("Signature", copy.Signature.Any.LocalName);
        }

        /// <summary>
        /// A 10-digit VknTckn switches PersonName to the Unvan in FormattedName and drops the given
        /// and family names, the reverse of the 11-digit case above.
        /// </summary>
        [Fact]
        public void TenDigitVkn_GivesFormattedNameOnly()
        {
            var dto = Person(UserOptionCodeConstant.EFatura.UserOptionCode, "urn:mail:defaultgb@ornek.com.tr");
            dto.VknTckn = "1234567890";
            dto.Unvan = "ÖRNEK TİCARET A.Ş.";

            var doc = XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateProcessUserXml(dto));
            var ns = Ns(doc);

            Assert.Equal("ÖRNEK TİCARET A.Ş.", doc.SelectSingleNode("//hr:PersonName/hr:FormattedName", ns).InnerText);
            Assert.Null(doc.SelectSingleNode("//hr:PersonName/oa:GivenName", ns));
            Assert.Null(doc.SelectSingleNode("//hr:PersonName/hr:FamilyName", ns));
        }

        [Fact]
        public void BareAccount_IsForEArsivEmmEsmm_OnProcessAndCancel()
        {
            // For EArsiv, EMM and ESMM, both process and cancel give a single UserAccount with no
            // UserRole, even when a GondericiBirim is supplied.
            foreach (var option in new[] { UserOptionCodeConstant.EArsiv, UserOptionCodeConstant.EMM, UserOptionCodeConstant.ESMM })
            {
                var process = XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateProcessUserXml(Person(option.UserOptionCode, "urn:mail:gb@ornek.com.tr")));
                var ns = Ns(process);
                Assert.Single(process.SelectNodes("//hr:UserAccount", ns));
                Assert.Null(process.SelectSingleNode("//hr:UserRole", ns));

                // The cancel case passes neither GB nor PK.
                var cancel = XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateCancelUserXml(Person(option.UserOptionCode)));
                Assert.Equal("CancelUserAccount", cancel.DocumentElement.LocalName);
                // The DataArea verb here is oa:Cancel instead of the oa:Process the process
                // document carries.
                Assert.NotNull(cancel.SelectSingleNode("//hr:DataArea/oa:Cancel", ns));
                Assert.Single(cancel.SelectNodes("//hr:UserAccount", ns));
                Assert.Null(cancel.SelectSingleNode("//hr:UserRole", ns));
            }
        }

        [Fact]
        public void Envelope_CarriesPackageTypeAndHeader_WithoutDeclaration()
        {
            var doc = UserEnvelopeProcess.CreateUserEnvelopeXml(new CreateXmlEnvelopeDto
            {
                IsAcma = false, EnvelopeId = "6f1c3f0e-0000-4000-8000-000000000001", PartyIdentiferValue = "urn:mail:userpk@gib.gov.tr"
            });
            var ns = Ns(doc);

            // Every top-level node is checked, not just the first, so no declaration may appear
            // anywhere before the root.
            Assert.DoesNotContain(doc.ChildNodes.Cast<XmlNode>(), n => n.NodeType == XmlNodeType.XmlDeclaration);
            Assert.Equal("StandardBusinessDocument", doc.DocumentElement.LocalName);
            var header = doc.SelectSingleNode("/sh:StandardBusinessDocument/sh:StandardBusinessDocumentHeader", ns);
            Assert.Equal("urn:mail:userpk@gib.gov.tr", header.SelectSingleNode("sh:Sender/sh:Identifier", ns).InnerText);
            // The contact typed VKN_TCKN carries the same fixed 1234567890 as the account
            // document's sender LogicalID.
            Assert.Equal("1234567890", header.SelectSingleNode("sh:Sender/sh:ContactInformation[sh:ContactTypeIdentifier='VKN_TCKN']/sh:Contact", ns).InnerText);
            Assert.Equal("GIB", header.SelectSingleNode("sh:Receiver/sh:Identifier", ns).InnerText);
            Assert.Equal("6f1c3f0e-0000-4000-8000-000000000001", header.SelectSingleNode("sh:DocumentIdentification/sh:InstanceIdentifier", ns).InnerText);
            Assert.Equal("USERENVELOPE", header.SelectSingleNode("sh:DocumentIdentification/sh:Type", ns).InnerText);
            // Elements and its children are in no namespace, so they are selected without a prefix
            // under ef:Package.
            var elements = doc.SelectSingleNode("/sh:StandardBusinessDocument/ef:Package/Elements", ns);
            // IsAcma false selects CANCELUSERACCOUNT, and ElementCount is 1.
            Assert.Equal("CANCELUSERACCOUNT", elements.SelectSingleNode("ElementType").InnerText);
            Assert.Equal("1", elements.SelectSingleNode("ElementCount").InnerText);
            // ElementList is where SignCounterForUser places the signed account element.
            Assert.NotNull(elements.SelectSingleNode("ElementList"));
        }
    }
}
