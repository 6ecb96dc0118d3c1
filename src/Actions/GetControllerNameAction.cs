/*
 * Computes the controller name and the assembly-qualified controller type for a recipe from three
 * required inputs: object Id, assembly and namespace. The recipe framework sets the input
 * properties, calls Execute, and then reads the two output properties. Execute depends on getArea
 * to find an optional area segment in the namespace. Undo is not supported and throws.
 */
using System;
using System.Linq;
using Microsoft.Practices.RecipeFramework;

namespace SpringExtWeb.Actions
{
    /// <summary>
    /// Gets the controller name from the object Id, assembly and namespace
    /// </summary>
    public class GetControllerNameAction : Microsoft.Practices.RecipeFramework.Action
    {
        string _objectId;
        string _assembly;
        string _namespace;
        string _controllerName;
        string _controllerType;

        [Input(Required=true)]
        public string ObjectId
        {
            get { return _objectId; }
            set
            {
                _objectId = value;
            }
        }

        [Input(Required = true)]
        public string Assembly
        {
            get { return _assembly; }
            set
            {
                _assembly = value;
            }
        }

        [Input(Required = true)]
        public string Namespace
        {
            get { return _namespace; }
            set
            {
                _namespace = value;
            }
        }

        [Output]
        public string ControllerName
        {
            get { return _controllerName; }
            set
            {
                _controllerName = value;
            }
        }

        [Output]
        public string ControllerType
        {
            get { return _controllerType; }
            set { _controllerType = value; }
        }

        public override void Execute()
        {
            // For example, Assembly "Web", Namespace "Web.Areas.Admin.Controllers" and ObjectId
            // "Home" give ControllerName "AdminHome" and ControllerType
            // "Web.Areas.Admin.Controllers.Home, Web".
            ControllerName = getArea() + ObjectId;
            ControllerType = Namespace + "." + ObjectId + ", " + Assembly;
        }

        private string getArea()
        {
            // The area is the first namespace segment after "<Assembly>.Areas.", so that
            // controllers in different areas get distinct names.
            string assemblyAndArea = Assembly + ".Areas.";

            // If the namespace does not start with that prefix, for example "Web.Controllers", the
            // area is empty and the name is just ObjectId.
            if (Namespace.StartsWith(assemblyAndArea))
                return Namespace.Substring(assemblyAndArea.Length).Split('.')[0];
            else
                return string.Empty;
        }

        public override void Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
