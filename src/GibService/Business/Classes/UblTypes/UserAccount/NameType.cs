namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [XmlIncludeAttribute(typeof(NameType1))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9/unqualifieddatatypes/1.1")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9/unqualifieddatatypes/1.1")]
    public class NameType
    {
        private string languageIDField;

        private string valueField;

        [DataMember]
        [XmlAttributeAttribute(DataType = "language")]
        public string languageID
        {
            get
            {
                return this.languageIDField;
            }
            set
            {
                this.languageIDField = value;
            }
        }

        [DataMember]
        [XmlTextAttribute()]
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
