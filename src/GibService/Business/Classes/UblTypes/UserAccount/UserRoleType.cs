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
    [XmlRootAttribute("UserRole", Namespace="http://www.hr-xml.org/3", IsNullable=false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class UserRoleType {
        public object RoleCode {
            get;
            set;
        }

        public TextType1 RoleName {
            get;
            set;
        }

        public UserAreaType1 UserArea {
            get;
            set;
        }
    }
}
