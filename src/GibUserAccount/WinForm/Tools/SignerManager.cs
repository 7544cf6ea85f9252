using GibUserAccount.WinForm.Classes.Dtos;
using ModernUI;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.xmlsignature;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.config;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.model.xades;

namespace GibUserAccount.WinForm.Tools
{

    /// <summary>
    /// XAdES counter-signing with the ESYA library and the smart card. Each signature gets a fresh
    /// Context.
    /// </summary>
    public class SignerManager
    {
        private string CONFIG;//Imza icin gereken event logging vb ayarlari tutan xml
        private string BASE_DIR;//Program calisan dizin - xmlsignature.config icerisindeki {CONFIG} ifadesinin bulunmus hali

        public SignerManager()
        {
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SignLibrary", "config", "xmlsignature-config.xml");
            // This is the working directory, while the config path is based on the application
            // folder; the two differ when the program is started from another folder.
            BASE_DIR = Directory.GetCurrentDirectory();

            CONFIG = configPath;
        }

        /// <summary>
        /// Local Sayaç imzalamak için kullanılan fonksiyon.
        /// </summary>
        /// <param name="xmlDocument">Imzalanacak xml dokumani</param>
        /// <param name="envelopeXml">Imzanin yerlestirildigi zarf xml</param>
        public string SignCounter(XmlDocument xmlDocument, XmlDocument envelopeXml)
        {
            //Normal imza işlemleri aşağıdaki gibidir.
            //xmlDocument : XML to be signed
            Context context = CreateContext();
            var baseImzaXmlParse = "";
            context.Document = xmlDocument;

            // xmlDocument must already hold a signature; the counter signature is made over it.
            XMLSignature signature = XMLSignature.parse(xmlDocument, context);

            XMLSignature counter_signature = signature.createCounterSignature();
            // Index 1 is the second reference in SignedInfo. When it has no transforms, a new list
            // is attached so C14N can be added.
            Reference signed_documnet_reference = (Reference)counter_signature.SignedInfo.getReference(1);
            Transforms signed_document_transforms = signed_documnet_reference.getTransforms();
            if (signed_document_transforms == null)
            {
                signed_document_transforms = new Transforms(context);
                signed_documnet_reference.setTransforms(signed_document_transforms);
            }

            // Inclusive C14N is added only when missing, compared case-insensitively, so it never
            // appears twice.
            bool isC14NAlreadyExist = false;
            //Farkli transformlar ekliyoruz.
            for (int i = 0; i < signed_document_transforms.TransformCount; i++)
            {
                var ifExists = signed_document_transforms.getTransform(i);
                if ("http://www.w3.org/TR/2001/REC-xml-c14n-20010315".Equals(ifExists.Algorithm, StringComparison.InvariantCultureIgnoreCase))
                {
                    isC14NAlreadyExist = true;
                    break;
                }
            }
            if (!isC14NAlreadyExist)
            {
                signed_document_transforms.addTransform(new Transform(context, "http://www.w3.org/TR/2001/REC-xml-c14n-20010315"));
            }
            // Local time of this machine.
            counter_signature.SigningTime = DateTime.Now;

            counter_signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;
            SignerRole signerRole = new SignerRole(context, new ClaimedRole[] {
            new ClaimedRole(context, "Tedarikçi")
            });
            counter_signature.QualifyingProperties.SignedSignatureProperties.SignerRole = signerRole;
            BaseSigner counterSinger = SmartCardManager.GetSigner();
            counter_signature.sign(counterSinger);

            // The signed document must contain ProcessUserAccount. Its OuterXml, now carrying the
            // counter signature, becomes the whole content of the envelope's ElementList.
            var baseImzaXmlParse4 = ((XmlElement)counter_signature.Document.GetElementsByTagName("ProcessUserAccount")[0]);
            baseImzaXmlParse += baseImzaXmlParse4.OuterXml;

            var totalCountSign4 = (XmlElement)envelopeXml.GetElementsByTagName("ElementCount")[0];
            if (totalCountSign4 != null)
            {
                // Exactly one element goes into ElementList. When either tag is missing, that step
                // is skipped without error.
                totalCountSign4.InnerText = "1";
            }
            var signatureList4 = (XmlElement)envelopeXml.GetElementsByTagName("ElementList")[0];
            if (signatureList4 != null)
            {
                signatureList4.InnerXml = baseImzaXmlParse;
            }

            var xmlPageSettings = envelopeXml.GetElementsByTagName("ProcessUserAccount");
            foreach (XmlElement xmlElement in xmlPageSettings)
            {
                // Runs after ElementList is filled, so the inserted copy also gets these
                // declarations.
                xmlElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xmlElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            }

            // envelopeXml is changed in place as well as returned as text.
            return envelopeXml.OuterXml;
        }

