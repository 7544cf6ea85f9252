using System;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
namespace Envelopes.StandartBusinessDocumentHeader
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", IsNullable=false)]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class StandardBusinessDocumentHeader {
		
		private string headerVersionField;
		
		private Partner[] senderField;
		
		private Partner[] receiverField;
		
		private DocumentIdentification documentIdentificationField;
		
		private Manifest manifestField;
		
		private Scope[] businessScopeField;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string HeaderVersion {
			get {
				return this.headerVersionField;
			}
			set {
				this.headerVersionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Partner[] Sender {
			get {
				return this.senderField;
			}
			set {
				this.senderField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Partner[] Receiver {
			get {
				return this.receiverField;
			}
			set {
				this.receiverField = value;
			}
		}
		
		public DocumentIdentification DocumentIdentification {
			get {
				return this.documentIdentificationField;
			}
			set {
				this.documentIdentificationField = value;
			}
		}
		
		public Manifest Manifest {
			get {
				return this.manifestField;
			}
			set {
				this.manifestField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Scope[] BusinessScope {
			get {
				return this.businessScopeField;
			}
			set {
				this.businessScopeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", IsNullable=false)]
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
	public class StandardBusinessDocument {
		
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
		public System.Xml.Serialization.XmlSerializerNamespaces Xmlns = StandardBusinessDocument.xmlns;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string SchemaLocation = "http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader PackageProxy_1_2.xsd";
		
		private StandardBusinessDocumentHeader standardBusinessDocumentHeaderField;
		
		private System.Xml.XmlElement anyField;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public StandardBusinessDocumentHeader StandardBusinessDocumentHeader {
			get {
				return this.standardBusinessDocumentHeaderField;
			}
			set {
				this.standardBusinessDocumentHeaderField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAnyElementAttribute()]
		public System.Xml.XmlElement Any {
			get {
				return this.anyField;
			}
			set {
				this.anyField = value;
			}
		}
		
		private static System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
					new System.Xml.XmlQualifiedName("sh", "http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader"),
					new System.Xml.XmlQualifiedName("ef", "http://www.efatura.gov.tr/package-namespace")});
	}
}
