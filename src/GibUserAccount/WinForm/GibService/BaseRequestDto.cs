// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace GibUserAccount.WinForm.GibService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseRequestDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.EArchiveInvoiceDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.EDespatchAdviceDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.ApplicationResponseDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.EReceiptAdviceDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.SystemEnvelopeAppResponseDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.ArchiveReportDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.UserAccountDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.EArchiveDocumentDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GibUserAccount.WinForm.GibService.EInvoiceDto))]
    public class BaseRequestDto : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] documentDataField;
        
        /// <remarks/>
        [global::System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] documentData {
            get {
                return this.documentDataField;
            }
            set {
                if ((object.ReferenceEquals(this.documentDataField, value) != true)) {
                    this.documentDataField = value;
                    this.RaisePropertyChanged("documentData");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
