/*
 * Client proxy for the remote signing service: each ISign operation is handed unchanged to the
 * channel that ClientBase builds for the chosen endpoint, and its reply comes back as is. Every
 * operation has a blocking form and an Async form that returns the channel's task without awaiting
 * it. The constructors only decide where the endpoint and binding come from, and the methods keep
 * no state of their own.
 */
namespace GibUserAccount.WinForm.SignerService {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SignClient : System.ServiceModel.ClientBase<ISign>, ISign {
        
        /// <summary>
        /// Uses the single ISign client endpoint in the application configuration; ClientBase
        /// throws if there is none or more than one.
        /// </summary>
        public SignClient() {
        }
        
        public SignClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The string address replaces the address of the named endpoint, while its binding and
        /// behaviours still come from configuration.
        /// </summary>
        public SignClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SignClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file, because the binding and address given here fully define the
        /// endpoint.
        /// </summary>
        public SignClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// base.Channel opens the channel on first use, and nothing here catches anything, so a
        /// communication error or service fault reaches the caller as an exception.
        /// </summary>
        public string CheckSlots() {
            return base.Channel.CheckSlots();
        }
        
        /// <summary>
        /// The task is returned without being awaited; the result or fault is only seen when the
        /// caller awaits it.
        /// </summary>
        public System.Threading.Tasks.Task<string> CheckSlotsAsync() {
            return base.Channel.CheckSlotsAsync();
        }
        
        /// <summary>
        /// The document and the envelope go as raw bytes along with the document type and SignDto;
        /// the SignerResult is built by the service, not here.
        /// </summary>
        public SignerResult SignXmlFile(byte[] xmlFile, byte[] envelopeXml, string documentType, SignDto signDto) {
            return base.Channel.SignXmlFile(xmlFile, envelopeXml, documentType, signDto);
        }
        
        public System.Threading.Tasks.Task<SignerResult> SignXmlFileAsync(byte[] xmlFile, byte[] envelopeXml, string documentType, SignDto signDto) {
            return base.Channel.SignXmlFileAsync(xmlFile, envelopeXml, documentType, signDto);
        }

        public SignerResult SignXmlWithoutEnvelope(byte[] xmlFile, string documentType, SignDto signDto) {
            return base.Channel.SignXmlWithoutEnvelope(xmlFile, documentType, signDto);
        }
        
        public System.Threading.Tasks.Task<SignerResult> SignXmlWithoutEnvelopeAsync(byte[] xmlFile, string documentType, SignDto signDto) {
            return base.Channel.SignXmlWithoutEnvelopeAsync(xmlFile, documentType, signDto);
        }

        public SignerResult SignXmlUser(byte[] xmlStringByteArray) {
            return base.Channel.SignXmlUser(xmlStringByteArray);
        }
        
        public System.Threading.Tasks.Task<SignerResult> SignXmlUserAsync(byte[] xmlStringByteArray) {
            return base.Channel.SignXmlUserAsync(xmlStringByteArray);
        }
        
        /// <summary>
        /// The documents travel as a jagged array, one byte array per document, and all of them
        /// share one envelope and one SignDto in a single call.
        /// </summary>
        public SignerResult SignMultipleDocXmlEnvelope(byte[][] xmlByteArrayList, byte[] envelopeXml, string documentType, SignDto signDto) {
            return base.Channel.SignMultipleDocXmlEnvelope(xmlByteArrayList, envelopeXml, documentType, signDto);
        }
        
        public System.Threading.Tasks.Task<SignerResult> SignMultipleDocXmlEnvelopeAsync(byte[][] xmlByteArrayList, byte[] envelopeXml, string documentType, SignDto signDto) {
            return base.Channel.SignMultipleDocXmlEnvelopeAsync(xmlByteArrayList, envelopeXml, documentType, signDto);
        }
        
        /// <summary>
        /// The answer is only the bool from the service; no detail on why a signature does not
        /// verify comes back through this call.
        /// </summary>
        public bool VerifySign(byte[] xmlFile, SignDto signDto) {
            return base.Channel.VerifySign(xmlFile, signDto);
        }
        
        public System.Threading.Tasks.Task<bool> VerifySignAsync(byte[] xmlFile, SignDto signDto) {
            return base.Channel.VerifySignAsync(xmlFile, signDto);
        }
        
        public System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(SignDto signDto) {
            return base.Channel.GetCertificate(signDto);
        }
        
        public System.Threading.Tasks.Task<System.Security.Cryptography.X509Certificates.X509Certificate2> GetCertificateAsync(SignDto signDto) {
            return base.Channel.GetCertificateAsync(signDto);
        }
        
        public byte[] SignatureSoapEnvelope(byte[] soapRequestXml, SignDto signDto) {
            return base.Channel.SignatureSoapEnvelope(soapRequestXml, signDto);
        }
        
        public System.Threading.Tasks.Task<byte[]> SignatureSoapEnvelopeAsync(byte[] soapRequestXml, SignDto signDto) {
            return base.Channel.SignatureSoapEnvelopeAsync(soapRequestXml, signDto);
        }
        
        /// <summary>
        /// Sends only the unsigned PDF bytes and returns bytes; no SignDto or document type goes
        /// with this call.
        /// </summary>
        public byte[] SignaturePdf(byte[] unsignedPdf) {
            return base.Channel.SignaturePdf(unsignedPdf);
        }
        
        public System.Threading.Tasks.Task<byte[]> SignaturePdfAsync(byte[] unsignedPdf) {
            return base.Channel.SignaturePdfAsync(unsignedPdf);
        }
        
        public SignerResult SignDefter(byte[] xmlFile, string docType) {
            return base.Channel.SignDefter(xmlFile, docType);
        }
        
        public System.Threading.Tasks.Task<SignerResult> SignDefterAsync(byte[] xmlFile, string docType) {
            return base.Channel.SignDefterAsync(xmlFile, docType);
        }
    }
}
