namespace GibUserAccount.WinForm.GibService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The contract name on the wire differs from the file name; the contract name must match the
    /// service.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SystemEnvelopeAppResponseDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDt" +
        "os")]
    [global::System.SerializableAttribute()]
    public class SystemEnvelopeAppResponseDto : BaseRequestDto {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartnerDto ReceiverPartnerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartnerDto SenderPartnerField;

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
    }
}
