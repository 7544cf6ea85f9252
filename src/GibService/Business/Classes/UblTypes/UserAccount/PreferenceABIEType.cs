namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;


    [XmlIncludeAttribute(typeof(PreferenceType))]
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
    [DataContract(Namespace = "http://www.openapplications.org/oagis/9")]
    public class PreferenceABIEType
    {
        [DataMember]
        [XmlElementAttribute(DataType = "positiveInteger")]
        public string Sequence
        {
            get;
            set;
        }

        public bool Indicator
        {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IndicatorSpecified
        {
            get;
            set;
        }
        
        public TimePeriodType EffectiveTimePeriod
        {
            get;
            set;
        }

    }
}
