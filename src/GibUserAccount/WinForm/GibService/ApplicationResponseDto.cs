// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace GibUserAccount.WinForm.GibService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationResponseDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    public class ApplicationResponseDto : GibUserAccount.WinForm.GibService.BaseRequestDto {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GibUserAccount.WinForm.GibService.PartnerDto ReceiverPartnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GibUserAccount.WinForm.GibService.PartnerDto SenderPartnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GibUserAccount.WinForm.GibService.SignDto SignDtoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GibUserAccount.WinForm.GibService.PartnerDto ReceiverPartner {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GibUserAccount.WinForm.GibService.PartnerDto SenderPartner {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GibUserAccount.WinForm.GibService.SignDto SignDto {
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
}
#pragma warning restore 1591
