/*
 * A SignedXml whose id lookup falls back to the signature's own DataObjects. A reference such as
 * #id can then resolve to an element held in one of those objects when the base lookup finds
 * nothing in the document.
 */
using System.Xml;
using System.Security.Cryptography.Xml;

namespace GibUserAccount.WinForm.Tools.Xades
{
    internal sealed class UblSignedXml : SignedXml
    {
        public UblSignedXml(XmlDocument document) : base(document) { }

        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            if (document == null) return null;

            var el = base.GetIdElement(document, idValue);
            if (el != null) return el;

            // Without a Signature or object list there is nowhere else to look, so the lookup
            // returns null.
            if (Signature == null || Signature.ObjectList == null) return null;

            foreach (DataObject dataObject in Signature.ObjectList)
            {
                var data = dataObject.Data;
                if (data == null) continue;

                foreach (XmlNode node in data)
                {
                    var root = node as XmlElement;
                    if (root == null) continue;

                    var found = FindElementById(root, idValue);
                    if (found != null) return found;
                }
            }

            return null;
        }

        private static XmlElement FindElementById(XmlElement root, string idValue)
        {
            // Three spellings of the id attribute are checked on each element, and the search is
            // depth-first, so the first match in document order wins, with objects searched in
            // list order.
            if (root.HasAttribute("Id") && root.GetAttribute("Id") == idValue) return root;
            if (root.HasAttribute("ID") && root.GetAttribute("ID") == idValue) return root;
            if (root.HasAttribute("id") && root.GetAttribute("id") == idValue) return root;

            foreach (XmlNode child in root.ChildNodes)
            {
                var childEl = child as XmlElement;
                if (childEl == null) continue;

                var found = FindElementById(childEl, idValue);
                if (found != null) return found;
            }

            return null;
        }
    }
}
