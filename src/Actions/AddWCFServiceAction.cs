/*
 * Writes a WCF service entry into a configuration document: AddObject finds or creates
 * system.serviceModel and then services below the root, appends a service named by ObjectId, and
 * gives it one wsHttpBinding endpoint with an identity through AddWCFAction helpers.
 */
namespace SpringExtWeb.Actions
{
    using System.Xml;

    /// <summary>
    /// Adds a service with one wsHttpBinding endpoint to configuration/system.serviceModel/services,
    /// creating system.serviceModel and services when the document lacks them.
    /// </summary>
    public class AddWCFServiceAction : AddWCFAction
    {
        protected override void AddObject()
        {
            XmlNode serviceModel = this.GetOrAddChild(this.XmlDoc.DocumentElement, "system.serviceModel");
            XmlNode services = this.GetOrAddChild(serviceModel, "services");

            XmlElement service = this.XmlDoc.CreateElement("service", services.NamespaceURI);
            service.SetAttribute("name", this.ObjectId);
            services.AppendChild(service);

            // The contract is NamespaceInterface and ContractInterface joined by a dot, so
            // "Shop.Contracts" and "IOrderService" give "Shop.Contracts.IOrderService".
            XmlNode endPoint = this.CreateEndPoint(service, null, "wsHttpBinding", this.NamespaceInterface + "." + this.ContractInterface, null, null);
            this.CreateIdentity(endPoint);
        }

        private XmlNode GetOrAddChild(XmlNode parent, string name)
        {
            // Takes the first child whose local name matches, whatever its prefix or namespace; if
            // none matches, a new element in the parent's namespace is appended as the last child.
            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child.LocalName == name) return child;
            }
            return parent.AppendChild(this.XmlDoc.CreateElement(name, parent.NamespaceURI));
        }
    }
}
