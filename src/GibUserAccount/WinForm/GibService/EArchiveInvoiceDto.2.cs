namespace GibUserAccount.WinForm.GibService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Generated data contract for the e-archive invoice request, which carries signing data only.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EArchiveInvoiceDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDto" +
        "s")]
    [global::System.SerializableAttribute()]
    public class EArchiveInvoiceDto : BaseRequestDto {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SignDto SignDtoField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SignDto SignDto {
            get {
                return this.SignDtoField;
            }
            set {
                // The value is stored and a change event raised only when a different object is
                // assigned.
                if ((object.ReferenceEquals(this.SignDtoField, value) != true)) {
                    this.SignDtoField = value;
                    this.RaisePropertyChanged("SignDto");
                }
            }
        }
    }
}
