/*
 * Adds one Spring.NET object definition to an XML document taken from recipe inputs, unless an
 * object with the same id already exists. Execute works out the type string and passes every input
 * to AddObject. AddObject builds the object element with its attributes and calls the abstract
 * CreateDependencies so a subclass can add child elements. It then appends the element to the
 * document root. Subclasses build those children through the CreateDependency overloads, which
 * turn the two enums into element and attribute names.
 */
namespace SpringExtWeb.Actions
{
    using System;
    using System.Xml;
    using Microsoft.Practices.RecipeFramework;

    /// <summary>
    /// Subclasses supply only CreateDependencies; all other inputs and the XML writing live here.
    /// </summary>
    public abstract class AddSpringObjectAction : Microsoft.Practices.RecipeFramework.Action
    {
        /// <summary>
        /// Target document, changed in place, and the only state that AddObject and
        /// CreateDependency share.
        /// </summary>
        private XmlDocument xmlDocField;
        private string objectId;
        private string assemblyField;
        private string namespaceField;
        private string typeField;
        private string autoWireField;
        private string singleton;
        private string factoryObject;
        private string factoryMethod;

        [Input(Required = true)]
        public XmlDocument XmlDoc
        {
            get { return this.xmlDocField; }
            set { this.xmlDocField = value; }
        }

        [Input(Required = true)]
        public string ObjectId
        {
            get { return this.objectId; }
            set { this.objectId = value; }
        }

        [Input(Required = false)]
        public string Assembly
        {
            get { return this.assemblyField; }
            set { this.assemblyField = value; }
        }

        [Input(Required = false)]
        public string Namespace
        {
            get { return this.namespaceField; }
            set { this.namespaceField = value; }
        }

        [Input(Required = false)]
        public string Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [Input(Required = false)]
        public string AutoWire
        {
            get { return this.autoWireField; }
            set { this.autoWireField = value; }
        }

        [Input(Required = false)]
        public string Singleton
        {
            get { return this.singleton; }
            set { this.singleton = value; }
        }

        [Input(Required = false)]
        public string FactoryObject
        {
            get { return this.factoryObject; }
            set { this.factoryObject = value; }
        }

        [Input(Required = false)]
        public string FactoryMethod
        {
            get { return this.factoryMethod; }
            set { this.factoryMethod = value; }
        }

        /// <summary>
        /// With Type empty, the type is built from Namespace, ObjectId and Assembly; for example
        /// "A.B", "Svc" and "Lib" give "A.B.Svc, Lib". A non-empty Type is used as it stands.
        /// </summary>
        public override void Execute()
        {
            AddObject(this.ObjectId, (String.IsNullOrEmpty(this.Type)) ? (this.Namespace + "." + this.ObjectId + ", " + this.Assembly) : this.Type, this.AutoWire, this.Singleton, this.FactoryObject, this.FactoryMethod);
        }

