namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(CancelUserAccountType))]
    [XmlIncludeAttribute(typeof(ProcessUserAccountType))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [XmlRootAttribute("BusinessObjectDocument", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    public class BusinessObjectDocumentType
    {

        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Xmlns = xmlns;


        public ApplicationAreaType ApplicationArea
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "normalizedString")]
        public string releaseID
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "normalizedString")]
        public string versionID
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("Production")]
        public string systemEnvironmentCode
        {
            get;
            set;
        }

        public BusinessObjectDocumentType()
        {
            this.systemEnvironmentCode = "Production";
        }

        private static XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces(new XmlQualifiedName[]
        {
            new XmlQualifiedName("", "http://www.hr-xml.org/3"),
            new XmlQualifiedName("xsi", "http://www.w3.org/2001/XMLSchema-instance"),
            new XmlQualifiedName("oa", "http://www.openapplications.org/oagis/9"),
            new XmlQualifiedName("ds", "http://www.w3.org/2000/09/xmldsig#"),
            new XmlQualifiedName("xades", "http://uri.etsi.org/01903/v1.3.2#")
        });
    }
}
