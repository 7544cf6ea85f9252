// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace GibUserAccount.WinForm.GibService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccountDto", Namespace="http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")]
    public class UserAccountDto : GibUserAccount.WinForm.GibService.BaseRequestDto {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SignedXmlByteArrayZipField;
        
        /// <remarks/>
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
}
#pragma warning restore 1591
