// Stand-in for the Guidance Automation wizard framework, the host that shows custom wizard pages
// inside Visual Studio: a form holding the recipe's arguments and the base class of the pages.
namespace Microsoft.Practices.WizardFramework
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    public class WizardForm : Form, IDictionaryService
    {
        private Hashtable arguments = new Hashtable();

        public IDictionary Arguments
        {
            get { return this.arguments; }
        }

        public object GetKey(object value)
        {
            foreach (DictionaryEntry entry in this.arguments)
            {
                if (Equals(entry.Value, value)) return entry.Key;
            }
            return null;
        }

        public object GetValue(object key)
        {
            return this.arguments[key];
        }

        public void SetValue(object key, object value)
        {
            this.arguments[key] = value;
        }
    }

    public class CustomWizardPage : UserControl, ISupportInitialize
    {
        private WizardForm wizard;

        public CustomWizardPage()
        {
        }

        public CustomWizardPage(WizardForm wizard)
        {
            this.wizard = wizard;
        }

        protected override object GetService(Type service)
        {
            if (service == typeof(IDictionaryService) && this.wizard != null) return this.wizard;
            return base.GetService(service);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
