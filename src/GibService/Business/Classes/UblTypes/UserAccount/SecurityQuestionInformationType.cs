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
    [XmlRootAttribute("SecurityQuestionInformation", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class SecurityQuestionInformationType {
        public IdentifierType1 SecurityQuestionID {
            get;
            set;
        }

        public string SecurityQuestion {
            get;
            set;
        }

        public string SecurityQuestionAnswer {
            get;
            set;
        }
    }
}
