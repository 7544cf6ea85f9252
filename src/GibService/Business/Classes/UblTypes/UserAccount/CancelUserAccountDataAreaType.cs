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
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class CancelUserAccountDataAreaType {
        [DataMember]
        [XmlElementAttribute(Namespace="http://www.openapplications.org/oagis/9")]
        public CancelType Cancel {
            get;
            set;
        }

        [DataMember]
        [XmlElementAttribute("UserAccount")]
        public UserAccountType[] UserAccount {
            get;
            set;
        }
    }
}
