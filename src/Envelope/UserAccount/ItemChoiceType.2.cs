namespace Envelope.UserAccount
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.openapplications.org/oagis/9", IncludeInSchema = false)]
    public enum ItemChoiceType
    {

        Duration,

        EndDateTime,
    }
}
