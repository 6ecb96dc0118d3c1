/*
 * Adds a web service object definition whose body is three value properties, TargetName, Namespace
 * and Description, taken from the inputs below and added in that order. The base class writes the
 * object element itself.
 */
namespace SpringExtWeb.Actions
{
    using System.Xml;

    public class AddWebServiceObjectAction : AddSpringObjectAction
    {
        private string targetName;
        private string description;
        private string wsNamespace;

        [Microsoft.Practices.RecipeFramework.Input(Required = true)]
        public string TargetName
        {
            get { return this.targetName; }
            set { this.targetName = value; }
        }

        [Microsoft.Practices.RecipeFramework.Input(Required = false)]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [Microsoft.Practices.RecipeFramework.Input(Required = false)]
        public string WsNamespace
        {
            get { return this.wsNamespace; }
            set { this.wsNamespace = value; }
        }

        /// <summary>
        /// Each property is added even when its input is empty, and the optional WsNamespace and
        /// Description inputs are passed through unchecked.
        /// </summary>
        protected override void CreateDependencies(XmlNode parent)
        {
            this.CreateDependency(parent, "TargetName", this.TargetName, SpringNameType.Value);
            this.CreateDependency(parent, "Namespace", this.WsNamespace, SpringNameType.Value);
            this.CreateDependency(parent, "Description", this.Description, SpringNameType.Value);
        }
    }
}
