/*
 * Adds a XAdES counter-signature, made with the smart card's signer, to already signed user
 * account XML and writes the result into a SOAP envelope. SignCounter does this for a document
 * already in hand and always copies ProcessUserAccount. SignCounterForUser first posts the
 * document and a key to FirmaHizmet/KullaniciAcmaSign, loads the signed XML that comes back, adds
 * a whole-document counter-signature with KeyInfo, and copies ProcessUserAccount or
 * CancelUserAccount. Both methods set ElementCount to 1, replace ElementList's content and add xsi
 * and xsd declarations, which changes the envelope passed in.
 */
using GibUserAccount.WinForm.Classes.Dtos;
using ModernUI;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography.Xml;
using System.Xml;
using GibUserAccount.WinForm.Tools.Xades;

namespace GibUserAccount.WinForm.Tools
{

    /// <summary>
    /// XAdES counter-signing with XadesSigner and the smart card.
    /// </summary>
    public class SignerManager
    {

        /// <summary>
        /// Local Sayaç imzalamak için kullanılan fonksiyon.
        /// </summary>
        /// <param name="xmlDocument">Imzalanacak xml dokumani</param>
        /// <param name="envelopeXml">Imzanin yerlestirildigi zarf xml</param>
        public string SignCounter(XmlDocument xmlDocument, XmlDocument envelopeXml)
        {
            //Normal imza işlemleri aşağıdaki gibidir.
            //xmlDocument : XML to be signed
            var baseImzaXmlParse = "";

            XadesSigner signature = XadesSigner.Parse(xmlDocument);

            XadesSigner counter_signature = signature.CreateCounterSignature();
            // The transforms of the reference to the countersigned signature value.
            var signed_document_transforms = counter_signature.CountersignedTransforms;

            bool isC14NAlreadyExist = false;
            //Farkli transformlar ekliyoruz.
            for (int i = 0; i < signed_document_transforms.Count; i++)
            {
                var transform = signed_document_transforms[i];
                // Canonical XML 1.0 is compared case-insensitively and the scan stops at the first
                // match, so it is appended only when absent and never appears twice.
                if ("http://www.w3.org/TR/2001/REC-xml-c14n-20010315".Equals(transform, StringComparison.InvariantCultureIgnoreCase))
                {
                    isC14NAlreadyExist = true;
                    break;
                }
            }
            if (!isC14NAlreadyExist)
            {
                signed_document_transforms.Add("http://www.w3.org/TR/2001/REC-xml-c14n-20010315");
            }
            counter_signature.SigningTime = DateTime.Now;

            counter_signature.SignatureMethod = XmlSignatureSuite.Rsa;
            counter_signature.ClaimedRole = "Tedarikçi";
            // SigningTime and ClaimedRole map to XAdES signed properties, so they must be set
            // before Sign is called.
            var counterSigner = SmartCardManager.GetSigner();
            counter_signature.Sign(counterSigner);

            // With no ProcessUserAccount, the indexer returns null and OuterXml throws
            // NullReferenceException, which SignCounter lets escape to its caller.
            var signedUserAccount = ((XmlElement)counter_signature.Document.GetElementsByTagName("ProcessUserAccount")[0]);
            baseImzaXmlParse += signedUserAccount.OuterXml;

            // Tags are matched by exact name, and each part is skipped when absent; ElementList's
            // old content is replaced, not appended to.
            var totalCountSign = (XmlElement)envelopeXml.GetElementsByTagName("ElementCount")[0];
            if (totalCountSign != null)
            {
                totalCountSign.InnerText = "1";
            }
            var signatureList = (XmlElement)envelopeXml.GetElementsByTagName("ElementList")[0];
            if (signatureList != null)
            {
                signatureList.InnerXml = baseImzaXmlParse;
            }

            var userAccountElements = envelopeXml.GetElementsByTagName("ProcessUserAccount");
            foreach (XmlElement xmlElement in userAccountElements)
            {
                // This lookup runs after the copy into ElementList, so the copied element gets the
                // declarations as well.
                xmlElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xmlElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            }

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
            try
            {
                // One name drives both the element taken from the signed document and the elements
                // given namespace declarations.
                var signNodeName = ((isAcma) ? "ProcessUserAccount" : "CancelUserAccount");
                var signatureListString = "";
                var totalCountSign = (XmlElement)outXmlDocument.GetElementsByTagName("ElementCount")[0];
                if (totalCountSign != null)
                {
                    totalCountSign.InnerText = "1";
                }
                // ElementCount was set first, so its new text is in the string that InnerXml
                // reparses. For a cancel, every PROCESSUSERACCOUNT in the markup, matched
                // case-sensitively, becomes CANCELUSERACCOUNT.
                if (!isAcma)
                    outXmlDocument.InnerXml = outXmlDocument.InnerXml.Replace("PROCESSUSERACCOUNT", "CANCELUSERACCOUNT");
                // Json.NET writes a byte array as a Base64 string, so the body has the form
                // {"d":"<base64>","key":"..."}.
                var dByte = Encoding.UTF8.GetBytes(xmlDocument.OuterXml);
                var kullaniciAcmaRequest = new { d = dByte, key = key };
                var response = await HttpClientTool.HttpPostRequest<DataResult<byte[]>>("FirmaHizmet/KullaniciAcmaSign", Newtonsoft.Json.JsonConvert.SerializeObject(kullaniciAcmaRequest));
                // The outer status reflects the transport or a 500 response, and the inner one the
                // server's own verdict; each failure shows its message and returns it.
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
                // Keeping whitespace leaves the server's signed content exactly as received, so
                // reformatting cannot disturb the existing digests.
                xmlCounterDocument.PreserveWhitespace = true;
                xmlCounterDocument.LoadXml(Encoding.UTF8.GetString(response.data.data));

                XadesSigner signature = XadesSigner.Parse(xmlCounterDocument);
                XadesSigner counter_signature = signature.CreateCounterSignature();
                //Sayit imza zamani
                counter_signature.SigningTime = DateTime.Now;
                //Imzalama yontemi olarak sertifikaya gore RSA SHA256 ya da ECDSA SHA384 secilir
                if (frmGiris.certInfo.PublicKeyAlgorithm == "RSA")
                    counter_signature.SignatureMethod = XmlSignatureSuite.Rsa;
                else
                    counter_signature.SignatureMethod = XmlSignatureSuite.Ec;


                //Transform listesinde enveloped - sifrelenmemis olmasi ihtimaline karsin enveloped transformu eklenir
                var counterTransform = new List<string>();
                // With the empty URI passed to AddDocument below, the whole document is signed,
                // and the enveloped transform leaves the signature itself out of that digest.
                counterTransform.Add("http://www.w3.org/2000/09/xmldsig#enveloped-signature");

                //Imzanin alaticagi dokumanlar
                counter_signature.AddDocument("" //imzalanacak elementin id si
                    , counterTransform //kullanilacak elementlerin donusumu
                    , SignedXml.XmlDsigSHA256Url //ozet algoritmasi
                    );

                //KeyInfo'nun eklenmesi
                counter_signature.AddKeyInfo(SmartCardManager.GetCertificiate());
                var counterSigner = SmartCardManager.GetSigner();
                counter_signature.Sign(counterSigner);
                // A response lacking signNodeName gives a null element here, and the resulting
                // NullReferenceException is returned by the catch as a failed result.
                var signedUserAccount = ((XmlElement)counter_signature.Document.GetElementsByTagName(signNodeName)[0]);
                signatureListString += signedUserAccount.OuterXml;
                // The result is written into outXmlDocument itself, which is then returned as
                // data, so the caller's instance is the one that changes.
                var signatureList = (XmlElement)outXmlDocument.GetElementsByTagName("ElementList")[0];
                if (signatureList != null)
                {
                    signatureList.InnerXml = signatureListString;
                }

                var userAccountElements = outXmlDocument.GetElementsByTagName(signNodeName);
                foreach (XmlElement xmlElement in userAccountElements)
                {
                    xmlElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    xmlElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                }
                return new DataResult<XmlDocument> { data = outXmlDocument, status = true };
            }
            catch (Exception ex)
            {
                // Any exception, such as invalid returned XML, ends here without a message box,
                // unlike the status checks above.
                return new DataResult<XmlDocument> { status = false, message = ex.Message + " " + ex.InnerException?.Message };
            }
        }
    }
}
