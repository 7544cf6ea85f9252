namespace GibUserAccount.WinForm.GibService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Generated data contract for a receipt advice, carrying both parties but no signing data.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EReceiptAdviceDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDto" +
        "s")]
    [global::System.SerializableAttribute()]
    public class EReceiptAdviceDto : BaseRequestDto {
        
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
