/*
 * Exercises the recipe actions directly with xUnit: each test sets an action's input properties,
 * calls Execute and checks the resulting XmlDoc or output properties. Load and WebService are
 * shared helpers that build the document and a fully configured AddWebServiceObjectAction.
 */
namespace SpringExtWeb.Tests
{
    using System;
    using System.Xml;
    using SpringExtWeb.Actions;
    using Xunit;

    public class ActionTests
    {
        private static XmlDocument Load(string xml)
        {
            XmlDocument document = new XmlDocument();
            // A null string leaves the document empty, with no DocumentElement, which the failure
            // case relies on.
            if (xml != null) document.LoadXml(xml);
            return document;
        }

        private static AddWebServiceObjectAction WebService(XmlDocument document, string objectId)
        {
            AddWebServiceObjectAction action = new AddWebServiceObjectAction();
            action.XmlDoc = document;
            action.ObjectId = objectId;
            action.Namespace = "Shop.Services";
            action.Assembly = "Shop";
            action.TargetName = "OrderService";
            action.WsNamespace = "http://shop.example/";
            action.Description = "Orders";
            return action;
        }

        [Fact]
        public void AddWebServiceObjectWritesObjectWithValueProperties()
        {
            XmlDocument document = Load("<objects xmlns=\"http://www.springframework.net\"/>");
            WebService(document, "OrderWebService").Execute();

            // The type is Namespace, ".", ObjectId, ", " and Assembly, here
            // "Shop.Services.OrderWebService, Shop"; WsNamespace lands in the Namespace property,
            // and no singleton or factory attributes appear when those inputs are unset.
            Assert.Equal("<objects xmlns=\"http://www.springframework.net\">"
                + "<object id=\"OrderWebService\" type=\"Shop.Services.OrderWebService, Shop\" autowire=\"no\">"
                + "<property name=\"TargetName\" value=\"OrderService\" />"
                + "<property name=\"Namespace\" value=\"http://shop.example/\" />"
                + "<property name=\"Description\" value=\"Orders\" />"
                + "</object></objects>", document.OuterXml);
        }

        [Fact]
        public void AddWebServiceObjectWritesExplicitTypeAndFactory()
        {
            XmlDocument document = Load("<objects xmlns=\"http://www.springframework.net\"/>");
            AddWebServiceObjectAction action = WebService(document, "OrderWebService");
            action.Type = "Shop.OrderFactory, Shop";
            action.Singleton = "false";
            action.FactoryObject = "factory";
            action.FactoryMethod = "Create";
            action.Execute();

            // The root started empty, so its first child is the added object element.
            XmlElement added = (XmlElement)document.DocumentElement.FirstChild;
            Assert.Equal("Shop.OrderFactory, Shop", added.GetAttribute("type"));
            Assert.Equal("false", added.GetAttribute("singleton"));
            Assert.Equal("factory", added.GetAttribute("factory-object"));
            Assert.Equal("Create", added.GetAttribute("factory-method"));
        }

        [Fact]
        public void AddWebServiceObjectSkipsTakenIdAndFailsOnEmptyDocument()
        {
            XmlDocument document = Load("<objects xmlns=\"http://www.springframework.net\"><object id=\"OrderWebService\"/></objects>");
            string before = document.OuterXml;
            // An object with the same id already exists, so Execute must leave the serialized
            // document unchanged.
            WebService(document, "OrderWebService").Execute();
            Assert.Equal(before, document.OuterXml);

            XmlDocument empty = Load(null);
            // Without a root element Execute throws NullReferenceException and nothing is added.
            Assert.Throws<NullReferenceException>(() => WebService(empty, "OrderWebService").Execute());
            Assert.Equal(string.Empty, empty.OuterXml);
        }

        [Theory]
        [InlineData("Web.Areas.Admin.Controllers", "AdminHome")]
        [InlineData("Web.Controllers", "Home")]
        public void GetControllerNamePrefixesArea(string nameSpace, string controllerName)
        {
            // A namespace containing Areas.Admin puts the area in front of the controller name,
            // giving "AdminHome"; otherwise the name stays "Home". In both cases ControllerType is
            // Namespace + ".Home, Web".
            GetControllerNameAction action = new GetControllerNameAction();
            action.Assembly = "Web";
            action.Namespace = nameSpace;
            action.ObjectId = "Home";
            action.Execute();

            Assert.Equal(controllerName, action.ControllerName);
            Assert.Equal(nameSpace + ".Home, Web", action.ControllerType);
        }

        /// <summary>
        /// One config already has services and the other lacks system.serviceModel entirely; both
        /// must end with the same single service element.
        /// </summary>
        [Theory]
        [InlineData("<configuration><system.serviceModel><services/></system.serviceModel></configuration>")]
        [InlineData("<configuration><appSettings/></configuration>")]
        public void AddWCFServiceWritesServiceEndpointAndIdentity(string webConfig)
        {
            AddWCFServiceAction action = new AddWCFServiceAction();
            action.XmlDoc = Load(webConfig);
            action.ObjectId = "OrderService";
            action.ContractInterface = "IOrderService";
            action.NamespaceInterface = "Shop.Contracts";
            action.Execute();

            // The config uses no namespace, so a plain XPath finds the service.
            XmlNode service = action.XmlDoc.SelectSingleNode("/configuration/system.serviceModel/services/service");
            Assert.Equal("<service name=\"OrderService\">"
                + "<endpoint binding=\"wsHttpBinding\" contract=\"Shop.Contracts.IOrderService\">"
                + "<identity><dns value=\"localhost\" /></identity>"
                + "</endpoint></service>", service.OuterXml);
        }
    }
}
