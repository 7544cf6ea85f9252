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
    [XmlRootAttribute("ProcessUserAccount", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class ProcessUserAccountType : BusinessObjectDocumentType {
        public ProcessUserAccountDataAreaType DataArea {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.hr-xml.org/3")]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class ProcessUserAccountDataAreaType {
        [DataMember]
        [XmlElementAttribute(Namespace="http://www.openapplications.org/oagis/9")]
        public ProcessType Process {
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

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.hr-xml.org/3")]
    [XmlRootAttribute("UserAccount", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class UserAccountType {
        public IdentifierType2 UserID {
            get;
            set;
        }

        public PersonNameType PersonName {
            get;
            set;
        }

        public AccountConfigurationType AccountConfiguration {
            get;
            set;
        }

        [DataMember]
        [XmlElementAttribute("UserRole")]
        public UserRoleType[] UserRole {
            get;
            set;
        }

        [DataMember]
        [XmlElementAttribute("AuthorizedWorkScope")]
        public WorkScopeType[] AuthorizedWorkScope {
            get;
            set;
        }
    }
}
