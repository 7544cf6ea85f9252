using System.Runtime.Serialization;
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace GibService.Business.Classes.UblTypes.UserAccount
{
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("ChannelCode", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class ChannelCodeType
    {

        private string listIDField;

        private string listAgencyIDField;

        private string listAgencyNameField;

        private string listNameField;

        private string listVersionIDField;

        private string nameField;

        private string listURIField;

        private string listSchemeURIField;

        private string valueField;

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listID
        {
            get
            {
                return this.listIDField;
            }
            set
            {
                this.listIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listAgencyID
        {
            get
            {
                return this.listAgencyIDField;
            }
            set
            {
                this.listAgencyIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listAgencyName
        {
            get
            {
                return this.listAgencyNameField;
            }
            set
            {
                this.listAgencyNameField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listName
        {
            get
            {
                return this.listNameField;
            }
            set
            {
                this.listNameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listVersionID
        {
            get
            {
                return this.listVersionIDField;
            }
            set
            {
                this.listVersionIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listURI
        {
            get
            {
                return this.listURIField;
            }
            set
            {
                this.listURIField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listSchemeURI
        {
            get
            {
                return this.listSchemeURIField;
            }
            set
            {
                this.listSchemeURIField = value;
            }
        }

        [XmlTextAttribute()]
        [DataMemberAttribute()]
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

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("UseCode", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class UseCodeType
    {

        private string listIDField;

        private string listAgencyIDField;

        private string listAgencyNameField;

        private string listNameField;

        private string listVersionIDField;

        private string nameField;

        private string listURIField;

        private string listSchemeURIField;

        private string valueField;

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listID
        {
            get
            {
                return this.listIDField;
            }
            set
            {
                this.listIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listAgencyID
        {
            get
            {
                return this.listAgencyIDField;
            }
            set
            {
                this.listAgencyIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listAgencyName
        {
            get
            {
                return this.listAgencyNameField;
            }
            set
            {
                this.listAgencyNameField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listName
        {
            get
            {
                return this.listNameField;
            }
            set
            {
                this.listNameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listVersionID
        {
            get
            {
                return this.listVersionIDField;
            }
            set
            {
                this.listVersionIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listURI
        {
            get
            {
                return this.listURIField;
            }
            set
            {
                this.listURIField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listSchemeURI
        {
            get
            {
                return this.listSchemeURIField;
            }
            set
            {
                this.listSchemeURIField = value;
            }
        }

        [XmlTextAttribute()]
        [DataMemberAttribute()]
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

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("Address", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class AddressType : AddressBaseType
    {
        private UserAreaType1 userAreaField;

        private string validFromField;

        private string validToField;

        private bool currentAddressIndicatorField;

        private bool currentAddressIndicatorFieldSpecified;

        public UserAreaType1 UserArea
        {
            get
            {
                return this.userAreaField;
            }
            set
            {
                this.userAreaField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validFrom
        {
            get
            {
                return this.validFromField;
            }
            set
            {
                this.validFromField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validTo
        {
            get
            {
                return this.validToField;
            }
            set
            {
                this.validToField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool currentAddressIndicator
        {
            get
            {
                return this.currentAddressIndicatorField;
            }
            set
            {
                this.currentAddressIndicatorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool currentAddressIndicatorSpecified
        {
            get
            {
                return this.currentAddressIndicatorFieldSpecified;
            }
            set
            {
                this.currentAddressIndicatorFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlIncludeAttribute(typeof(AddressType))]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public abstract partial class AddressBaseType
    {
        private IdentifierType2[] idField;

        private CodeType1 formatCodeField;

        private NameType1[] attentionOfNameField;

        private NameType1[] careOfNameField;

        private object[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        private NameType1[] citySubDivisionNameField;

        private NameType1 cityNameField;

        private CountrySubDivisionCodeType[] countrySubDivisionCodeField;

        private CountryCodeType countryCodeField;

        private CodeType1 postalCodeField;

        private StatusType statusField;

        private PreferenceType preferenceField;

        private string languageCodeField;

        private string typeField;

        [XmlElementAttribute("ID")]
        [DataMemberAttribute()]
        public IdentifierType2[] ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public CodeType1 FormatCode
        {
            get
            {
                return this.formatCodeField;
            }
            set
            {
                this.formatCodeField = value;
            }
        }

        [XmlElementAttribute("AttentionOfName", Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public NameType1[] AttentionOfName
        {
            get
            {
                return this.attentionOfNameField;
            }
            set
            {
                this.attentionOfNameField = value;
            }
        }

        [XmlElementAttribute("CareOfName", Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public NameType1[] CareOfName
        {
            get
            {
                return this.careOfNameField;
            }
            set
            {
                this.careOfNameField = value;
            }
        }

        [XmlElementAttribute("AddressLine", typeof(SequencedTextType), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("BuildingName", typeof(NameType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("BuildingNumber", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("DeliveryPointCode", typeof(DeliveryPointCodeType), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("Floor", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("LineFive", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("LineFour", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("LineOne", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("LineThree", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("LineTwo", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("PostOfficeBox", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("StreetName", typeof(NameType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlElementAttribute("Unit", typeof(TextType1), Namespace = "http://www.openapplications.org/oagis/9")]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        [DataMemberAttribute()]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [XmlElementAttribute("ItemsElementName")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        [XmlElementAttribute("CitySubDivisionName", Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public NameType1[] CitySubDivisionName
        {
            get
            {
                return this.citySubDivisionNameField;
            }
            set
            {
                this.citySubDivisionNameField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public NameType1 CityName
        {
            get
            {
                return this.cityNameField;
            }
            set
            {
                this.cityNameField = value;
            }
        }

        [XmlElementAttribute("CountrySubDivisionCode", Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public CountrySubDivisionCodeType[] CountrySubDivisionCode
        {
            get
            {
                return this.countrySubDivisionCodeField;
            }
            set
            {
                this.countrySubDivisionCodeField = value;
            }
        }

        public CountryCodeType CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public CodeType1 PostalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public StatusType Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public PreferenceType Preference
        {
            get
            {
                return this.preferenceField;
            }
            set
            {
                this.preferenceField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string languageCode
        {
            get
            {
                return this.languageCodeField;
            }
            set
            {
                this.languageCodeField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("CountryCode", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class CountryCodeType
    {

        private string listIDField;

        private string listAgencyIDField;

        private string listAgencyNameField;

        private string listNameField;

        private string listVersionIDField;

        private string nameField;

        private string listURIField;

        private string listSchemeURIField;

        private string valueField;

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listID
        {
            get
            {
                return this.listIDField;
            }
            set
            {
                this.listIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listAgencyID
        {
            get
            {
                return this.listAgencyIDField;
            }
            set
            {
                this.listAgencyIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listAgencyName
        {
            get
            {
                return this.listAgencyNameField;
            }
            set
            {
                this.listAgencyNameField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string listName
        {
            get
            {
                return this.listNameField;
            }
            set
            {
                this.listNameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string listVersionID
        {
            get
            {
                return this.listVersionIDField;
            }
            set
            {
                this.listVersionIDField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listURI
        {
            get
            {
                return this.listURIField;
            }
            set
            {
                this.listURIField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "anyURI")]
        [DataMemberAttribute()]
        public string listSchemeURI
        {
            get
            {
                return this.listSchemeURIField;
            }
            set
            {
                this.listSchemeURIField = value;
            }
        }

        [XmlTextAttribute()]
        [DataMemberAttribute()]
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

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("PersonContact", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class PersonContactType
    {

        private IdentifierType2 personIDField;

        private PersonNameType personNameField;

        private TextType1[] roleNameField;

        private CommunicationABIEType[] communicationField;

        private UserAreaType1 userAreaField;

        private string contactTypeCodeField;

        public IdentifierType2 PersonID
        {
            get
            {
                return this.personIDField;
            }
            set
            {
                this.personIDField = value;
            }
        }

        public PersonNameType PersonName
        {
            get
            {
                return this.personNameField;
            }
            set
            {
                this.personNameField = value;
            }
        }

        [XmlElementAttribute("RoleName")]
        [DataMemberAttribute()]
        public TextType1[] RoleName
        {
            get
            {
                return this.roleNameField;
            }
            set
            {
                this.roleNameField = value;
            }
        }

        [XmlElementAttribute("Communication")]
        [DataMemberAttribute()]
        public CommunicationABIEType[] Communication
        {
            get
            {
                return this.communicationField;
            }
            set
            {
                this.communicationField = value;
            }
        }

        public UserAreaType1 UserArea
        {
            get
            {
                return this.userAreaField;
            }
            set
            {
                this.userAreaField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string contactTypeCode
        {
            get
            {
                return this.contactTypeCodeField;
            }
            set
            {
                this.contactTypeCodeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("PersonName", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class PersonNameType : PersonNameBaseType
    {

        private AlternateScriptPersonNameType[] alternateScriptPersonNameField;

        private UserAreaType1 userAreaField;

        private string scriptCodeField;

        private string validFromField;

        private string validToField;

        private string nameTypeCodeField;

        private bool legalNameIndicatorField;

        private bool legalNameIndicatorFieldSpecified;

        [XmlElementAttribute("AlternateScriptPersonName")]
        [DataMemberAttribute()]
        public AlternateScriptPersonNameType[] AlternateScriptPersonName
        {
            get
            {
                return this.alternateScriptPersonNameField;
            }
            set
            {
                this.alternateScriptPersonNameField = value;
            }
        }

        public UserAreaType1 UserArea
        {
            get
            {
                return this.userAreaField;
            }
            set
            {
                this.userAreaField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string scriptCode
        {
            get
            {
                return this.scriptCodeField;
            }
            set
            {
                this.scriptCodeField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validFrom
        {
            get
            {
                return this.validFromField;
            }
            set
            {
                this.validFromField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validTo
        {
            get
            {
                return this.validToField;
            }
            set
            {
                this.validToField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string nameTypeCode
        {
            get
            {
                return this.nameTypeCodeField;
            }
            set
            {
                this.nameTypeCodeField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool legalNameIndicator
        {
            get
            {
                return this.legalNameIndicatorField;
            }
            set
            {
                this.legalNameIndicatorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool legalNameIndicatorSpecified
        {
            get
            {
                return this.legalNameIndicatorFieldSpecified;
            }
            set
            {
                this.legalNameIndicatorFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("AlternateScriptPersonName", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class AlternateScriptPersonNameType : PersonNameBaseType
    {

        private UserAreaType1 userAreaField;

        private string scriptCodeField;

        public UserAreaType1 UserArea
        {
            get
            {
                return this.userAreaField;
            }
            set
            {
                this.userAreaField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string scriptCode
        {
            get
            {
                return this.scriptCodeField;
            }
            set
            {
                this.scriptCodeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlIncludeAttribute(typeof(AlternateScriptPersonNameType))]
    [XmlIncludeAttribute(typeof(PersonNameType))]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class PersonNameBaseType
    {

        private FormattedNameType formattedNameField;

        private FormattedNameType legalNameField;

        private NameType1[] givenNameField;

        private TextType1 preferredNameField;

        private MiddleNameType middleNameField;

        private FamilyNameType[] familyNameField;

        private FamilyNameType formerFamilyNameField;

        private CodeType1 preferredSalutationCodeField;

        private CodeType1 generationAffixCodeField;

        private CodeType1[] qualificationAffixCodeField;

        private CodeType1[] titleAffixCodeField;

        private TextType1 personNameInitialsField;

        public FormattedNameType FormattedName
        {
            get
            {
                return this.formattedNameField;
            }
            set
            {
                this.formattedNameField = value;
            }
        }

        public FormattedNameType LegalName
        {
            get
            {
                return this.legalNameField;
            }
            set
            {
                this.legalNameField = value;
            }
        }

        [XmlElementAttribute("GivenName", Namespace = "http://www.openapplications.org/oagis/9")]
        [DataMemberAttribute()]
        public NameType1[] GivenName
        {
            get
            {
                return this.givenNameField;
            }
            set
            {
                this.givenNameField = value;
            }
        }

        public TextType1 PreferredName
        {
            get
            {
                return this.preferredNameField;
            }
            set
            {
                this.preferredNameField = value;
            }
        }

        public MiddleNameType MiddleName
        {
            get
            {
                return this.middleNameField;
            }
            set
            {
                this.middleNameField = value;
            }
        }

        [XmlElementAttribute("FamilyName")]
        [DataMemberAttribute()]
        public FamilyNameType[] FamilyName
        {
            get
            {
                return this.familyNameField;
            }
            set
            {
                this.familyNameField = value;
            }
        }

        public FamilyNameType FormerFamilyName
        {
            get
            {
                return this.formerFamilyNameField;
            }
            set
            {
                this.formerFamilyNameField = value;
            }
        }

        public CodeType1 PreferredSalutationCode
        {
            get
            {
                return this.preferredSalutationCodeField;
            }
            set
            {
                this.preferredSalutationCodeField = value;
            }
        }

        public CodeType1 GenerationAffixCode
        {
            get
            {
                return this.generationAffixCodeField;
            }
            set
            {
                this.generationAffixCodeField = value;
            }
        }

        [XmlElementAttribute("QualificationAffixCode")]
        [DataMemberAttribute()]
        public CodeType1[] QualificationAffixCode
        {
            get
            {
                return this.qualificationAffixCodeField;
            }
            set
            {
                this.qualificationAffixCodeField = value;
            }
        }

        [XmlElementAttribute("TitleAffixCode")]
        [DataMemberAttribute()]
        public CodeType1[] TitleAffixCode
        {
            get
            {
                return this.titleAffixCodeField;
            }
            set
            {
                this.titleAffixCodeField = value;
            }
        }

        public TextType1 PersonNameInitials
        {
            get
            {
                return this.personNameInitialsField;
            }
            set
            {
                this.personNameInitialsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("FreeFormEffectivePeriod", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class FreeFormEffectivePeriodType
    {
        private FreeFormDateType startDateField;

        private FreeFormDateType endDateField;

        private string durationField;

        private string validFromField;

        private string validToField;

        public FreeFormDateType StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public FreeFormDateType EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.openapplications.org/oagis/9", DataType = "duration")]
        [DataMemberAttribute()]
        public string Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validFrom
        {
            get
            {
                return this.validFromField;
            }
            set
            {
                this.validFromField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string validTo
        {
            get
            {
                return this.validToField;
            }
            set
            {
                this.validToField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("StartDate", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class FreeFormDateType
    {

        private string formattedDateTimeField;

        private DateTextType[] dateTextField;

        public string FormattedDateTime
        {
            get
            {
                return this.formattedDateTimeField;
            }
            set
            {
                this.formattedDateTimeField = value;
            }
        }

        [XmlElementAttribute("DateText")]
        [DataMemberAttribute()]
        public DateTextType[] DateText
        {
            get
            {
                return this.dateTextField;
            }
            set
            {
                this.dateTextField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.hr-xml.org/3")]
    [XmlRootAttribute("DateText", Namespace = "http://www.hr-xml.org/3", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://www.hr-xml.org/3")]
    public partial class DateTextType
    {

        private string typeCodeField;

        private string languageCodeTypeField;

        private string valueField;

        [XmlAttributeAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
        public string typeCode
        {
            get
            {
                return this.typeCodeField;
            }
            set
            {
                this.typeCodeField = value;
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string languageCodeType
        {
            get
            {
                return this.languageCodeTypeField;
            }
            set
            {
                this.languageCodeTypeField = value;
            }
        }

        [XmlTextAttribute(DataType = "normalizedString")]
        [DataMemberAttribute()]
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
