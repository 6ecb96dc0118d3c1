/*
 * Base recipe action that adds WCF configuration elements to the XML document it receives as
 * input. Execute hands off to the abstract AddObject, which subclasses implement using the input
 * properties and the protected helpers that build endpoint and identity elements. The helpers
 * create nodes through XmlDoc, so XmlDoc must be set and each parent node must belong to that same
 * document, or AppendChild throws.
 */
using System.Xml;
using Microsoft.Practices.RecipeFramework;

namespace SpringExtWeb.Actions
{
    public abstract class AddWCFAction : Action
    {
        private XmlDocument _XmlDoc;

        /// <summary>
        /// Called by Execute to do all the work; the base class adds nothing by itself.
        /// </summary>
        protected abstract void AddObject();

        [Input(Required = true)]
        public XmlDocument XmlDoc
        {
            get { return _XmlDoc; }
            set { _XmlDoc = value; }
        }

        private string _ObjectId;
        [Input(Required = true)]
        public string ObjectId
        {
            get { return _ObjectId; }
            set { _ObjectId = value; }
        }

        private string _ContractInterface;
        [Input(Required = true)]
        public string ContractInterface
        {
            get { return _ContractInterface; }
            set { _ContractInterface = value; }
        }

        private string _NamespaceInterface;
        [Input(Required = true)]
        public string NamespaceInterface
        {
            get { return _NamespaceInterface; }
            set { _NamespaceInterface = value; }
        }
        public override void Execute()
        {
            AddObject();
        }
        protected XmlNode CreateEndPoint(XmlNode parent, string address, string binding, string contract, string bindingConfiguration, string name)
        {
            // The element takes the parent's namespace URI so that it joins the parent's namespace
            // rather than ending up with no namespace.
            XmlNode endPoint = XmlDoc.CreateElement("endpoint", parent.NamespaceURI);

            if (!string.IsNullOrEmpty(address))
            {
                var addressAttribute = XmlDoc.CreateAttribute("address");
                addressAttribute.Value = address;
                endPoint.Attributes.Append(addressAttribute);
            }

            if (!string.IsNullOrEmpty(name))
            {
                var nameAttribute = XmlDoc.CreateAttribute("name");
                nameAttribute.Value = name;
                endPoint.Attributes.Append(nameAttribute);
            }

            // Binding and contract are always written, even when null or empty, while address,
            // name and bindingConfiguration are left out when null or empty.
            var bindingAttribute = XmlDoc.CreateAttribute("binding");
            bindingAttribute.Value = binding;
            endPoint.Attributes.Append(bindingAttribute);

            var contractAttribute = XmlDoc.CreateAttribute("contract");
            contractAttribute.Value = contract;
            endPoint.Attributes.Append(contractAttribute);

            if (!string.IsNullOrEmpty(bindingConfiguration))
            {
                var bindingConfigAttribute = XmlDoc.CreateAttribute("bindingConfiguration");
                bindingConfigAttribute.Value = bindingConfiguration;
                endPoint.Attributes.Append(bindingConfigAttribute);
            }

            // Returns the appended endpoint so that a caller can hang children on it, for example
            // by passing it to CreateIdentity.
            return parent.AppendChild(endPoint);
        }
        /// <summary>
        /// Appends an identity element holding a dns element whose value is fixed to localhost;
        /// nothing is returned.
        /// </summary>
        protected void CreateIdentity(XmlNode parent)
        {
            XmlNode node = XmlDoc.CreateElement("identity", parent.NamespaceURI);

            var dns = XmlDoc.CreateElement("dns", parent.NamespaceURI);
            var valueAttribute = XmlDoc.CreateAttribute("value");
            valueAttribute.Value = "localhost";
            dns.Attributes.Append(valueAttribute);
            node.AppendChild(dns);

            parent.AppendChild(node);
        }
        public override void Undo()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