        protected void AddObject(string id, string type, string autowire, string singleton, string factoryObject, string factoryMethod)
        {
            // The sp prefix lets the XPath below match object elements in the Spring namespace at
            // any depth under the root.
            XmlNamespaceManager xmlns = new XmlNamespaceManager(this.XmlDoc.NameTable);
            xmlns.AddNamespace("sp", "http://www.springframework.net");

            // A document with no root element stops here before anything is written.
            XmlElement root = this.XmlDoc.DocumentElement ?? throw new NullReferenceException("root es nulo");
            XmlNode existing = null;
            foreach (XmlNode candidate in root.SelectNodes("descendant::sp:object", xmlns))
            {
                XmlAttribute candidateId = candidate.Attributes["id"];
                // A null id is compared as the empty string, so it matches an existing id
                // attribute whose value is empty.
                if (candidateId != null && candidateId.Value == (id ?? string.Empty))
                {
                    existing = candidate;
                    break;
                }
            }
            // Returning on the first match makes repeated runs with the same id leave the document
            // unchanged.
            if (existing != null) return; // no agregará dobles
            
            // The element takes the root's namespace URI so it sits in the same namespace as its
            // future siblings.
            XmlNode objNode = this.XmlDoc.CreateElement("object", this.XmlDoc.DocumentElement.NamespaceURI);

            XmlAttribute attName = this.XmlDoc.CreateAttribute("id");
            attName.Value = id;
            objNode.Attributes.Append(attName);

            XmlAttribute attType = this.XmlDoc.CreateAttribute("type");
            attType.Value = type;
            objNode.Attributes.Append(attType);

            XmlAttribute attAutowire = this.XmlDoc.CreateAttribute("autowire");
            // A null, empty or whitespace autowire is written as "no", so this attribute is always
            // present.
            attAutowire.Value = string.IsNullOrWhiteSpace(autowire) ? "no" : autowire;
            objNode.Attributes.Append(attAutowire);

            // Singleton and the two factory attributes are written only when non-empty, so the
            // container's own defaults apply otherwise.
            if (!String.IsNullOrEmpty(singleton))
            {
                XmlAttribute attSingleton = this.XmlDoc.CreateAttribute("singleton");
                attSingleton.Value = singleton;
                objNode.Attributes.Append(attSingleton);
            }

            if (!String.IsNullOrEmpty(factoryObject))
            {
                XmlAttribute attFactoryObject = this.XmlDoc.CreateAttribute("factory-object");
                attFactoryObject.Value = factoryObject;
                objNode.Attributes.Append(attFactoryObject);
            }

            if (!String.IsNullOrEmpty(factoryMethod))
            {
                XmlAttribute attFactoryMethod = this.XmlDoc.CreateAttribute("factory-method");
                attFactoryMethod.Value = factoryMethod;
                objNode.Attributes.Append(attFactoryMethod);
            }

            // Children are added while the node is still detached, and the whole element is
            // attached to the root in one step afterwards.
            CreateDependencies(objNode);

            this.XmlDoc.DocumentElement.AppendChild(objNode);
        }

        protected abstract void CreateDependencies(XmlNode parent);

        /// <summary>
        /// Creates a property or constructor-arg element in the parent's namespace and appends it
        /// to the parent. With SpringNameType.None no value attribute is written and value is
        /// ignored. The appended node is returned so callers can add nested content.
        /// </summary>
        protected XmlNode CreateDependency(XmlNode parent, string name, string value, SpringNameType type, SpringDependencyType dependencyType)
        {
            XmlNode node = this.XmlDoc.CreateElement(this.getSpringDependencyType(dependencyType), parent.NamespaceURI);

            XmlAttribute attName = this.XmlDoc.CreateAttribute("name");
            attName.Value = name;
            node.Attributes.Append(attName);

            if (type != SpringNameType.None)
            {
                XmlAttribute attValue = this.XmlDoc.CreateAttribute(this.getSpringValueType(type));
                attValue.Value = value;
                node.Attributes.Append(attValue);
            }

            return parent.AppendChild(node);
        }

        /// <summary>
        /// Same as the full overload, with the dependency kind fixed to a property element.
        /// </summary>
        protected XmlNode CreateDependency(XmlNode parent, string name, string value, SpringNameType type)
        {
            return this.CreateDependency(parent, name, value, type, SpringDependencyType.Property);
        }

        /// <summary>
        /// Maps Ref, Value and Expression to the attribute name; None and any other value throw.
        /// The caller skips None before calling.
        /// </summary>
        private string getSpringValueType(SpringNameType type)
        {
            switch (type)
            {
                case SpringNameType.Ref:
                    return "ref";
                case SpringNameType.Value:
                    return "value";
                case SpringNameType.Expression:
                    return "expression";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Any dependency kind other than Property or Constructor throws rather than writing an
        /// unknown element.
        /// </summary>
        private string getSpringDependencyType(SpringDependencyType type)
        {
            switch (type)
            {
                case SpringDependencyType.Property:
                    return "property";
                case SpringDependencyType.Constructor:
                    return "constructor-arg";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Undo always throws, so this action cannot be rolled back.
        /// </summary>
        public override void Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
