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
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.hr-xml.org/3")]
    [XmlRootAttribute("AccountConfiguration", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class AccountConfigurationType {
        public bool UseDefaultIndicator {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool UseDefaultIndicatorSpecified {
            get;
            set;
        }
        
        [DataMember]
        [XmlElementAttribute("UserOptionCode")]
        public CodeType1[] UserOptionCode {
            get;
            set;
        }
        
        public UserAreaType1 UserArea {
            get;
            set;
        }
    }
}