        /// <summary>
        /// Sunucular üzerinde bulunan sayaç'ı and kullanıcı imzalamak için kullanılır.
        /// </summary>
        /// <param name="xmlDocument">Sunucudaki xml</param>
        /// <param name="outXmlDocument">Çıktının soap formatında kaydedildiği xml</param>
        /// <param name="isAcma">Kullanıcı açma ise true aşksa false </param>
        /// <returns></returns>
        public async Task<DataResult<XmlDocument>> SignCounterForUser(XmlDocument outXmlDocument, XmlDocument xmlDocument, bool isAcma, string key)
        {
            // Every failure returns status false instead of throwing; server-side failures also
            // show a message box first.
            try
            {
                var signNodeName = ((isAcma) ? "ProcessUserAccount" : "CancelUserAccount");
                var signatureListString = "";
                var totalCountSign = (XmlElement)outXmlDocument.GetElementsByTagName("ElementCount")[0];
                if (totalCountSign != null)
                {
                    totalCountSign.InnerText = "1";
                }
                // The replace is case-sensitive over the whole text and reparses the document, so
                // node references taken earlier, such as totalCountSign, no longer belong to it.
                // ElementCount is set before this, so its value survives.
                if (!isAcma)
                    outXmlDocument.InnerXml = outXmlDocument.InnerXml.Replace("PROCESSUSERACCOUNT", "CANCELUSERACCOUNT");
                var dByte = Encoding.UTF8.GetBytes(xmlDocument.OuterXml);
                // Property names d and key become the JSON field names; Newtonsoft writes the byte
                // array as base64.
                var kullaniciAcmaRequest = new { d = dByte, key = key };
                // Two layers: the outer result reports the HTTP call, the inner one the service's
                // own status and the signed bytes.
                var response = await HttpClientTool.HttpPostRequest<DataResult<byte[]>>("FirmaHizmet/KullaniciAcmaSign", Newtonsoft.Json.JsonConvert.SerializeObject(kullaniciAcmaRequest));
                if (!response.status)
                {
                    ModernMessageBox.Show(null, response.message,
                        "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Information);
                    return new DataResult<XmlDocument> { status = response.status, message = response.message };
                }

                if (!response.data.status)
                {
                    ModernMessageBox.Show(null, response.data.message,
                        "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Information);
                    return new DataResult<XmlDocument> { status = response.data.status, message = response.data.message };
                }

                XmlDocument xmlCounterDocument = new XmlDocument();
                // Whitespace must stay as received, since the existing signature's digests cover
                // it.
                xmlCounterDocument.PreserveWhitespace = true;
                xmlCounterDocument.LoadXml(Encoding.UTF8.GetString(response.data.data));

                Context context = CreateContext();
                context.Document = xmlCounterDocument;
                XMLSignature signature = XMLSignature.parse(xmlCounterDocument, context);
                XMLSignature counter_signature = signature.createCounterSignature();
                //Sayit imza zamani
                counter_signature.SigningTime = DateTime.Now;
                //Imzalama yontemi olarak sertifikaya gore RSA SHA256 ya da ECDSA SHA384 secilir
                if (frmGiris.certInfo.PublicKeyAlgorithm == "RSA")
                    counter_signature.SignedInfo.SignatureMethod = SignatureMethod.RSA_SHA256;
                else
                    counter_signature.SignedInfo.SignatureMethod = SignatureMethod.ECDSA_SHA384;


                //Transform listesinde enveloped - sifrelenmemis olmasi ihtimaline karsin enveloped transformu eklenir
                Transforms counterTransform = new Transforms(context);
                // With the empty URI passed to addDocument below, the whole document is signed,
                // and the enveloped transform leaves the signature itself out of that digest.
                counterTransform.addTransform(new Transform(context, "http://www.w3.org/2000/09/xmldsig#enveloped-signature"));

                //Imzanin alaticagi dokumanlar
                counter_signature.addDocument("" //imzalanacak elementin id si
                    , "application/xml" //tipi
                    , counterTransform //kullanilacak elementlerin donusumu
                    , DigestMethod.SHA_256 //ozet algoritmasi
                    , false //gomulu dokuman olup olmayacagi
                    );

                //KeyInfo'nun eklenmesi
                counter_signature.addKeyInfo(SmartCardManager.GetCertificiate());
                BaseSigner counterSinger = SmartCardManager.GetSigner();
                counter_signature.sign(counterSinger);
                // signNodeName must be present in the returned document. Its OuterXml replaces the
                // whole content of ElementList.
                var baseImzaXmlParse4 = ((XmlElement)counter_signature.Document.GetElementsByTagName(signNodeName)[0]);
                signatureListString += baseImzaXmlParse4.OuterXml;
                var signatureList = (XmlElement)outXmlDocument.GetElementsByTagName("ElementList")[0];
                if (signatureList != null)
                {
                    signatureList.InnerXml = signatureListString;
                }

                // Runs after insertion, so the new element gets the declarations too.
                var xmlPageSettings = outXmlDocument.GetElementsByTagName(signNodeName);
                foreach (XmlElement xmlElement in xmlPageSettings)
                {
                    xmlElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    xmlElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                }
                // This is the same outXmlDocument, changed in place.
                return new DataResult<XmlDocument> { data = outXmlDocument, status = true };
            }
            catch (Exception ex)
            {
                return new DataResult<XmlDocument> { status = false, message = ex.Message + " " + ex.InnerException?.Message };
            }
        }

        /// <summary>
        /// Paths come from the constructor: BASE_DIR as the base folder, CONFIG as the signature
        /// config file.
        /// </summary>
        private Context CreateContext()
        {
            Context context = new Context(BASE_DIR);
            context.Config = new Config(CONFIG);
            return context;
        }
    }
}
