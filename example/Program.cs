// Does the recipe host's part: creates an action, sets its inputs, runs it and shows the result,
// or shows the master page wizard page.
//   Example.exe ACTION [FILE.xml] Name=Value ...
//   Example.exe CreateMasterViewPage
namespace SpringExtWeb.Example
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using Microsoft.Practices.RecipeFramework;
    using Microsoft.Practices.WizardFramework;
    using SpringExtWeb.CustomWizardPages.CreateMasterViewPage;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments it prints usage to standard error and exits with 2; exit code 1
            // means a required input was missing and 0 means success.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example.exe ACTION [FILE.xml] Name=Value ... | Example.exe CreateMasterViewPage");
                return 2;
            }
            // The page is hosted in a WizardForm; once the form closes and Application.Run
            // returns, each entry of the wizard's Arguments is printed as Key=Value.
            if (args[0] == "CreateMasterViewPage")
            {
                WizardForm wizard = new WizardForm();
                wizard.Text = "Create master page";
                wizard.AutoSize = true;
                wizard.Controls.Add(new CreateMasterViewPage(wizard));
                Application.Run(wizard);
                foreach (DictionaryEntry argument in wizard.Arguments)
                {
                    Console.WriteLine(argument.Key + "=" + argument.Value);
                }
                return 0;
            }

            // The action is looked up by class name under SpringExtWeb.Actions in the assembly
            // holding GetControllerNameAction; with throwOnError true an unknown name throws
            // instead of returning null.
            Type type = typeof(SpringExtWeb.Actions.GetControllerNameAction).Assembly.GetType("SpringExtWeb.Actions." + args[0], true);
            Microsoft.Practices.RecipeFramework.Action action = (Microsoft.Practices.RecipeFramework.Action)Activator.CreateInstance(type);
            PropertyInfo xmlDoc = type.GetProperty("XmlDoc");
            string file = null;
            int first = 1;
            // The second argument is taken as the XML file only when the action has an XmlDoc
            // property and the argument holds no '='; Name=Value pairs then start at index 2
            // instead of 1.
            if (xmlDoc != null && args.Length > 1 && args[1].IndexOf('=') < 0)
            {
                file = args[1];
                XmlDocument document = new XmlDocument();
                document.Load(file);
                xmlDoc.SetValue(action, document, null);
                first = 2;
            }
            // Each pair is split at its first '=', so "Title=a=b" sets Title to "a=b"; values are
            // always assigned as strings.
            for (int i = first; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                type.GetProperty(args[i].Substring(0, equals)).SetValue(action, args[i].Substring(equals + 1), null);
            }

            // Inputs marked Required must be non-null before Execute; "Name=" sets an empty
            // string, which passes this check.
            foreach (PropertyInfo property in type.GetProperties())
            {
                InputAttribute input = (InputAttribute)Attribute.GetCustomAttribute(property, typeof(InputAttribute));
                if (input != null && input.Required && property.GetValue(action, null) == null)
                {
                    Console.Error.WriteLine("Required input '" + property.Name + "' is not set.");
                    return 1;
                }
            }

            action.Execute();
            // When a file was loaded, the XmlDoc as left by Execute is written back over that same
            // file.
            if (file != null)
            {
                ((XmlDocument)xmlDoc.GetValue(action, null)).Save(file);
            }
            // Only properties marked with OutputAttribute are printed, as Name=Value.
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (Attribute.IsDefined(property, typeof(OutputAttribute)))
                {
                    Console.WriteLine(property.Name + "=" + property.GetValue(action, null));
                }
            }
            return 0;
        }
    }
}
