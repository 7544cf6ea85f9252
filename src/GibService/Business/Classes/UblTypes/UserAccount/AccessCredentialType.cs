namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.hr-xml.org/3")]
    [XmlRootAttribute("AccessCredential", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class AccessCredentialType {
        public CodeType1 AccessCredentialTypeCode {
            get;
            set;
        }

        public string AccessCredentialValue {
            get;
            set;
        }

        public UserAreaType1 UserArea {
            get;
            set;
        }
    }
}
