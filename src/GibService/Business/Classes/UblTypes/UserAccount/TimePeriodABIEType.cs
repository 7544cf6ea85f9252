namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [XmlIncludeAttribute(typeof(TimePeriodType))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class TimePeriodABIEType
    {

        public bool InclusiveIndicator
        {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool InclusiveIndicatorSpecified
        {
            get;
            set;
        }
        
        public string StartDateTime
        {
            get;
            set;
        }
        
        [DataMember]
        [XmlElementAttribute("Duration", typeof(string), DataType = "duration")]
        [XmlElementAttribute("EndDateTime", typeof(string))]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName
        {
            get;
            set;
        }

    }
}
