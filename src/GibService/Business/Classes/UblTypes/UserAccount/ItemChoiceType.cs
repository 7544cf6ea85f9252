using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace GibService.Business.Classes.UblTypes.UserAccount
{
    /// <summary>
    ///     Remarks/
    /// </summary>
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable]
    [XmlType(Namespace = "http://www.openapplications.org/oagis/9",
        IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        /// <remarks/>
        Duration,

        /// <remarks/>
        EndDateTime
    }
}
