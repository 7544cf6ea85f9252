namespace Envelopes.Packages {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.efatura.gov.tr/package-namespace")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.efatura.gov.tr/package-namespace", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.efatura.gov.tr/package-namespace")]
    public class Package {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces Xmlns = Package.xmlns;
        
        private PackageElements[] elementsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Elements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PackageElements[] Elements {
            get {
                return this.elementsField;
            }
            set {
                this.elementsField = value;
            }
        }
        
        private static System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("ef", "http://www.efatura.gov.tr/package-namespace")});
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.efatura.gov.tr/package-namespace")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.efatura.gov.tr/package-namespace")]
    public class PackageElements {
        
        private string elementTypeField;
        
        private int elementCountField;
        
        private PackageElementsElementList elementListField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElementType {
            get {
                return this.elementTypeField;
            }
            set {
                this.elementTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ElementCount {
            get {
                return this.elementCountField;
            }
            set {
                this.elementCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PackageElementsElementList ElementList {
            get {
                return this.elementListField;
            }
            set {
                this.elementListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.efatura.gov.tr/package-namespace")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.efatura.gov.tr/package-namespace")]
    public class PackageElementsElementList {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
