namespace GibUserAccount.WinForm.SignerService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SignerService.ISign")]
    public interface ISign
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/CheckSlots", ReplyAction="http://tempuri.org/ISign/CheckSlotsResponse")]
        string CheckSlots();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/CheckSlots", ReplyAction="http://tempuri.org/ISign/CheckSlotsResponse")]
        System.Threading.Tasks.Task<string> CheckSlotsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlFile", ReplyAction="http://tempuri.org/ISign/SignXmlFileResponse")]
        SignerResult SignXmlFile(byte[] xmlFile, byte[] envelopeXml, string documentType, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlFile", ReplyAction="http://tempuri.org/ISign/SignXmlFileResponse")]
        System.Threading.Tasks.Task<SignerResult> SignXmlFileAsync(byte[] xmlFile, byte[] envelopeXml, string documentType, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlWithoutEnvelope", ReplyAction="http://tempuri.org/ISign/SignXmlWithoutEnvelopeResponse")]
        SignerResult SignXmlWithoutEnvelope(byte[] xmlFile, string documentType, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlWithoutEnvelope", ReplyAction="http://tempuri.org/ISign/SignXmlWithoutEnvelopeResponse")]
        System.Threading.Tasks.Task<SignerResult> SignXmlWithoutEnvelopeAsync(byte[] xmlFile, string documentType, SignDto signDto);
        

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlUser", ReplyAction="http://tempuri.org/ISign/SignXmlUserResponse")]
        SignerResult SignXmlUser(byte[] xmlStringByteArray);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignXmlUser", ReplyAction="http://tempuri.org/ISign/SignXmlUserResponse")]
        System.Threading.Tasks.Task<SignerResult> SignXmlUserAsync(byte[] xmlStringByteArray);
        

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignMultipleDocXmlEnvelope", ReplyAction="http://tempuri.org/ISign/SignMultipleDocXmlEnvelopeResponse")]
        SignerResult SignMultipleDocXmlEnvelope(byte[][] xmlByteArrayList, byte[] envelopeXml, string documentType, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignMultipleDocXmlEnvelope", ReplyAction="http://tempuri.org/ISign/SignMultipleDocXmlEnvelopeResponse")]
        System.Threading.Tasks.Task<SignerResult> SignMultipleDocXmlEnvelopeAsync(byte[][] xmlByteArrayList, byte[] envelopeXml, string documentType, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/VerifySign", ReplyAction="http://tempuri.org/ISign/VerifySignResponse")]
        bool VerifySign(byte[] xmlFile, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/VerifySign", ReplyAction="http://tempuri.org/ISign/VerifySignResponse")]
        System.Threading.Tasks.Task<bool> VerifySignAsync(byte[] xmlFile, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/GetCertificate", ReplyAction="http://tempuri.org/ISign/GetCertificateResponse")]
        System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/GetCertificate", ReplyAction="http://tempuri.org/ISign/GetCertificateResponse")]
        System.Threading.Tasks.Task<System.Security.Cryptography.X509Certificates.X509Certificate2> GetCertificateAsync(SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignatureSoapEnvelope", ReplyAction="http://tempuri.org/ISign/SignatureSoapEnvelopeResponse")]
        byte[] SignatureSoapEnvelope(byte[] soapRequestXml, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignatureSoapEnvelope", ReplyAction="http://tempuri.org/ISign/SignatureSoapEnvelopeResponse")]
        System.Threading.Tasks.Task<byte[]> SignatureSoapEnvelopeAsync(byte[] soapRequestXml, SignDto signDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignaturePdf", ReplyAction="http://tempuri.org/ISign/SignaturePdfResponse")]
        byte[] SignaturePdf(byte[] unsignedPdf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignaturePdf", ReplyAction="http://tempuri.org/ISign/SignaturePdfResponse")]
        System.Threading.Tasks.Task<byte[]> SignaturePdfAsync(byte[] unsignedPdf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignDefter", ReplyAction="http://tempuri.org/ISign/SignDefterResponse")]
        SignerResult SignDefter(byte[] xmlFile, string docType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISign/SignDefter", ReplyAction="http://tempuri.org/ISign/SignDefterResponse")]
        System.Threading.Tasks.Task<SignerResult> SignDefterAsync(byte[] xmlFile, string docType);
    }
}
