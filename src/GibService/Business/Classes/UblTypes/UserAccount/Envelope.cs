namespace GibService.Business.Classes.UblTypes.UserAccount
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.hr-xml.org/3", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:AddressLine")]
        AddressLine,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:BuildingName")]
        BuildingName,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:BuildingNumber")]
        BuildingNumber,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:DeliveryPointCode")]
        DeliveryPointCode,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:Floor")]
        Floor,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:LineFive")]
        LineFive,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:LineFour")]
        LineFour,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:LineOne")]
        LineOne,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:LineThree")]
        LineThree,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:LineTwo")]
        LineTwo,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:PostOfficeBox")]
        PostOfficeBox,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:StreetName")]
        StreetName,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:Unit")]
        Unit,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.hr-xml.org/3", IncludeInSchema=false)]
    public enum ItemsChoiceType1
    {
        
        Address,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:Access")]
        Access,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:AreaDialing")]
        AreaDialing,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:CountryDialing")]
        CountryDialing,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:DialNumber")]
        DialNumber,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:Extension")]
        Extension,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:HTMLPreferredIndicator")]
        HTMLPreferredIndicator,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:Text")]
        Text,
        
        [System.Xml.Serialization.XmlEnumAttribute("http://www.openapplications.org/oagis/9:URI")]
        URI,
    }
}
