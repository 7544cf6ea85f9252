namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("Process", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class ProcessType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("Cancel", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class CancelType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("Receiver", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class ReceiverType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("Signature", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class SignatureType
    {
        [DataMember]
        [XmlAnyElementAttribute()]
        public XmlElement Any
        {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("UserArea", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class UserAreaType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "UserAreaType", Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("UserArea", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class UserAreaType1
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "IdentifierType", Namespace = "http://www.hr-xml.org/3")]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class IdentifierType2 : IdentifierType1
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "CodeType", Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class CodeType1 : CodeType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "TextType", Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class TextType1 : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "NameType", Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class NameType1 : NameType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class FormattedNameType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class FamilyNameType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [DataContract(Namespace = "http://www.hr-xml.org/3")]
    public class MiddleNameType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class SequencedTextType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class DescriptionType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class NoteType : TextType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class PreferenceType : PreferenceABIEType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class StatusType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class CountrySubDivisionCodeType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class DeliveryPointCodeType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class ConfirmationResponseCodeType
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class CommunicationABIEType
    {
    }
}
