namespace Envelopes.StandartBusinessDocumentHeader
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class Partner {
		
		private PartnerIdentification identifierField;
		
		private ContactInformation[] contactInformationField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public PartnerIdentification Identifier {
			get {
				return this.identifierField;
			}
			set {
				this.identifierField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("ContactInformation")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public ContactInformation[] ContactInformation {
			get {
				return this.contactInformationField;
			}
			set {
				this.contactInformationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class PartnerIdentification {
		
		private string valueField;
		
		[System.Xml.Serialization.XmlTextAttribute(DataType="token")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class ContactInformation {
		
		private string contactField;
		
		private string contactTypeIdentifierField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Contact {
			get {
				return this.contactField;
			}
			set {
				this.contactField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ContactTypeIdentifier {
			get {
				return this.contactTypeIdentifierField;
			}
			set {
				this.contactTypeIdentifierField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class DocumentIdentification {
		
		private string standardField;
		
		private string typeVersionField;
		
		private string instanceIdentifierField;
		
		private string typeField;
		
		private System.DateTime creationDateAndTimeField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Standard {
			get {
				return this.standardField;
			}
			set {
				this.standardField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string TypeVersion {
			get {
				return this.typeVersionField;
			}
			set {
				this.typeVersionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string InstanceIdentifier {
			get {
				return this.instanceIdentifierField;
			}
			set {
				this.instanceIdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime CreationDateAndTime {
			get {
				return this.creationDateAndTimeField;
			}
			set {
				this.creationDateAndTimeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class Manifest {
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class Scope {
	}
}
