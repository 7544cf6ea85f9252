namespace GibUserAccount.WinForm.GibService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Generated data contract for an application response, carrying both parties and signing data.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ApplicationResponseDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDto" +
        "s")]
    [global::System.SerializableAttribute()]
    public class ApplicationResponseDto : BaseRequestDto {
        
        /// <summary>
        /// Optional fields may be absent from incoming data without failing deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartnerDto ReceiverPartnerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartnerDto SenderPartnerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SignDto SignDtoField;

        /// <summary>
        /// Each setter raises the change event only when a different object is assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
}
