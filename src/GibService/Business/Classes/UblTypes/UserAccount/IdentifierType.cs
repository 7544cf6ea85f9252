namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;

    [XmlIncludeAttribute(typeof(IdentifierType2))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9", TypeName = "IdentifierType")]
    [XmlRootAttribute("LogicalID", Namespace = "http://www.openapplications.org/oagis/9", IsNullable = false)]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class IdentifierType1 : IdentifierType
    {
    }

    [XmlIncludeAttribute(typeof(IdentifierType1))]
    [XmlIncludeAttribute(typeof(IdentifierType2))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9/unqualifieddatatypes/1.1")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9/unqualifieddatatypes/1.1")]
    public class IdentifierType
    {
        private string schemeIDField;

        private string schemeNameField;

        private string schemeAgencyIDField;

        private string schemeAgencyNameField;

        private string schemeVersionIDField;

        private string schemeDataURIField;

        private string schemeURIField;

        private string valueField;

        [DataMember]
        [XmlAttributeAttribute(DataType = "normalizedString")]
        public string schemeID
        {
            get
            {
                return this.schemeIDField;
            }
            set
            {
                this.schemeIDField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute()]
        public string schemeName
        {
            get
            {
                return this.schemeNameField;
            }
            set
            {
                this.schemeNameField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "normalizedString")]
        public string schemeAgencyID
        {
            get
            {
                return this.schemeAgencyIDField;
            }
            set
            {
                this.schemeAgencyIDField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute()]
        public string schemeAgencyName
        {
            get
            {
                return this.schemeAgencyNameField;
            }
            set
            {
                this.schemeAgencyNameField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "normalizedString")]
        public string schemeVersionID
        {
            get
            {
                return this.schemeVersionIDField;
            }
            set
            {
                this.schemeVersionIDField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "anyURI")]
        public string schemeDataURI
        {
            get
            {
                return this.schemeDataURIField;
            }
            set
            {
                this.schemeDataURIField = value;
            }
        }

        [DataMember]
        [XmlAttributeAttribute(DataType = "anyURI")]
        public string schemeURI
        {
            get
            {
                return this.schemeURIField;
            }
            set
            {
                this.schemeURIField = value;
            }
        }

        [DataMember]
        [XmlTextAttribute(DataType = "normalizedString")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
