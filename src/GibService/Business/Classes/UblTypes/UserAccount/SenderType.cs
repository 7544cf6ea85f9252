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
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("Sender", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class SenderType
    {

        [DataMember]
        public IdentifierType1 LogicalID
        {
            get;
            set;
        }

        [DataMember]
        public IdentifierType1 ComponentID
        {
            get;
            set;
        }

        [DataMember]
        public IdentifierType1 TaskID
        {
            get;
            set;
        }

        [DataMember]
        public IdentifierType1 ReferenceID
        {
            get;
            set;
        }

        [DataMember]
        public ConfirmationResponseCodeType ConfirmationCode
        {
            get;
            set;
        }

        [DataMember]
        public IdentifierType1 AuthorizationID
        {
            get;
            set;
        }
    }
}
