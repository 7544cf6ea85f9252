/*
 * Builds a XAdES counter signature. Parse finds the signature to countersign, and AddDocument and
 * AddKeyInfo collect optional references and key info. Sign then assembles a SignedXml whose
 * references cover those documents, the new SignedProperties and the countersigned SignatureValue,
 * with the hash signed through the external signer's SignHash as RSA with SHA-256 or ECDSA with
 * SHA-384. Before computing, Sign makes sure the unsigned-property containers, an empty
 * CounterSignature and any needed Id attributes exist in the document, and afterwards it imports
 * the result into CounterSignature. Settings and added references belong to one instance;
 * CreateCounterSignature starts a fresh one over the same signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// XAdES counter signature over a signature already in a document, signed through
    /// SmartCardManager.IExternalSigner so the key stays on the card. The counter signature goes
    /// into the countersigned signature's QualifyingProperties / UnsignedProperties /
    /// UnsignedSignatureProperties / CounterSignature, made where missing.
    /// </summary>
    internal sealed class XadesSigner
    {
        private const string XadesNamespace = "http://uri.etsi.org/01903/v1.3.2#";
        private const string DsNamespace = SignedXml.XmlDsigNamespaceUrl;

        /// <summary>
        /// The ds:Signature element the counter signature is made over; Sign edits its descendants.
        /// </summary>
        private readonly XmlElement _countersigned;
        /// <summary>
        /// References from AddDocument, added to SignedXml in call order ahead of the two fixed
        /// references.
        /// </summary>
        private readonly List<Reference> _documents = new List<Reference>();
        /// <summary>
        /// Written as KeyInfo X509Data only when set; it is separate from the signer's certificate,
        /// which goes into SigningCertificate.
        /// </summary>
        private X509Certificate2 _keyInfoCertificate;

        static XadesSigner()
        {
            // Registers the ECDSA P-384/SHA-384 description under its signature method URI once
            // per process, so CryptoConfig can resolve that URI when the signature is computed.
            CryptoConfig.AddAlgorithm(typeof(EcdsaSha384SignatureDescription), XmlSignatureUris.SignatureMethod(XmlSignatureSuite.EcdsaP384Sha384));
        }

        private XadesSigner(XmlDocument document, XmlElement countersigned)
        {
            Document = document;
            _countersigned = countersigned;
        }

        public XmlDocument Document { get; }
        /// <summary>
        /// Defaults to the moment the instance is made; written into SigningTime as local time with
        /// its offset.
        /// </summary>
        public DateTime SigningTime { get; set; } = DateTime.Now;
        /// <summary>
        /// Only RsaPkcs1Sha256 signs with RSA; any other value takes the ECDSA SHA-384 path.
        /// </summary>
        public XmlSignatureSuite SignatureMethod { get; set; } = XmlSignatureSuite.RsaPkcs1Sha256;
        /// <summary>
        /// Written as SignerRole / ClaimedRoles when set.
        /// </summary>
        public string ClaimedRole { get; set; }
        /// <summary>
        /// Transform algorithms of the reference to the countersigned SignatureValue.
        /// </summary>
        public List<string> CountersignedTransforms { get; } = new List<string> { SignedXml.XmlDsigExcC14NTransformUrl };

        /// <summary>
        /// The first ds:Signature of the document, the one a counter signature is made over.
        /// </summary>
        public static XadesSigner Parse(XmlDocument document)
        {
            // Signature elements without children are skipped; among the rest, document order
            // decides.
            var signature = document.GetElementsByTagName("Signature", DsNamespace).OfType<XmlElement>().FirstOrDefault(e => e.HasChildNodes);
            if (signature == null) throw new CryptographicException("Belgede imza bulunamadı.");
            return new XadesSigner(document, signature);
        }

        /// <summary>
        /// Only the document and the countersigned element carry over; references, key info, role,
        /// time and method start at their defaults.
        /// </summary>
        public XadesSigner CreateCounterSignature() => new XadesSigner(Document, _countersigned);

        /// <summary>
        /// A reference to a part of the document ("" for all of it), digested after the given
        /// transforms and exclusive canonicalization.
        /// </summary>
        public void AddDocument(string uri, IEnumerable<string> transforms, string digestMethod)
        {
            var reference = new Reference(uri) { DigestMethod = digestMethod };
            // Exclusive canonicalization is always appended last, e.g. [enveloped] yields
            // enveloped then exc-c14n; an unknown algorithm throws NotSupportedException before
            // the reference is stored.
            foreach (var transform in transforms.Concat(new[] { SignedXml.XmlDsigExcC14NTransformUrl }))
                reference.AddTransform(CreateTransform(transform));
            _documents.Add(reference);
        }

        public void AddKeyInfo(X509Certificate2 certificate) => _keyInfoCertificate = certificate;

        public void Sign(SmartCardManager.IExternalSigner signer)
        {
            var certificate = signer.Certificate;
            // Fresh GUID-based Ids on every call, so signing again does not repeat Ids.
            var signatureId = "Signature-" + Guid.NewGuid();
            var signedPropertiesId = "SignedProperties-" + Guid.NewGuid();
            // Throws InvalidOperationException when the countersigned signature has no direct
            // ds:SignatureValue child.
            var countersignedValue = _countersigned.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "SignatureValue" && e.NamespaceURI == DsNamespace);

            var signedXml = new UblSignedXml(Document);
            signedXml.Signature.Id = signatureId;
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = XmlSignatureUris.SignatureMethod(SignatureMethod);
            // The computed hash is passed to the card; on the ECDSA path the card's result goes
            // through NormalizeToIeeeP1363 with the certificate.
            if (SignatureMethod == XmlSignatureSuite.RsaPkcs1Sha256)
                signedXml.SigningKey = new ExternalSigningRsa(certificate, hash => signer.SignHash(hash, HashAlgorithmName.SHA256));
            else
                signedXml.SigningKey = new ExternalSigningEcdsa(certificate, hash => EcdsaSignatureFormats.NormalizeToIeeeP1363(signer.SignHash(hash, HashAlgorithmName.SHA384), certificate));

            foreach (var reference in _documents) signedXml.AddReference(reference);
            // Both fixed references digest with SHA-256 whatever SignatureMethod is; their Type
            // URIs mark them as XAdES SignedProperties and countersigned signature.
            var signedProperties = new Reference("#" + signedPropertiesId) { Type = "http://uri.etsi.org/01903#SignedProperties", DigestMethod = SignedXml.XmlDsigSHA256Url };
            signedProperties.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(signedProperties);
            // IdOf may write a new Id onto the countersigned SignatureValue here, changing the
            // document before ComputeSignature.
            var countersignedReference = new Reference("#" + IdOf(countersignedValue, "SignatureValue-")) { Type = "http://uri.etsi.org/01903#CountersignedSignature", DigestMethod = SignedXml.XmlDsigSHA256Url };
            foreach (var transform in CountersignedTransforms) countersignedReference.AddTransform(CreateTransform(transform));
            signedXml.AddReference(countersignedReference);

            // Matches the SHA-256 digest over the certificate's DER bytes in CertDigest.
            var digestMethod = Element("ds", "DigestMethod", DsNamespace);
            digestMethod.SetAttribute("Algorithm", SignedXml.XmlDsigSHA256Url);
            // X509SerialNumber is written in decimal: the hex SerialNumber string is parsed base
            // 16, e.g. "0A1F" becomes 2591. A null ClaimedRole leaves SignerRole out, because
            // Element skips null content.
            var signedPropertiesElement = Element("xades", "SignedProperties", XadesNamespace,
                    Element("xades", "SignedSignatureProperties", XadesNamespace,
                        Element("xades", "SigningTime", XadesNamespace, XmlConvert.ToString(SigningTime, XmlDateTimeSerializationMode.Local)),
                        Element("xades", "SigningCertificate", XadesNamespace,
                            Element("xades", "Cert", XadesNamespace,
                                Element("xades", "CertDigest", XadesNamespace,
                                    digestMethod,
                                    Element("ds", "DigestValue", DsNamespace, Convert.ToBase64String(SHA256.Create().ComputeHash(certificate.RawData)))),
                                Element("xades", "IssuerSerial", XadesNamespace,
                                    Element("ds", "X509IssuerName", DsNamespace, certificate.Issuer),
                                    Element("ds", "X509SerialNumber", DsNamespace, new Org.BouncyCastle.Math.BigInteger(certificate.SerialNumber, 16).ToString())))),
                        ClaimedRole == null ? null : Element("xades", "SignerRole", XadesNamespace,
                            Element("xades", "ClaimedRoles", XadesNamespace, Element("xades", "ClaimedRole", XadesNamespace, ClaimedRole)))));
            signedPropertiesElement.SetAttribute("Id", signedPropertiesId);
            var qualifyingProperties = Element("xades", "QualifyingProperties", XadesNamespace, signedPropertiesElement);
            // Target points at the new signature's own Id, while the SignedProperties reference
            // resolves through signedPropertiesId inside this ds:Object.
            qualifyingProperties.SetAttribute("Target", "#" + signatureId);
            var dataObject = new DataObject();
            dataObject.LoadXml(Element("ds", "Object", DsNamespace, qualifyingProperties));
            signedXml.AddObject(dataObject);

            if (_keyInfoCertificate != null) signedXml.KeyInfo.AddClause(new KeyInfoX509Data(_keyInfoCertificate));

            // The containers go in before signing, so the whole-document digest already holds them.
            var unsigned = Child(Child(Child(Child(_countersigned, DsNamespace, "Object"), XadesNamespace, "QualifyingProperties"), XadesNamespace, "UnsignedProperties"), XadesNamespace, "UnsignedSignatureProperties");
            // Child returns the existing containers or creates them, so the empty CounterSignature
            // is already in place when the document digest is taken.
            var counterSignature = unsigned.AppendChild(Element("xades", "CounterSignature", XadesNamespace));
            signedXml.ComputeSignature();
            // The finished ds:Signature is imported only now, so digests over the whole document
            // saw CounterSignature empty.
            counterSignature.AppendChild(Document.ImportNode(signedXml.GetXml(), true));
        }

        /// <summary>
        /// Maps a transform URI to its instance; only these four URIs are supported.
        /// </summary>
        private static Transform CreateTransform(string algorithm)
        {
            switch (algorithm)
            {
                case SignedXml.XmlDsigEnvelopedSignatureTransformUrl: return new XmlDsigEnvelopedSignatureTransform();
                case SignedXml.XmlDsigExcC14NTransformUrl: return new XmlDsigExcC14NTransform();
                case XmlSignatureUris.C14N20010315: return new XmlDsigC14NTransform();
                case XmlSignatureUris.C14N20010315WithComments: return new XmlDsigC14NWithCommentsTransform();
                default: throw new NotSupportedException("Desteklenmeyen dönüşüm: " + algorithm);
            }
        }

        /// <summary>
        /// The element's Id, given to it first when it has none; the countersigned signature's
        /// value is referenced by it.
        /// </summary>
        private static string IdOf(XmlElement element, string prefix)
        {
            // An existing Id is kept, so repeated counter signatures reuse it.
            if (!element.HasAttribute("Id")) element.SetAttribute("Id", prefix + Guid.NewGuid());
            return element.GetAttribute("Id");
        }

        /// <summary>
        /// The first child of that name, made when missing; a new QualifyingProperties targets
        /// the countersigned signature.
        /// </summary>
        private XmlElement Child(XmlElement parent, string ns, string name)
        {
            // For ds:Object only one holding QualifyingProperties counts, so a ds:Object with
            // other content is passed over and a new one appended.
            var child = parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name && e.NamespaceURI == ns
                && (name != "Object" || e.SelectSingleNode("*[local-name()='QualifyingProperties']") != null));
            if (child != null) return child;
            // The prefix follows the namespace: ds for XML-DSig, xades otherwise.
            child = (XmlElement)parent.AppendChild(Element(ns == DsNamespace ? "ds" : "xades", name, ns));
            // IdOf gives the countersigned signature an Id first when it has none.
            if (name == "QualifyingProperties") child.SetAttribute("Target", "#" + IdOf(_countersigned, "Signature-"));
            return child;
        }

        private XmlElement Element(string prefix, string name, string ns, params object[] content)
        {
            var element = Document.CreateElement(prefix, name, ns);
            // Null items are dropped; other non-node items are cast to string and become text, so
            // any other type throws InvalidCastException.
            foreach (var item in content.Where(c => c != null))
                element.AppendChild(item as XmlNode ?? Document.CreateTextNode((string)item));
            return element;
        }
    }
}
