namespace GibUserAccount.WinForm.GibService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GibService.IIntegration")]
    public interface IIntegration
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendEInvoice", ReplyAction="http://tempuri.org/IIntegration/SendEInvoiceResponse")]
        SendDocumentResponse SendEInvoice(EInvoiceDto invoice);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendEInvoice", ReplyAction="http://tempuri.org/IIntegration/SendEInvoiceResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendEInvoiceAsync(EInvoiceDto invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendEArchiveInvoice", ReplyAction="http://tempuri.org/IIntegration/SendEArchiveInvoiceResponse")]
        SendDocumentResponse SendEArchiveInvoice(EArchiveInvoiceDto invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendEArchiveInvoice", ReplyAction="http://tempuri.org/IIntegration/SendEArchiveInvoiceResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendEArchiveInvoiceAsync(EArchiveInvoiceDto invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendDespatchAdvice", ReplyAction="http://tempuri.org/IIntegration/SendDespatchAdviceResponse")]
        SendDocumentResponse SendDespatchAdvice(EDespatchAdviceDto destach);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendDespatchAdvice", ReplyAction="http://tempuri.org/IIntegration/SendDespatchAdviceResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendDespatchAdviceAsync(EDespatchAdviceDto destach);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendApplicationResponse", ReplyAction="http://tempuri.org/IIntegration/SendApplicationResponseResponse")]
        SendDocumentResponse SendApplicationResponse(ApplicationResponseDto applicationResponse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendApplicationResponse", ReplyAction="http://tempuri.org/IIntegration/SendApplicationResponseResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendApplicationResponseAsync(ApplicationResponseDto applicationResponse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendReceiptAdvice", ReplyAction="http://tempuri.org/IIntegration/SendReceiptAdviceResponse")]
        SendDocumentResponse SendReceiptAdvice(EReceiptAdviceDto receiptAdvice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendReceiptAdvice", ReplyAction="http://tempuri.org/IIntegration/SendReceiptAdviceResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendReceiptAdviceAsync(EReceiptAdviceDto receiptAdvice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendSystemEnvelopeAppResponse", ReplyAction="http://tempuri.org/IIntegration/SendSystemEnvelopeAppResponseResponse")]
        SendDocumentResponse SendSystemEnvelopeAppResponse(SystemEnvelopeAppResponseDto systemEnvelope);
        

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendSystemEnvelopeAppResponse", ReplyAction="http://tempuri.org/IIntegration/SendSystemEnvelopeAppResponseResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendSystemEnvelopeAppResponseAsync(SystemEnvelopeAppResponseDto systemEnvelope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetEnvelopeResponseStatus", ReplyAction="http://tempuri.org/IIntegration/GetEnvelopeResponseStatusResponse")]
        SendDocumentResponse GetEnvelopeResponseStatus(string envelopeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetEnvelopeResponseStatus", ReplyAction="http://tempuri.org/IIntegration/GetEnvelopeResponseStatusResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> GetEnvelopeResponseStatusAsync(string envelopeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetUserList", ReplyAction="http://tempuri.org/IIntegration/GetUserListResponse")]
        SendDocumentResponse GetUserList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetUserList", ReplyAction="http://tempuri.org/IIntegration/GetUserListResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> GetUserListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetArchiveReportStatus", ReplyAction="http://tempuri.org/IIntegration/GetArchiveReportStatusResponse")]
        SendDocumentResponse GetArchiveReportStatus(string reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetArchiveReportStatus", ReplyAction="http://tempuri.org/IIntegration/GetArchiveReportStatusResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> GetArchiveReportStatusAsync(string reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendArchiveReport", ReplyAction="http://tempuri.org/IIntegration/SendArchiveReportResponse")]
        SendDocumentResponse SendArchiveReport(ArchiveReportDto archive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendArchiveReport", ReplyAction="http://tempuri.org/IIntegration/SendArchiveReportResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendArchiveReportAsync(ArchiveReportDto archive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendUserAccountXml", ReplyAction="http://tempuri.org/IIntegration/SendUserAccountXmlResponse")]
        SendDocumentResponse SendUserAccountXml(UserAccountDto userAccount, string envelopeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/SendUserAccountXml", ReplyAction="http://tempuri.org/IIntegration/SendUserAccountXmlResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> SendUserAccountXmlAsync(UserAccountDto userAccount, string envelopeId);
        

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetFileNames", ReplyAction="http://tempuri.org/IIntegration/GetFileNamesResponse")]
        SendDocumentResponse GetFileNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegration/GetFileNames", ReplyAction="http://tempuri.org/IIntegration/GetFileNamesResponse")]
        System.Threading.Tasks.Task<SendDocumentResponse> GetFileNamesAsync();
    }
}
