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
    [XmlRootAttribute("ApplicationArea", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class ApplicationAreaType
    {

        [DataMember]
        public SenderType Sender
        {
            get;
            set;
        }

        [DataMember]
        [XmlElementAttribute("Receiver")]
        public ReceiverType[] Receiver
        {
            get;
            set;
        }

        [DataMember]
        public string CreationDateTime
        {
            get;
            set;
        }

        [DataMember]
        public SignatureType Signature
        {
            get;
            set;
        }

        [DataMember]
        public IdentifierType1 BODID
        {
            get;
            set;
        }

        [DataMember]
        public UserAreaType UserArea
        {
            get;
            set;
        }
    }
}
