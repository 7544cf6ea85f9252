namespace GibUserAccount.WinForm.GibService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccountDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    [System.SerializableAttribute()]
    public partial class UserAccountDto : BaseRequestDto {
        
        [System.Runtime.Serialization.OptionalField()]
        private string SignedXmlByteArrayZipField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignedXmlByteArrayZip {
            get {
                return this.SignedXmlByteArrayZipField;
            }
            set {
                if ((object.ReferenceEquals(this.SignedXmlByteArrayZipField, value) != true)) {
                    this.SignedXmlByteArrayZipField = value;
                    this.RaisePropertyChanged("SignedXmlByteArrayZip");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EInvoiceDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    [System.SerializableAttribute()]
    public partial class EInvoiceDto : BaseRequestDto {
        
        [System.Runtime.Serialization.OptionalField()]
        private PartnerDto ReceiverPartnerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PartnerDto SenderPartnerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private SignDto SignDtoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartnerDto ReceiverPartner {
            get {
                return this.ReceiverPartnerField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiverPartnerField, value) != true)) {
                    this.ReceiverPartnerField = value;
                    this.RaisePropertyChanged("ReceiverPartner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartnerDto SenderPartner {
            get {
                return this.SenderPartnerField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderPartnerField, value) != true)) {
                    this.SenderPartnerField = value;
                    this.RaisePropertyChanged("SenderPartner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SignDto SignDto {
            get {
                return this.SignDtoField;
            }
            set {
                if ((object.ReferenceEquals(this.SignDtoField, value) != true)) {
                    this.SignDtoField = value;
                    this.RaisePropertyChanged("SignDto");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IntegrationClient : System.ServiceModel.ClientBase<IIntegration>, IIntegration {
        
        public IntegrationClient() {
        }
        
        public IntegrationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IntegrationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SendDocumentResponse SendEInvoice(EInvoiceDto invoice) {
            return base.Channel.SendEInvoice(invoice);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendEInvoiceAsync(EInvoiceDto invoice) {
            return base.Channel.SendEInvoiceAsync(invoice);
        }
        
        public SendDocumentResponse SendEArchiveInvoice(EArchiveInvoiceDto invoice) {
            return base.Channel.SendEArchiveInvoice(invoice);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendEArchiveInvoiceAsync(EArchiveInvoiceDto invoice) {
            return base.Channel.SendEArchiveInvoiceAsync(invoice);
        }
        
        public SendDocumentResponse SendDespatchAdvice(EDespatchAdviceDto destach) {
            return base.Channel.SendDespatchAdvice(destach);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendDespatchAdviceAsync(EDespatchAdviceDto destach) {
            return base.Channel.SendDespatchAdviceAsync(destach);
        }
        
        public SendDocumentResponse SendApplicationResponse(ApplicationResponseDto applicationResponse) {
            return base.Channel.SendApplicationResponse(applicationResponse);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendApplicationResponseAsync(ApplicationResponseDto applicationResponse) {
            return base.Channel.SendApplicationResponseAsync(applicationResponse);
        }
        
        public SendDocumentResponse SendReceiptAdvice(EReceiptAdviceDto receiptAdvice) {
            return base.Channel.SendReceiptAdvice(receiptAdvice);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendReceiptAdviceAsync(EReceiptAdviceDto receiptAdvice) {
            return base.Channel.SendReceiptAdviceAsync(receiptAdvice);
        }
        
        public SendDocumentResponse SendSystemEnvelopeAppResponse(SystemEnvelopeAppResponseDto systemEnvelope) {
            return base.Channel.SendSystemEnvelopeAppResponse(systemEnvelope);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendSystemEnvelopeAppResponseAsync(SystemEnvelopeAppResponseDto systemEnvelope) {
            return base.Channel.SendSystemEnvelopeAppResponseAsync(systemEnvelope);
        }
        
        public SendDocumentResponse GetEnvelopeResponseStatus(string envelopeId) {
            return base.Channel.GetEnvelopeResponseStatus(envelopeId);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> GetEnvelopeResponseStatusAsync(string envelopeId) {
            return base.Channel.GetEnvelopeResponseStatusAsync(envelopeId);
        }
        
        public SendDocumentResponse GetUserList() {
            return base.Channel.GetUserList();
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> GetUserListAsync() {
            return base.Channel.GetUserListAsync();
        }
        
        public SendDocumentResponse GetArchiveReportStatus(string reportId) {
            return base.Channel.GetArchiveReportStatus(reportId);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> GetArchiveReportStatusAsync(string reportId) {
            return base.Channel.GetArchiveReportStatusAsync(reportId);
        }
        
        public SendDocumentResponse SendArchiveReport(ArchiveReportDto archive) {
            return base.Channel.SendArchiveReport(archive);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendArchiveReportAsync(ArchiveReportDto archive) {
            return base.Channel.SendArchiveReportAsync(archive);
        }
        
        public SendDocumentResponse SendUserAccountXml(UserAccountDto userAccount, string envelopeId) {
            return base.Channel.SendUserAccountXml(userAccount, envelopeId);
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> SendUserAccountXmlAsync(UserAccountDto userAccount, string envelopeId) {
            return base.Channel.SendUserAccountXmlAsync(userAccount, envelopeId);
        }
        
        public SendDocumentResponse GetFileNames() {
            return base.Channel.GetFileNames();
        }
        
        public System.Threading.Tasks.Task<SendDocumentResponse> GetFileNamesAsync() {
            return base.Channel.GetFileNamesAsync();
        }
    }
}
