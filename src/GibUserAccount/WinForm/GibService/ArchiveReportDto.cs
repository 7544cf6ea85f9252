// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace GibUserAccount.WinForm.GibService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArchiveReportDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    public class ArchiveReportDto : GibUserAccount.WinForm.GibService.BaseRequestDto {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GibUserAccount.WinForm.GibService.SignDto SignDtoField;
        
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
